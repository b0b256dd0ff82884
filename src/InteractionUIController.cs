/*
 * Binds the interaction view to the InterationUI GUI state. Its enable and disable hooks are
 * empty, so showing and hiding depend on the base controller.
 */
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;


public class InteractionUIController : GUIPanelController<InteractionUIView>
{
    protected override GUIState PanelState => GUIState.InterationUI;

    protected override void DisablePanel()
    {
    }

    protected override void EnablePanel(object model = null)
    {
    }
}
