/*
 * Static getters that store an analytics key in parameterPassed and return screen, currency,
 * reward and order data as strings. The caller reads the key right after reading the value. EMPTY
 * clears the key and returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Param7
{
	public static string parameterPassed = string.Empty;



	public static string ScreenResolutionX {
		get {
			parameterPassed = "screen_resolution_x";
			return Screen.width.ToString ();
		}
	}

	public static string PlayerCoins{
		get {
			parameterPassed = "player_coins";
			return GameManager.TC.ToString ();
		}
	}

	public static string LevelUpRewardCoins{
		get {
			parameterPassed = "reward_coins";
			// Indexes the reward table at PL - 2, so PL 2 reads entry 0; PL must be at least 2 and
			// the table must have an entry for that index.
			return UpgradeManager.playerXP.rewardedCoins [PlayerExperience.PL - 2].ToString();
		}
	}

	public static string TipsEarned {
		get {
			parameterPassed = "reward_tips";
			return Global.tipEarnedInCurrentLevel.ToString ();
		}
	}

	public static string OrderedItems {
		get {
			parameterPassed = "order_items";
			return Global.orderedItemsList;
		}
	}

	public static string screenSource 
	{

		get 
		{
			parameterPassed = "ScreenSource";
			// Returns the name of the state recorded as having invoked the current screen.
			return Global.invokedFromState;
		}
	}

	public static string earnedPC 
	{
		get 
		{
			parameterPassed = "EarnedPC";
			return Global.pcSourced;
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
