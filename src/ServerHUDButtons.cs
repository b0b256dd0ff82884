/*
 * Empty plain class with no members; it is not a MonoBehaviour.
 */
using UnityEngine;
using Unity.Netcode;

public class ServerHUDButtons 
{
   
}
