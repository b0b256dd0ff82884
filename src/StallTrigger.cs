using Unity.Netcode;
using UnityEngine;

public class StallTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        // Only colliders carrying a NetworkObject count; other colliders are ignored.
        if (other.TryGetComponent(out NetworkObject networkObject))
        {
            // Listeners run first, then the stall screen is set again here without stall data.
            PlayerEnteredStallEvent.Instance.Invoke(networkObject);
            GUIStateModel.SetGUIState(GUIState.StallUI, false);
            print("Player Entered");
        }
    }

    private void OnTriggerExit(Collider other)
    {
         if (other.TryGetComponent(out NetworkObject networkObject))
        {
            // Any networked collider leaving switches back to touch controls.
            GUIStateModel.SetGUIState(GUIState.TouchControls, false);
        }
    }
}
