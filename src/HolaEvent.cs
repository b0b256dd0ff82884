/*
 * Parameterless UnityEvent reached through one shared static instance.
 */
using UnityEngine;
using UnityEngine.Events;

public class HolaEvent : UnityEvent
{
    public static HolaEvent Instance = new HolaEvent();
}
