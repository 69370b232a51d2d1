/*
 * Static getters that record an analytics key in parameterPassed and return the matching game or
 * device value. notificationType is set from outside and returned through NotificationType. Read
 * the property before reading the key. EMPTY resets the key and returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Param6
{
	public static string parameterPassed = string.Empty;
	public static string notificationType;

	public static string SystemMemorySize{
		get {
			parameterPassed = "sys_memory_size";
			return SystemInfo.systemMemorySize.ToString ();
		}
	}

	public static string TotalEarnedPC 
	{
		get 
		{
			parameterPassed = "TotalEarnedPC";
			return Global.totalGemsEarnedPerChallengeLocation[Global.cityID].ToString ();
		}
	}

	public static string OldLanguageSelected {
		get {
			parameterPassed = "old_language";
			return Global.oldLanguageSelected;
		}
	}

	public static string LoginCancellationMessage {
		get {
			parameterPassed = "cancellation_status";
			return Global.cancellationMessage;
		}
	}

	public static string ProgressLevel {
		get {
			parameterPassed = "progress_level";
			// Turns the one-based latest city number into an array index; for example, city 3
			// reads latestLevelUnlocked[2], and a value of 7 there gives "level_7".
			return "level_" + Global.latestLevelUnlocked [Global.latestCityUnlocked - 1];
		}
	}

	public static string NewPlayerLevel {
		get {
			parameterPassed = "new_level";
			// Reports PL unchanged, while Param5.CurrentPlayerLevel reports PL - 1.
			return PlayerExperience.PL.ToString ();
		}
	}

	public static string upgradeLevel {
		get 
		{
			parameterPassed = "UpgradeLevel";
			return Global.itemCurrentUpgradeLevel.ToString ();
		}
	}

	public static string pCValue 
	{
		get 
		{
			parameterPassed = "PCValue";
			return GameManager.TG.ToString ();
		}
	}

	public static string adNetwork 
	{

		get 
		{
			parameterPassed = "AdNetwork";
			return string.Empty;
		}
	}

	public static string earnedGC 
	{
		get 
		{
			parameterPassed = "EarnedGC";
			return Global.gcSourced;
		}
	}

	/// <summary>
	/// The double form of earnedGC, with the same key and the same underlying source.
	/// </summary>
	public static double earnedGCDouble {
		get 
		{
			parameterPassed = "EarnedGC";
			return Global.gcSourcedDouble;
		}
	}

	public static string maxAge 
	{
		get 
		{
			parameterPassed = "MaxAge";
			// Takes element 1 of the age range, the counterpart of Param5.minAge.
			return Global.UserFBAgeRange [1];
		}
	}

	public static string NotificationType
	{
		get 
		{
			parameterPassed = "NotificationType";
			return notificationType;
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
