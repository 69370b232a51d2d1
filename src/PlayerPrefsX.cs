using UnityEngine;

/// <summary>
/// PlayerPrefs helpers for types PlayerPrefs does not store itself. A bool is kept as the int 1
/// (true) or 0 (false) under the same key.
/// </summary>
public static class PlayerPrefsX
{
	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}

	/// <summary>
	/// Reads the bool saved under name; false when the key has never been written.
	/// </summary>
	public static bool GetBool(string name)
	{
		return PlayerPrefs.GetInt(name, 0) == 1;
	}

	/// <summary>
	/// Reads the bool saved under name; defaultValue when the key has never been written.
	/// </summary>
	public static bool GetBool(string name, bool defaultValue)
	{
		if (!PlayerPrefs.HasKey(name))
			return defaultValue;
		return PlayerPrefs.GetInt(name, 0) == 1;
	}
}
