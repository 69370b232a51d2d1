using System;

/// <summary>
/// Each getter sets parameterPassed to its event key. Read it after the value.
/// </summary>
[System.Serializable]
public class Param1
{
	public static string parameterPassed = string.Empty;

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
