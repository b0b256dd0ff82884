/*
 * Top-level stall sub-view. Closing it runs the base close hook, which is empty in StallSubView,
 * and then switches the stall to no active sub-view.
 */
using UnityEngine.UI;

public class ShopPanel : StallSubView
{
    private void Start()
    {
        closeButton.onClick.AddListener(OnCloseButton);
    }

    public override void OnCloseButton()
    {
        base.OnCloseButton();
        stallUIView.ActivateSubView(SubUIViewType.None);
    }
}
