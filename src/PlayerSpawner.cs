/*
 * When spawned on the network, asks the server to instantiate the player prefab at the origin and
 * spawn it as the caller's player object.
 */
using UnityEngine;
using Unity.Netcode;
using UnityEngine.InputSystem;

public class PlayerSpawner : NetworkBehaviour
{
    [SerializeField] private GameObject playerPrefab;
    public void Start()
    {
    }

    public override void OnNetworkSpawn()
    {
        // !IsHost || !IsServer is false only when both flags are set, so this returns only when no
        // prefab is assigned on a non-host peer.
        if (playerPrefab == null && (!IsHost || !IsServer))
        {
            
            return;
        }

        SpawnServerRPC();
    }
    /// <summary>
    /// RequireOwnership = false lets any client call this, not only the spawner's owner.
    /// </summary>
    [ServerRpc(RequireOwnership = false)]
    private void SpawnServerRPC(ServerRpcParams serverRpcParams = default)
    {
        GameObject spawnedPlayer = Instantiate(playerPrefab, Vector3.zero, Quaternion.identity);
        // Netcode fills SenderClientId with the calling client's ID, so that client owns the
        // spawned player.
        spawnedPlayer.GetComponent<NetworkObject>().SpawnAsPlayerObject(serverRpcParams.Receive.SenderClientId);
    }
}
