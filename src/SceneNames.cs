/// <summary>
/// Scene names, used through ToString.
/// </summary>
public enum SceneNames
{
	MainMenu
}
