public class ChatUIController : GUIPanelController<GUIPanelView>
{
    protected override GUIState PanelState => GUIState.ChatUI;

    protected override void DisablePanel()
    {
    }

    protected override void EnablePanel(object model = null)
    {
    }
}
