/*
 * Check how GUIStateModel switches canvases. A plain state replaces whatever was shown, while a
 * state set with the overlay flag opens on top of it. The tests also follow the settings, language
 * and exit buttons between those screens.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ScreenTests
{
    [Fact]
    public void OneScreenAtATimeAndAnOverlayKeepsTheOneUnderIt()
    {
        City();
        GUIStateModel.SetGUIState(GUIState.TouchControls);
        GUIStateModel.SetGUIState(GUIState.SettingUI);
        Assert.True(Shown("SettingsUI"));
        Assert.False(Shown("TouchControls"));

        GUIStateModel.SetGUIState(GUIState.TouchControls);
        // The true flag opens InteractionUI as an overlay, so TouchControls stays shown.
        GUIStateModel.SetGUIState(GUIState.InterationUI, true);
        Assert.True(Shown("InteractionUI"));
        Assert.True(Shown("TouchControls"));

        GUIStateModel.SetGUIState(GUIState.SettingUI);
        Assert.True(Shown("SettingsUI"));
        Assert.False(Shown("InteractionUI"));
        Assert.False(Shown("TouchControls"));
    }

    [Fact]
    public void SettingsLanguageAndExitThroughTheirButtons()
    {
        Host();
        Do("click TouchSettings");
        Assert.True(Shown("SettingsUI"));
        Assert.Equal(5, Find<UnityEngine.UI.Slider>("LookSensitivity").value);

        Do("click SettingsUILanguage");
        Assert.True(Shown("LanguageUI"));
        Do("click LanguageUIClose");
        // Closing the language screen goes back to TouchControls, not to SettingsUI.
        Assert.True(Shown("TouchControls"));
        Assert.False(Shown("LanguageUI"));

        // Cancel leaves ExitUI shown and requests no quit; only Confirm sets quitRequested.
        Do("click TouchSettings", "click SettingsUIExit", "click ExitUICancel");
        Assert.True(Shown("ExitUI"));
        Assert.False(Application.quitRequested);
        Do("click ExitUIConfirm");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void HudSettingsButtonOpensSettings()
    {
        City();
        Do("click HUDSettings");
        Assert.True(Shown("SettingsUI"));
    }
}
