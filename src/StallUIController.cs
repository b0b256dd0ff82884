/*
 * Ties the stall panel to GUIState.StallUI and passes the state's data payload to the view.
 */
using UnityEngine;

public class StallUIController : GUIPanelController<StallUIView>
{
    protected override GUIState PanelState => GUIState.StallUI;

    protected override void DisablePanel()
    {

    }

    protected override void EnablePanel(object model = null)
    {
        // The payload must be StallData or null; null reaches Init, while any other type makes the
        // cast throw.
        View.Init((StallData)model);
        print("Enabling Panel");
    }
}
