using System;

/// <summary>
/// The loading tips; each entry stands for the localisation key "tip&lt;n&gt;" at the same
/// position, so the count of entries is the count of tips.
/// </summary>
[Serializable]
public class LoadingTextData
{
	public string[] Tips;
}
