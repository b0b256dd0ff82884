// Stand-ins for the plug-ins the scripts name: Cinemachine's virtual camera (it holds its targets;
// nothing renders here), ControlFreak2's CF2Input (it reads the stand-in Input's axes), and the
// namespaces that are only named in using lines (each holds an internal placeholder type, as a
// namespace reaches another assembly only through a type).
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public Transform Follow;
        public Transform LookAt;
    }
}

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxisRaw(string axisName) => Input.GetAxisRaw(axisName);
    }
}

namespace UnityEngine.InputSystem { internal class Namespace { } }
namespace UnityEngine.InputSystem.Users { internal class Namespace { } }
namespace UnityEngine.Serialization { internal class Namespace { } }
namespace Unity.Netcode.Components { internal class Namespace { } }
