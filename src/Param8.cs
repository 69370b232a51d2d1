/*
 * Static analytics getters that set a key in parameterPassed and return the value as text.
 * earnedXP is a field that outside code assigns and EarnedXP formats. Read each property before
 * reading parameterPassed. EMPTY clears the key and returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Param8
{
	public static string parameterPassed = string.Empty;
	/// <summary>
	/// Holds the XP amount set by callers before EarnedXP is read.
	/// </summary>
	public static int earnedXP;

	public static string ScreenResolutionY {
		get {
			parameterPassed = "screen_resolution_y";
			return Screen.height.ToString ();
		}
	}

	public static string ProductID {
		get {
			parameterPassed = "product_id";
			return InAppPurchaseScript.productSKU;
		}
	}

	public static string PlayerGems{
		get {
			parameterPassed = "player_gems";
			return GameManager.TG.ToString ();
		}
	}

	public static string LevelUpRewardGems{
		get {
			parameterPassed = "reward_gems";
			// Uses the same PL - 2 index as Param7.LevelUpRewardCoins; for example, PL 4 reads
			// rewardedGolds[2].
			return UpgradeManager.playerXP.rewardedGolds [PlayerExperience.PL - 2].ToString();
		}
	}

	public static string CustomersServed {
		get {
			parameterPassed = "customers_served";
			return Global.noOfCustomersServedInCurrentLevel.ToString ();
		}
	}

	public static string OrderedItem {
		get {
			parameterPassed = "order_item1";
			// Reads slot 0 of the ordered items, paired with slot 1 in Param9 and slot 2 in
			// Param10.
			return Global.orderedItems [0];
		}
	}

	public static string TotalItemsOrder {
		get {
			parameterPassed = "total_order_item_count";
			return Global.totalItemsOrdered.ToString ();
		}
	}

	/// <summary>
	/// Returns the same delay value as Param10.Delay but under the key delay_till_delivery.
	/// </summary>
	public static string DelayInDelivery {
		get {
			parameterPassed = "delay_till_delivery";
			return Global.delayInDelivery.ToString ();
		}
	}

	public static string EarnedXP 
	{
		get 
		{
			parameterPassed = "EarnedXP";
			return earnedXP.ToString ();
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
