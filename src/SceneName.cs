/// <summary>
/// Static read-only names of the city scene and the main menu scene.
/// </summary>
public static class SceneName
{
    public static readonly string ObvilioCity = "ObvilioCity";
    public static readonly string MainMenu = "MainMenu";
}
