/*
 * Binds the language view to the LanguageUI GUI state, and leaves the enable and disable hooks
 * empty.
 */
using UnityEngine.Events;
using UnityEngine.UI;


public class LanguageUIController : GUIPanelController<LanguageUIView>
{
    protected override GUIState PanelState => GUIState.LanguageUI;

    protected override void DisablePanel()
    {
    }

    protected override void EnablePanel(object model = null)
    {
    }
}
