using Unity.Netcode;
using UnityEngine.Events;

public class PlayerEnteredStallEvent : UnityEvent<NetworkObject, StallTrigger>
{
    public static PlayerEnteredStallEvent Instance = new PlayerEnteredStallEvent();
}
