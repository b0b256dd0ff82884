// Stand-in for Netcode for GameObjects in one process: this device is the server, the host or a client
// with no server to reach; ConnectRemoteClient lets another device connect to the server. RPCs run in place.
using System;
using UnityEngine;

namespace Unity.Netcode
{
    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager Singleton { get; private set; }
        public bool IsServer { get; private set; }
        public bool IsHost { get; private set; }
        public bool IsClient { get; private set; }
        public ulong LocalClientId { get; private set; }
        public event Action OnServerStarted;
        public event Action<ulong> OnClientConnectedCallback;
        ulong nextClientId = 1;

        void Awake() => Singleton = this;

        public bool StartServer() => Listen(false);

        public bool StartHost()
        {
            if (!Listen(true))
                return false;
            OnClientConnectedCallback?.Invoke(LocalClientId);
            return true;
        }

        /// <summary>
        /// Unlike Netcode for GameObjects, a client started here never raises
        /// OnClientConnectedCallback and keeps LocalClientId at 0, the server's id.
        /// </summary>
        public bool StartClient()
        {
            if (IsServer || IsClient)
                return false;
            IsClient = true;
            Debug.Log("[Netcode] Client started; no server runs for it to connect to");
            return true;
        }

        /// <summary>Stand-in only: another device connects as a client; returns its client id.</summary>
        public ulong ConnectRemoteClient()
        {
            var clientId = nextClientId++;
            OnClientConnectedCallback?.Invoke(clientId);
            return clientId;
        }

        bool Listen(bool host)
        {
            if (IsServer || IsClient)
            {
                Debug.LogError("[Netcode] Already started");
                return false;
            }
            IsServer = true;
            IsHost = IsClient = host;
            foreach (var networkObject in FindObjectsOfType<NetworkObject>())
                if (!networkObject.IsSpawned)
                    networkObject.Spawn();
            OnServerStarted?.Invoke();
            return true;
        }
    }

    public class NetworkObject : MonoBehaviour
    {
        public ulong OwnerClientId { get; private set; }
        public bool IsSpawned { get; private set; }
        public bool IsPlayerObject { get; private set; }
        public bool IsOwner => IsSpawned && NetworkManager.Singleton && OwnerClientId == NetworkManager.Singleton.LocalClientId;
        public bool IsLocalPlayer => IsPlayerObject && IsOwner;

        /// <summary>
        /// There is no server check here: Netcode for GameObjects throws when a client spawns an
        /// object, while this stub spawns it under the local id.
        /// </summary>
        public void Spawn() => Spawn(NetworkManager.Singleton.LocalClientId);

        public void SpawnAsPlayerObject(ulong clientId)
        {
            IsPlayerObject = true;
            Spawn(clientId);
        }

        void Spawn(ulong ownerClientId)
        {
            OwnerClientId = ownerClientId;
            IsSpawned = true;
            foreach (var behaviour in GetComponents<NetworkBehaviour>())
            {
                try { behaviour.OnNetworkSpawn(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    public abstract class NetworkBehaviour : MonoBehaviour
    {
        NetworkObject Owner => GetComponent<NetworkObject>();
        public bool IsServer => NetworkManager.Singleton && NetworkManager.Singleton.IsServer;
        public bool IsHost => NetworkManager.Singleton && NetworkManager.Singleton.IsHost;
        public bool IsOwner => Owner && Owner.IsOwner;
        public bool IsLocalPlayer => Owner && Owner.IsLocalPlayer;
        public ulong OwnerClientId => Owner ? Owner.OwnerClientId : 0;

        public virtual void OnNetworkSpawn() { }
    }

    public enum NetworkVariableReadPermission { Everyone, Owner }
    public enum NetworkVariableWritePermission { Server, Owner }

    [Serializable]
    public class NetworkVariable<T>
    {
        [SerializeField] T value;

        /// <summary>
        /// The permissions are dropped here; Netcode for GameObjects keeps them and refuses a write
        /// from a client that lacks write permission.
        /// </summary>
        public NetworkVariable(T value = default, NetworkVariableReadPermission readPerm = NetworkVariableReadPermission.Everyone, NetworkVariableWritePermission writePerm = NetworkVariableWritePermission.Server)
        {
            this.value = value;
        }

        public T Value { get => value; set => this.value = value; }
    }

    public class ServerRpcAttribute : Attribute
    {
        public bool RequireOwnership { get; set; } = true;
    }

    public class ClientRpcAttribute : Attribute { }

    /// <summary>Filled by the server when a client's RPC arrives; an RPC run in place leaves 0, the server's id.</summary>
    public struct ServerRpcParams
    {
        public ServerRpcReceiveParams Receive;
    }

    public struct ServerRpcReceiveParams
    {
        public ulong SenderClientId;
    }
}
