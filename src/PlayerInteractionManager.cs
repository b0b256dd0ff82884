/*
 * Handles trigger contacts with other players. On the owning client, touching a remote player
 * stores that player's user ID as the chat target and opens the interaction UI as an overlay.
 * Contacts with the local player's own object return early, and non-owner copies only log.
 */
using Unity.Netcode;
using UnityEngine;

public class PlayerInteractionManager : NetworkBehaviour
{
    void Start()
    {
        
    }
    

    private void OnTriggerEnter(Collider other)
    {
        if( other.TryGetComponent(out PlayerIdentity player) )
        {
            if( player.IsLocalPlayer )
            {
                print( "Triggered with local player : " + player.OwnerClientId );  
                // Returning here keeps the local player's own object from becoming the chat
                // target.
                return;   
            }

            print( "Triggered with remote player : " + player.OwnerClientId );  

            if( IsOwner )
            {

                print( "trigger enter with " + other.name );

                ChatManager.Instance.userToChatID = player.userID.Value;
                
                // The bool selects the isOverlay overload, so touch controls stay active in the
                // background instead of having their canvas disabled.
                GUIStateModel.SetGUIState(GUIState.InterationUI, true);
            }
            else
            {
                print( "Isn't owner" );
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        
    }
}
