/// <summary>
/// Language screen whose overrides only forward to UIPanelBase, so its buttons keep the base
/// behaviour, with close returning to touch controls.
/// </summary>
public class LanguageUIView : UIPanelBase
{
    public override void Start()
    {
        base.Start();
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnCancelButton()
    {
        base.OnCancelButton();
    }

    public override void OnCloseButton()
    {
        base.OnCloseButton();
    }
}
