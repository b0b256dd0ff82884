/*
 * Ties the exit panel to GUIState.ExitUI; showing and hiding come only from the base controller's
 * canvas toggle.
 */
using UnityEngine;

public class ExitUIController : GUIPanelController<ExitUIView>
{
    protected override GUIState PanelState => GUIState.ExitUI;

    protected override void DisablePanel()
    {
        
    }

    protected override void EnablePanel(object model = null)
    {
        
    }
}
