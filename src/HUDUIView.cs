/*
 * HUD view whose settings button switches the shared GUI state to the settings screen. The
 * listener added in Start is removed on destroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDUIView : GUIPanelView
{
    [SerializeField] private Button settingsButton;
    private void Start()
    {
        settingsButton.onClick.AddListener(OnSettingsButton);
    }
    
    private void OnSettingsButton()
    {
        GUIStateModel.SetGUIState(GUIState.SettingUI);
    }

    private void OnDestroy()
    {
        settingsButton.onClick.RemoveListener(OnSettingsButton);
    }
}
