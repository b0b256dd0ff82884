/*
 * Base for full-screen GUI panels. Start wires the optional side buttons (settings, language,
 * exit) and the confirm, cancel and close buttons to virtual handlers, and OnDestroy removes the
 * same listeners. Settings, language and exit each switch the shared GUI state to their own
 * screen, close returns to touch controls, and confirm and cancel do nothing until overridden. A
 * subclass that overrides Start or OnDestroy needs to call the base version, or the buttons stay
 * unwired or keep their listeners.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class UIPanelBase : GUIPanelView
{
    //=== UI SideButtons
    [SerializeField]
    protected PanelSideButtons sideButtons;

    /// <summary>
    /// Any of these may be left unassigned, because the add and remove helpers skip missing
    /// buttons.
    /// </summary>
    [SerializeField]
    protected Button closeButton, confirmButton, cancelButton;

    public virtual void Start()
    {
        AddOnClickListenerOnButton(sideButtons.SettingButton, OnSettingsButton);
        AddOnClickListenerOnButton(sideButtons.languageButton, OnLanguageButton);
        AddOnClickListenerOnButton(sideButtons.exitButton, OnExitButton);

        AddOnClickListenerOnButton(confirmButton, OnConfirmButton);
        AddOnClickListenerOnButton(cancelButton, OnCancelButton);
        AddOnClickListenerOnButton(closeButton, OnCloseButton);
        
    }
    
    public virtual void OnDestroy()
    {
        RemoveOnClickListenerOnButton(sideButtons.SettingButton, OnSettingsButton);
        RemoveOnClickListenerOnButton(sideButtons.languageButton, OnLanguageButton);
        RemoveOnClickListenerOnButton(sideButtons.exitButton, OnExitButton);
        
        RemoveOnClickListenerOnButton(confirmButton, OnConfirmButton);
        RemoveOnClickListenerOnButton(cancelButton, OnCancelButton);
        RemoveOnClickListenerOnButton(closeButton, OnCloseButton);
    }

    public virtual void OnCloseButton()
    {
        GUIStateModel.SetGUIState(GUIState.TouchControls);
    }
    public virtual void OnConfirmButton()
    {
    }
    public virtual void OnCancelButton()
    {
    }
    
    public virtual void OnSettingsButton()
    {
        GUIStateModel.SetGUIState(GUIState.SettingUI);
    }
    public virtual void OnLanguageButton()
    {
        GUIStateModel.SetGUIState(GUIState.LanguageUI);
    }
    public virtual void OnExitButton()
    {
        GUIStateModel.SetGUIState(GUIState.ExitUI);
    }
    
    private void AddOnClickListenerOnButton(Button button, UnityEngine.Events.UnityAction listener)
    {
        // Unity's bool conversion is false for an unassigned or destroyed button, so the listener
        // is skipped instead of throwing.
        if(button)
        {
            button.onClick.AddListener(listener);
        }
    }
    private void RemoveOnClickListenerOnButton(Button button, UnityEngine.Events.UnityAction listener)
    {
        if(button)
        {
            // Removes only this handler, so any other listeners on the same button stay.
            button.onClick.RemoveListener(listener);
        }
    }
}
/// <summary>
/// Serializable so the three side buttons can be grouped and assigned together in the inspector.
/// </summary>
[System.Serializable]
public class PanelSideButtons
{
    public Button SettingButton, languageButton, exitButton;
}
