/*
 * Starts a Netcode server five seconds after Start and logs each client connection. It spawns no
 * players, and playerPrefabs is never read.
 */
using Unity.Netcode;
using UnityEngine;



    public class ServerManager : MonoBehaviour
    {

        [SerializeField] private NetworkObject[] playerPrefabs;
        private void Start()
        {
            // Invoke looks the method up by its name string, so renaming StartServer breaks the
            // delayed start without a compile error.
            this.Invoke("StartServer", 5f);
        }

        private void StartServer()
        {
            NetworkManager.Singleton.StartServer();

            print("Server Started");




            NetworkManager.Singleton.OnClientConnectedCallback += OnClientConnected;
        }

        private void OnClientConnected(ulong clientID)
        {
            print("Client Connected : " + clientID);


        }

       

        private void OnDestroy()
        {
            NetworkManager.Singleton.OnClientConnectedCallback -= OnClientConnected;
        }


    }
