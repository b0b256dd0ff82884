/*
 * Networked identity of a player object. The owner writes its user ID into a network variable that
 * every peer reads, and it also gets a follow camera on spawn. PlayerInteractionManager reads
 * userID to learn who a touched player is.
 */
using Unity.Collections;
using Unity.Netcode;
using UnityEngine;

public class PlayerIdentity : NetworkBehaviour
{
    /// <summary>
    /// Only the owning client may write Value; everyone may read it.
    /// </summary>
    public NetworkVariable<FixedString128Bytes> userID = new NetworkVariable<FixedString128Bytes>("Default Value", NetworkVariableReadPermission.Everyone, NetworkVariableWritePermission.Owner);
    [SerializeField] private PlayerInteractionManager interactionManager;

    string interactedPlayerID;


    void Awake()
    {
    }
    public override void OnNetworkSpawn()
    {
        base.OnNetworkSpawn();
    
        if( IsOwner )
        {
            // Requires a PlayerCameraManager in the loaded scene; only the owner's camera follows
            // this object.
            FindObjectOfType<PlayerCameraManager>().SpawnCamera(transform);
            userID.Value = SupabaseLoginSystem.Instance.user.Id; // This is the UUID ID of the user in the supabase database.
        }
    }

    [ServerRpc(RequireOwnership = true)]
    public void SetUserIDServerRpc()
    {
    }

    [ClientRpc]
    public void SetUserIDClientRpc( FixedString64Bytes userID)
    {
        
        this.userID.Value = userID;
    }
}
