/*
 * Binds the settings view to the SettingUI GUI state, and leaves the enable and disable hooks
 * empty.
 */
using UnityEngine.Events;
using UnityEngine.UI;


public class SettingsUIController : GUIPanelController<SettingsUIView>
{
    protected override GUIState PanelState => GUIState.SettingUI;

    protected override void DisablePanel()
    {
    }

    protected override void EnablePanel(object model = null)
    {
    }
}
