/*
 * Static getters that each record an analytics key in parameterPassed and return game, device or
 * session data as a string. earnedStars is a public field that outside code sets and EarnedStars
 * formats. Several keys here also appear in other Param classes with different sources. Read the
 * value before the key. EMPTY clears the key and returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Param9
{
	public static string parameterPassed = string.Empty;
	/// <summary>
	/// Set from outside before EarnedStars is read.
	/// </summary>
	public static int earnedStars;


	public static string OSVersion {
		get {
			parameterPassed = "os_version";
			return SystemInfo.operatingSystem;
		}
	}

	public static string NewTab {
		get {
			parameterPassed = "new_tab";
			return Global.newScreenTab;
		}
	}

	public static string PlayerCoins{
		get {
			parameterPassed = "player_coins";
			return GameManager.TC.ToString ();
		}
	}

	public static string LoginCancellationMessage {
		get {
			parameterPassed = "cancellation_status";
			return Global.cancellationMessage;
		}
	}

	public static string noOfFriendsInvited {
		get {
			parameterPassed = "count_invited";
			return Global.noOfFriendsInvited.ToString ();
		}
	}

	public static string NoOfInvitesUsed {
		get {
			parameterPassed = "invites_used";
			return Global.noOfInvitesUsed.ToString ();
		}
	}

	public static string DismissType {
		get {
			parameterPassed = "dismiss_type";
			return Global.dismissType;
		}
	}

	public static string LoadDelay {
		get {
			parameterPassed = "load_delay";
			return Global.loadDelay.ToString ();
		}
	}

	public static string TapInside {
		get {
			parameterPassed = "tap_inside";
			// Formats the flag with bool.ToString, which yields "True" or "False".
			return Global.tappedInside.ToString ();
		}
	}

	public static string CurrentLevel{
		get {
			parameterPassed = "current_level";
			return Global.levelNumber.ToString ();
		}
	}

	public static string LifeTimeSincePlayerLevelup {
		get {
			parameterPassed = "lifetime_since_last_level_up";
			return Global.totalSecondsForPlayerLevelUp.ToString ();
		}
	}

	public static string PlayerLevel {
		get {
			parameterPassed = "current_level";
			// Shares the key current_level with CurrentLevel above, but returns the player
			// experience level instead of the level number.
			return PlayerExperience.PL.ToString ();
		}
	}

	public static string TotalCustomers {
		get {
			parameterPassed = "customers_total";
			return Global.totalNoOfCustomers.ToString ();
		}
	}

	public static string CoinsEarned {
		get {
			// Uses the key level_coin_value, the same key as Param10.LevelCoinValue, but reads the
			// collected-coin count instead of label text.
			parameterPassed = "level_coin_value";
			return GameManager.coinsCollected.ToString ();
		}
	}

	public static string OrderedItem {
		get {
			parameterPassed = "order_item2";
			// Reads slot 1 of the ordered items under the key order_item2.
			return Global.orderedItems [1];
		}
	}

	public static string TotalItemsServed {
		get {
			parameterPassed = "total_order_items_served";
			return Global.totalItemsServed.ToString ();
		}
	}

	public static string TipAmount {
		get {
			parameterPassed = "tips_won";
			return Global.tipAmount.ToString ();
		}
	}

	public static string EarnedStars {
		get 
		{
			parameterPassed = "EarnedStars";
			// Formats the earnedStars field of this class, not a value read from Global.
			return earnedStars.ToString ();
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
