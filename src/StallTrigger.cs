using Unity.Netcode;
using UnityEngine;

public class StallTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        // Only this device's own player counts; other colliders and other players are ignored.
        if (other.TryGetComponent(out NetworkObject networkObject) && networkObject.IsLocalPlayer)
        {
            // Listeners run first, then the stall screen is set again here without stall data.
            PlayerEnteredStallEvent.Instance.Invoke(networkObject, this);
            GUIStateModel.SetGUIState(GUIState.StallUI, false);
            print("Player Entered");
        }
    }

    private void OnTriggerExit(Collider other)
    {
         if (other.TryGetComponent(out NetworkObject networkObject) && networkObject.IsLocalPlayer)
        {
            // This device's own player leaving switches back to touch controls.
            GUIStateModel.SetGUIState(GUIState.TouchControls, false);
        }
    }
}
