/*
 * Binds the HUD view to the HUD GUI state. Its enable and disable hooks add nothing to what the
 * base controller does.
 */
using UnityEngine.Events;
using UnityEngine.UI;


public class HUDUIController : GUIPanelController<HUDUIView>
{
    protected override GUIState PanelState => GUIState.HUD;

    protected override void DisablePanel()
    {
    }

    protected override void EnablePanel(object model = null)
    {
    }
}
