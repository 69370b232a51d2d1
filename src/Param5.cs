/*
 * Static analytics getters that write a key into parameterPassed and return the value formatted as
 * a string. The values come from device information, settings flags, game and level state, and a
 * few fixed empty strings. The caller reads the property before reading parameterPassed so that
 * the key matches the value just returned. EMPTY clears the key and returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Param5
{
	public static string parameterPassed = string.Empty;


	public static string DeviceName {
		get {
			parameterPassed = "device_name";
			return SystemInfo.deviceName;
		}
	}

	public static string TotalEarnedGC 
	{
		get 
		{
			parameterPassed = "TotalEarnedGC";
			return Global.totalCoinsEarnedPerChallengeLocation[Global.cityID].ToString ();
		}
	}

	public static string NewLanguageSelected {
		get 
		{
			parameterPassed = "new_language";
			return SettingScript.languageSelected.ToString ();
		}
	}

	public static string GameMusic{
		get {
			// GameMusic and GameSFX both report the key new_setting, so a caller can tell them
			// apart only by which property it read.
			parameterPassed = "new_setting";
			if (Global.isBGMusicOn) {
				return "On";
			} else {
				return "Off";
			}
		}
	}

	public static string GameSFX{
		get {
			parameterPassed = "new_setting";
			if (Global.isSfxOn) {
				return "On";
			} else {
				return "Off";
			}
		}
	}

	public static string ProgressLocation {
		get {
			parameterPassed = "progress_location";
			// Prefixes the latest unlocked city number; for example, city 3 gives "city_3".
			return "city_" + Global.latestCityUnlocked;
		}
	}


	public static string CurrentPlayerLevel{
		get {
			parameterPassed = "current_level";
			// Reports one less than PL; for example, PL 5 gives "4". Param6.NewPlayerLevel reports
			// PL itself.
			return (PlayerExperience.PL - 1).ToString ();
		}
	}

	public static string PlayerCoins{
		get {
			parameterPassed = "player_coins";
			return GameManager.TC.ToString ();
		}
	}

	public static string CurrentLevel {
		get {
			// Uses the same key as CurrentPlayerLevel, but the value comes from the level number
			// instead of the player experience level.
			parameterPassed = "current_level";
			return Global.levelNumber.ToString ();
		}
	}


	public static string upgradeName {
		get 
		{
			parameterPassed = "UpgradeName";
			return Global.upgradeName;
		}
	}

	public static string sourceName 
	{
		get 
		{
			parameterPassed = "SourceName";
			return Global.sourceName;
		}
	}

	public static string rewardPC 
	{
		get 
		{
			parameterPassed = "RewardPC";
			return Global.pcSourced;
		}
	}

	public static string gCValue 
	{
		get 
		{
			parameterPassed = "GCValue";
			return GameManager.TC.ToString ();
		}
	}

	public static string transactionID 
	{
		get 
		{
			parameterPassed = "TransactionID";
			return string.Empty;
		}
	}

	public static string networkType 
	{
		get 
		{
			parameterPassed = "NetworkType";
			return string.Empty;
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

	public static string playedSeconds 
	{
		get 
		{ 
			parameterPassed = "PlayedSeconds";
			// The int cast truncates the elapsed time toward zero; for example, 12.9 seconds
			// becomes "12".
			return ((int) GameManager.instance.levelTimeCounter).ToString ();
		}
	}

	public static string minAge 
	{
		get 
		{
			parameterPassed = "MinAge";
			// Takes element 0 of the age range; Param6.maxAge takes element 1.
			return Global.UserFBAgeRange [0];
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
