/*
 * Static getters turn live game state into analytics parameter values, each paired with a key
 * name. Reading a property stores its key in the shared static parameterPassed and then returns
 * the value as a string, so a caller should read the property first and parameterPassed right
 * after. EMPTY resets the key to an empty string and returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Param10
{
	/// <summary>
	/// Holds the key of the most recently read property and is overwritten by every getter in this
	/// class.
	/// </summary>
	public static string parameterPassed = string.Empty;

	public static string NetworkType{
		get {
			parameterPassed = "network_type";
			return Global.NetworkType;
		}
	}

	public static string PlayerGems{
		get {
			parameterPassed = "player_gems";
			return GameManager.TG.ToString ();
		}
	}

	public static string TapCount {
		get {
			parameterPassed = "tap_count";
			return Global.tapCount.ToString ();
		}
	}

	public static string LevelCoinValue {
		get {
			parameterPassed = "level_coin_value";
			// Passes on the on-screen label text as displayed rather than a numeric field, so the
			// value is whatever string the label currently shows.
			return GameManager.instance.currentEarnLabel.text;
		}
	}

	public static string LevelPlayedSincePlayerLevelup {
		get {
			parameterPassed = "lifetime_levelattempts_since_last_levelup";
			return Global.levelPlayedSincePlayerLevelUp.ToString ();
		}
	}

 	public static string StarsAchieved {
		get {
			parameterPassed = "level_coins_star_value";
			return GameManager.instance.noOfGoldAchieved.ToString ();
		}
	}

	public static string OrderedItem {
		get {
			parameterPassed = "order_item3";
			// Reads slot 2 of the ordered items; slots 0 and 1 are read by Param8.OrderedItem and
			// Param9.OrderedItem under the keys order_item1 and order_item2.
			return Global.orderedItems [2];
		}
	}

	public static string ItemServed {
		get {
			parameterPassed = "order_item_served";
			return Global.itemServed;
		}
	}

	public static string Delay {
		get {
			parameterPassed = "delay";
			return Global.delayInDelivery.ToString ();
		}
	}

	public static string MissionID {
		get {
			parameterPassed = "mission_id";
			return Global.missionAchievementID;
		}
	}

	public static string AchievementID {
		get {
			parameterPassed = "achievement_id";
			// Shares its source with MissionID; only the key written to parameterPassed differs.
			return Global.missionAchievementID;
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}




}
