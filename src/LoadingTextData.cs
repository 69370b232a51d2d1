using System;

/// <summary>
/// The loading tips; each entry stands for the localisation key "tip&lt;n&gt;" at the same
/// position, so the count of entries is the count of tips. Five tips, "tip1".."tip5", as
/// MainMenuState's tip picker describes.
/// </summary>
[Serializable]
public class LoadingTextData
{
	public string[] Tips = { "tip1", "tip2", "tip3", "tip4", "tip5" };
}
