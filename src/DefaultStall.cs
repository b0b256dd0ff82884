/*
 * Declares no members, so it adds nothing beyond its presence on a GameObject.
 */
using UnityEngine;

public class DefaultStall : MonoBehaviour
{
}
