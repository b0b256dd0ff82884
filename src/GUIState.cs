public enum GUIState
{
    HUD,
    TouchControls,
    SettingUI,
    LanguageUI,
    ExitUI,
    StallUI,
    InterationUI,
    ChatUI
}
