/*
 * Asset for one product, with a description and a price. The asset's own name serves as its title
 * and lookup key elsewhere.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "ProductData", menuName = "ScriptableObjects/ProductData", order = 0)]
public class ProductData : ScriptableObject
{
    public string description;
    public float price;
}
