/*
 * Serializable pair of a display name and an icon, the same two values that ProductUI.InitItem
 * takes.
 */
using System;
using UnityEngine;

[Serializable]
public class ProductUIInfo
{
    public string itemName;
    public Sprite iconSprite;
}
