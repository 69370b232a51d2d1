/*
 * Declares three serializable data holders: a pair of product and order ID strings, static
 * seasonal event settings and state, and a challenge button reference.
 */
using UnityEngine;




[System.Serializable]
public class SetResponseIds1
{
	public string productId;
	public string orderId;
}

[System.Serializable]
public class SeasonalEvent
{
	/// <summary>
	/// Every field here is static, so the whole program shares one set of these values rather than
	/// each instance holding its own.
	/// </summary>
	public static int locationID;
	public static string announcementDate;
	public static string eventEndDate;
	public static int coinCost;
	public static int gemCost;
	public static int gemRewarded;
	public static int coinRewarded;
	public static bool isSeasonalEventEnabled;
	public static bool isSeasonalEventUnlocked;
	public static bool isSeasonalEventCompleted;
	public static bool isSeasonalEventRewardClaimed;
	public static bool latestSeasonalEventLevelUnlocked;
	public static int starsAchievedPerSeasonalEventLevel;
	public static bool isSeasonalEventTimerEnd;
}

[System.Serializable]
public class CityUI {
	public GameObject challengeButton;
}
