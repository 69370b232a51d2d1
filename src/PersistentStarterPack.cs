/*
 * Serializable data for starter pack offers, grouped into lists by pack family, cycle and day.
 * Every offer field is a string, so numbers, flags and dates arrive as text and are parsed by the
 * code that uses them. There are two families, Escalate and Large, each with two cycles of three
 * days, which gives twelve lists.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// System.Serializable lets Unity's serializer, including JsonUtility, fill the public fields by
/// name, so the field names must match the source keys exactly.
/// </summary>
[System.Serializable]
public class PersistentStarterPack{

	/// <summary>
	/// The nested class also needs System.Serializable; without it the list elements would not be
	/// serialized.
	/// </summary>
	[System.Serializable]
	public class PersistentPackCycleData{
		public string id;
		public string type;
		public string skuName;//IAP Product ID
		public string coinRewarded;
		public string gemRewarded;
		public string offerCoinMultipier;
		public string offerGemMultipier;
		public string coinDisplay;
		public string gemDisplay;
		public string price;
		public string usdPrice;
		public string primaryTag;
		public string secondaryTag;
		public string popUpId;
		public string isEnabled;
		public string offerEndPopup;
		public string showTimer;
		public string priority;
		public string startDate;
		public string validDays;
		public string endDate;
		public string minLevel;
		public string maxCount;
		public string frequency;
		public string showPopUp;
		public string showCount;
		public string offerPercent;

		public string increaseCoinMultiplierAfter;
		public string increaseGemMultiplierAfter;
		public string offerCoinRewarded;
		public string offerGemRewarded;
	}
	
	/// <summary>
	/// Each list holds the offers for one family, cycle and day; a name with no matching source key
	/// leaves that list unfilled.
	/// </summary>
	public List<PersistentPackCycleData> Escalate_Cycle1_Day1;
	public List<PersistentPackCycleData> Escalate_Cycle1_Day2;
	public List<PersistentPackCycleData> Escalate_Cycle1_Day3;
	public List<PersistentPackCycleData> Escalate_Cycle2_Day1;
	public List<PersistentPackCycleData> Escalate_Cycle2_Day2;
	public List<PersistentPackCycleData> Escalate_Cycle2_Day3;

	public List<PersistentPackCycleData> Large_Cycle1_Day1;
	public List<PersistentPackCycleData> Large_Cycle1_Day2;
	public List<PersistentPackCycleData> Large_Cycle1_Day3;
	public List<PersistentPackCycleData> Large_Cycle2_Day1;
	public List<PersistentPackCycleData> Large_Cycle2_Day2;
	public List<PersistentPackCycleData> Large_Cycle2_Day3;
}
