/*
 * Cart sub-view whose close button returns the stall to the product details sub-view. The listener
 * is removed on destroy.
 */
using UnityEngine.UI;

public class UserCartUI : StallSubView
{
    private void Start()
    {
        closeButton.onClick.AddListener(OnCloseButton);
    }
    public override void OnCloseButton()
    {
        stallUIView.ActivateSubView(SubUIViewType.ProductDetails);
    }
    
    private void OnDestroy()
    {
        closeButton.onClick.RemoveListener(OnCloseButton);
    }
}
