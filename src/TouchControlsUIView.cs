/*
 * Touch controls view whose optional settings button switches to the settings state as a plain,
 * non-overlay change, which hides touch controls.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchControlsUIView : GUIPanelView
{
    [SerializeField] Button settingsButton;
    void Start()
    {
        // The null check lets the settings button stay unassigned.
        if(settingsButton != null)
        {
            settingsButton.onClick.AddListener(OnSettingsButton);
        }



    }

    private void OnSettingsButton()
    {
        GUIStateModel.SetGUIState(GUIState.SettingUI);
    }

    private void OnDestroy() {
        
    }
}
