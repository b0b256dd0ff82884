using UnityEngine.UI;

public class ShopPanel : StallSubView
{
    public override void OnCloseButton()
    {
        base.OnCloseButton();
        stallUIView.ActivateSubView(SubUIViewType.None);
    }
}
