/*
 * Empty ScriptableObject type created from the ScriptableObjects/Player Stats menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "ScriptableObjects/Player Stats")]
public class PlayerStats : ScriptableObject 
{
    
}
