using Unity.Netcode;
using UnityEngine.Events;

public class PlayerEnteredStallEvent : UnityEvent<NetworkObject>
{
    public static PlayerEnteredStallEvent Instance = new PlayerEnteredStallEvent();
}
