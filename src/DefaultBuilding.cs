/*
 * Listens on PlayerEnteredStallEvent only while enabled. When the entered stall lies under this
 * building, it opens the stall screen with this building's StallData.
 */
using UnityEngine;

public class DefaultBuilding : MonoBehaviour
{
    [SerializeField] StallData stallData;

    void OnEnable()
    {
        PlayerEnteredStallEvent.Instance.AddListener(OnPlayerEnteredIntoStall);
    }

    void OnPlayerEnteredIntoStall(Unity.Netcode.NetworkObject networkObject, StallTrigger stallTrigger)
    {
        // Only the building that holds the entered stall opens its screen.
        if (stallTrigger.GetComponentInParent<DefaultBuilding>() != this)
            return;
        GUIStateModel.SetGUIState(GUIState.StallUI, stallData, false);
        print("State Change called");
    }

    private void OnDisable()
    {
        PlayerEnteredStallEvent.Instance.RemoveListener(OnPlayerEnteredIntoStall);
    }
}
