/*
 * Asset listing a stall's products and looking them up by asset name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[CreateAssetMenu(menuName = "ScriptableObjects/StallData")]
public class StallData : ScriptableObject
{
    [SerializeField] private List<ProductData> products = new List<ProductData>();
    /// <summary>
    /// Rebuilt on every access. Two products with the same name make ToDictionary throw.
    /// </summary>
    public Dictionary<string, ProductData> productsData => products.ToDictionary(product => product.name);
    
    public ProductData GetProductData(string productKey)
    {
        // An unknown key throws KeyNotFoundException rather than returning null.
        return productsData[productKey];
    }
}
