/*
 * Ties the touch controls panel to GUIState.TouchControls; enabling only logs, and visibility
 * comes from the base controller's canvas toggle.
 */
using UnityEngine;

public class TouchControlsUIController : GUIPanelController<TouchControlsUIView>
{
    protected override GUIState PanelState => GUIState.TouchControls;
    protected override void DisablePanel()
    {
     
    }

    protected override void EnablePanel(object model = null)
    {
        print("Touch Controlled Enabled");
    }
}
