/*
 * Stall sub-view that shows one product's title and description. Adding to cart appends the
 * product to the shared cart asset and switches to checkout, while closing returns to the shop
 * sub-view.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ProductDetailsPanel : StallSubView
{
    [SerializeField] private UserCart cart;
    [SerializeField] private TMP_Text titleText;
    [SerializeField] private TMP_Text detailsText;
    [SerializeField] private Button addToCartButton;
    
    private ProductData productData;

    private void Start()
    {
        closeButton.onClick.AddListener(OnCloseButton);
        addToCartButton.onClick.AddListener(OnAddToCartButton);
    }

    public override void OnCloseButton()
    {
        stallUIView.ActivateSubView(SubUIViewType.ShopUI);
    }

    /// <summary>
    /// Keeps the product for a later add-to-cart, makes the panel visible, and uses the asset's
    /// name as the title.
    /// </summary>
    public void Init(ProductData productData)
    {
        this.productData = productData;
        gameObject.SetActive(true);
        SetupDetails(productData.name, productData.description);
    }

    private void OnAddToCartButton()
    {
        // Depends on Init having run first. The cart accepts repeats, so pressing the button twice
        // adds the product twice.
        cart.AddProduct(productData);
        stallUIView.ActivateSubView(SubUIViewType.Checkout);
    }

    private void SetupDetails(string title, string details)
    {
        titleText.SetText(title, true);
        detailsText.SetText(details, true);
    }

    private void OnDestroy()
    {
        closeButton.onClick.RemoveListener(OnCloseButton);
    }
}
