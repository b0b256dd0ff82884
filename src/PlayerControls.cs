/*
 * Asset holding look sensitivity; the 0.1–20 range applies only in the inspector, and the setter
 * does not clamp.
 */
using UnityEngine;

[CreateAssetMenu (menuName = "ScriptableObjects/PlayerControls")]
public class PlayerControls : ScriptableObject 
{
    [Header("Look Sensitivty")]
    [Range(0.1f, 20f)][SerializeField] float lookSensitivity = 5f;


    public float LookSensitivity { get => lookSensitivity; set => lookSensitivity = value; }
}
