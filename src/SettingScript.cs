/// <summary>
/// Settings screen state that other screens read.
/// </summary>
public static class SettingScript
{
    /// <summary>
    /// Set by a progress reset so that MainMenuState.OnEnter opens on the city map once; OnEnter
    /// clears it again.
    /// </summary>
    public static bool isReset;

    /// <summary>
    /// The language picked on the settings screen, reported as "new_language".
    /// </summary>
    public static string languageSelected = string.Empty;
}
