/*
 * List of the products the player has chosen, held on a shared asset rather than on any one
 * screen. AddProduct appends without checking for repeats.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "ScriptableObjects/UserCart", fileName = "UserCart")]
public class UserCart : ScriptableObject
{
    public List<ProductData> products = new List<ProductData>();

    public void AddProduct(ProductData data)
    {
        products.Add(data);
    }
}
