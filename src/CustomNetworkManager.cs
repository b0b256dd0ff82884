/*
 * Wires the connection HUD's host and client buttons to Netcode start calls, starts a dedicated
 * server on Linux server builds and a client on Android or in the editor, and spawns a player for
 * each connecting client on the server side. Host and server modes subscribe OnClientConnected,
 * which places the player prefab at a random spawn point and gives ownership to the new client.
 * Client mode only starts networking and hides the HUD. Host and client then switch the GUI state
 * to touch controls, which makes that panel's controller enable its canvas. OnDisable removes the
 * button listeners and the NetworkManager callbacks.
 */
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;


public class CustomNetworkManager : NetworkBehaviour
{
    [SerializeField] private GameObject HUDCanvasOBJ;
    [SerializeField] private Button HostButton;
    [SerializeField] private Button ClientButton;
    [SerializeField] private NetworkObject[] playerPrefabs;
    /// <summary>
    /// Index into playerPrefabs used for every connecting client, so it must lie within that
    /// array's bounds.
    /// </summary>
    [SerializeField] private int CharacterIndexToSpwan;
    [SerializeField] private Transform[] spawnPositions;
    /// <summary>
    /// Overwritten on each connection; serialized only so the last chosen index shows in the
    /// inspector.
    /// </summary>
    [SerializeField] private int currentSpawnPositionIndex;
    private void Start()
    {
        HostButton.onClick.AddListener(OnHost);
        ClientButton.onClick.AddListener(OnClient);

        if (Application.platform == RuntimePlatform.LinuxServer)
        {
            OnServer();

        }

        if( Application.platform == RuntimePlatform.Android || Application.isEditor ) 
        {
            // In the editor this runs before any button is pressed, so the editor always starts as
            // a client.
            OnClient();
        }
        
    }

    private void OnClientConnected(ulong clientID)
    {
        print("Client Connected : " + clientID);

        if(IsServer || IsHost)
        {
            // The int overload of Random.Range excludes the upper bound, so three spawn points
            // give 0, 1 or 2; spawnPositions must not be empty.
            currentSpawnPositionIndex = Random.Range(0, spawnPositions.Length);
            Transform spawnTransform = spawnPositions[currentSpawnPositionIndex];
            var playerPrefabInstance = playerPrefabs[CharacterIndexToSpwan];

            var spawnObj = Instantiate(playerPrefabInstance, spawnTransform.position, spawnTransform.rotation);
            // Gives ownership to clientID, so the IsOwner checks in PlayerController and
            // PlayerIdentity pass on that client only.
            spawnObj.SpawnAsPlayerObject(clientID);

            spawnObj.name = "Player" + clientID;
        }
        
        
    }
    private void OnHost()
    {
        
        // Subscribing before StartHost lets the host's own local client connection reach
        // OnClientConnected, so the host gets a player too.
        NetworkManager.Singleton.OnClientConnectedCallback += OnClientConnected;
        NetworkManager.Singleton.OnServerStarted += OnServerStarted;
        StartNetwork(NetworkType.Host);
        HUDCanvasOBJ.gameObject.SetActive(false);

        GUIStateModel.SetGUIState(GUIState.TouchControls);
        
    }

    private void OnServerStarted()
    {
        print("Server Started");
    }

    private void OnClient()
    {
        StartNetwork(NetworkType.Client);
        HUDCanvasOBJ.gameObject.SetActive(false);

        GUIStateModel.SetGUIState(GUIState.TouchControls);
    }
    private void OnServer()
    {
        StartNetwork(NetworkType.Server);
        NetworkManager.Singleton.OnClientConnectedCallback += OnClientConnected;

        if(HUDCanvasOBJ)
            HUDCanvasOBJ.gameObject.SetActive(false);
    }

    /// <summary>
    /// Any value other than Host or Server falls back to starting a client.
    /// </summary>
    void StartNetwork(NetworkType type)
    {
        switch (type)
        {
            
            case NetworkType.Host:
                {
                    NetworkManager.Singleton.StartHost();
                    break;
                }

            case NetworkType.Server:
                {
                    NetworkManager.Singleton.StartServer();
                    break;
                }

            case NetworkType.Client:
                {
                    NetworkManager.Singleton.StartClient();
                    break;
                }

            default:
                {
                    NetworkManager.Singleton.StartClient();
                    break;
                }


        }

        print( string.Format("Started as {0}", type ) );
    }

    private void OnDisable()
    {
        HostButton.onClick.RemoveListener(OnHost);
        ClientButton.onClick.RemoveListener(OnClient);

        // Singleton can already be gone when this object is disabled during shutdown, so the
        // unsubscribe is guarded.
        if(NetworkManager.Singleton)
        {
            NetworkManager.Singleton.OnClientConnectedCallback -= OnClientConnected;
            NetworkManager.Singleton.OnServerStarted -= OnServerStarted;
        }
    }
}
