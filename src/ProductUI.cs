/*
 * One product tile in the shop: InitItem sets its icon and name, and pressing the tile raises
 * ProductSelectedEvent with the displayed name.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ProductUI : MonoBehaviour
{
    [SerializeField] private Button productButton;
    [SerializeField] private Image iconImage;
    [SerializeField] private TMP_Text productNameText;
    
    private void Start()
    {
        productButton.onClick.AddListener(OnPressed);
    }

    public void InitItem(Sprite sprite, string itemName)
    {
        SetItemIconImage(sprite);
        SetItemName(itemName);
    }

    public void SetItemIconImage(Sprite sprite)
    {
        iconImage.sprite = sprite;
    }

    public void SetItemName(string itemName)
    {
        productNameText.SetText(itemName, true);
    }
        
    private void OnPressed()
    {
        // Passes the label text rather than a product object. StallData keys its products by asset
        // name, so a lookup there succeeds only when the label matches that name.
        ProductSelectedEvent.Instance.Invoke(productNameText.text);
    }

    private void OnDestroy()
    {
        productButton.onClick.RemoveListener(OnPressed);
    }
}
