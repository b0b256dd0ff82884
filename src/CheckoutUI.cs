/*
 * Shows the summed price of every product in the shared cart asset, and opens an external payment
 * page in the browser when checkout is pressed. The total is refreshed on Start and again each
 * time the object is enabled, so coming back to this sub-view after adding a product shows the new
 * sum. Closing returns to the product details sub-view.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CheckoutUI : StallSubView
{
    [SerializeField] private UserCart userCart;
    [SerializeField] private TMP_Text amountText;
    [SerializeField] private Button checkoutButton;

    private void Start()
    {
        checkoutButton.onClick.AddListener(OnCheckOutButton);
        closeButton.onClick.AddListener(OnCloseButton);
        SetupUI();
    }

    private void OnEnable()
    {
        SetupUI();
    }

    private void SetupUI()
    {
        // Example: cart prices of 2.5 and 4 show as 6.5, and an empty cart shows 0.
        amountText.SetText(CalculateTotalAmount().ToString(), true);
    }
    
    private void OnCheckOutButton()
    {
        Application.OpenURL("https://buy.stripe.com/PAYMENT_LINK_ID");
    }

    private float CalculateTotalAmount()
    {
        float totalAmount = 0f;
        // A product added twice is counted twice, because the cart list keeps repeats.
        foreach (var product in userCart.products)
        {
            totalAmount += product.price;
        }

        return totalAmount;
    }

    public override void OnCloseButton()
    {
        stallUIView.ActivateSubView(SubUIViewType.ProductDetails);
    }

    private void OnDestroy()
    {
        closeButton.onClick.RemoveListener(OnCloseButton);
        checkoutButton.onClick.RemoveAllListeners();
    }
}
