/*
 * Base panel view exposing the canvas that panel controllers enable or disable when the GUI state
 * changes.
 */
using UnityEngine;

public class GUIPanelView : MonoBehaviour
{
    [SerializeField] public Canvas canvas;

    
}
