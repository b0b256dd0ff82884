/*
 * Creates a Cinemachine virtual camera from the prefab that follows and looks at the target; each
 * call adds a camera, and the field keeps only the latest.
 */
using Cinemachine;
using UnityEngine;
public class PlayerCameraManager : MonoBehaviour
{
    [SerializeField] private CinemachineVirtualCamera vCameraPrefab;
    private CinemachineVirtualCamera vCamera;
    public void SpawnCamera(Transform target)
    {

        vCamera = Instantiate(vCameraPrefab);
        vCamera.LookAt = vCamera.Follow = target;
    }
}
