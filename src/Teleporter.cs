using Unity.Netcode;
using UnityEngine;

public class Teleporter : MonoBehaviour
{
    [SerializeField] Transform telePortToTransform;
    private void OnTriggerStay(Collider other) {
        NetworkObject networkObj;
        if (other.TryGetComponent(out networkObj))
        {

            if (networkObj.IsLocalPlayer)
            {
                // Deactivating the object around the move also disables its CharacterController,
                // which would otherwise override a direct position change.
                other.gameObject.SetActive(false);
                other.transform.SetPositionAndRotation(telePortToTransform.position, telePortToTransform.rotation);
                other.gameObject.SetActive(true);
            }
        }
    }
}
