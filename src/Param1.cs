using System;

/// <summary>
/// EMPTY is the blank value FlurryClass fills an event row with.
/// </summary>
[System.Serializable]
public class Param1
{
	public static string EMPTY{
		get{
			return null;
		}
	}
}
