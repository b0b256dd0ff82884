using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Users;
#if UNITY_SWITCH
using UnityEngine.InputSystem.Switch;
#endif

public class MobileDisableAutoSwitchControls : MonoBehaviour
{
}
