/*
 * Stores the game's persistent progress flags, counters, unlock levels and offer state as static
 * properties on Global, each backed by one PlayerPrefs key. Integer values are written as
 * Shuffle(value) and read back through GetSecureInt, or GetSecureInt2 in one case. Booleans go
 * through PlayerPrefsX.GetBool/SetBool, and timestamps and level lists are kept as raw strings. A
 * small party-bus group stores plain ints with no Shuffle step. No property caches anything, so
 * each get reads the key again and each set overwrites it at once.
 */
using UnityEngine;

public partial class Global
{
	#region  SpecialCakePop_Challenges
	/// <summary>
	/// The getter passes the key and a default of 0 to GetSecureInt, and the setter writes
	/// Shuffle(value) under the same literal key. The two strings must stay identical: if one is
	/// changed alone, reads return whatever GetSecureInt yields for the other key, and the value
	/// already saved is no longer reached. Every Shuffle/GetSecureInt property below uses this same
	/// pairing.
	/// </summary>
	public static int RoseSmoothieUnlock
	{
		get{

			return GetSecureInt("RoseSmoothieUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("RoseSmoothieUnlock", Shuffle(value));
		}

	}
		/// <summary>
		/// The same shuffled pattern as above, with default 0 and its own key. Its leading
		/// indentation differs from its neighbours, but that does not change the member.
		/// </summary>
		public static int MatchaIcecreamUnlock
	{
		get{

			return GetSecureInt("MatchaIcecreamUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("MatchaIcecreamUnlock", Shuffle(value));
		}

	}
		public static int ChocolateCandyUnlock
	{
		get{

			return GetSecureInt("ChocolateCandyUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("ChocolateCandyUnlock", Shuffle(value));
		}

	}
		public static int CrystalizedFlowerUnlock
	{
		get{

			return GetSecureInt("CrystalizedFlowerUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("CrystalizedFlowerUnlock", Shuffle(value));
		}

	}
		public static int ForestBerrySmoothieUnlock
	{
		get{

			return GetSecureInt("ForestBerrySmoothieUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("ForestBerrySmoothieUnlock", Shuffle(value));
		}

	}
		/// <summary>
		/// This unlock value is stored separately from CakePopCount below, so setting one leaves
		/// the other unchanged.
		/// </summary>
		public static int CakePopUnlock
	{
		get{

			return GetSecureInt("CakePopUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("CakePopUnlock", Shuffle(value));
		}

	}

		/// <summary>
		/// The getter passes 8 rather than 0 as the default argument to GetSecureInt, unlike the
		/// unlock values above. The setter still applies Shuffle, so a raw PlayerPrefs.GetInt on
		/// this key would not give back the number that was assigned.
		/// </summary>
		public static int CakePopCount
	{
		get
		{
			return GetSecureInt("CakePopCount", 8);
		}
		set
		{
			PlayerPrefs.SetInt ("CakePopCount", Shuffle(value));
		}
	}


	#endregion
	#region IceCreamStreet
	/// <summary>
	/// Four separate bool keys make up the ice cream auto-cooker state: timer end, enabled,
	/// purchased and unlocked. Each defaults to false. Nothing in these accessors links them, so
	/// any ordering between them, such as unlocked before purchased, has to be enforced by the
	/// callers.
	/// </summary>
	public static bool isAutoCookerPurchasedTimerEndIceCream
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerPurchasedTimerEndIceCream", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerPurchasedTimerEndIceCream", value);
		}
	}

	public static bool isAutoCookerEnabledForIceCream
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerEnabledForIceCream", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerEnabledForIceCream", value);
		}
	}

	public static bool isAutoCookerPurchasedForIceCream
	{
		get
		{
			return PlayerPrefsX.GetBool("isAutoCookerPurchasedForIceCream", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerPurchasedForIceCream", value);
		}
	}

	public static bool isAutoCookerUnlockedForIceCream
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerUnlockedForIceCream", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerUnlockedForIceCream", value);
		}
	}

	/// <summary>
	/// Kept as an int through the shuffled path rather than as a bool flag, so it can hold more
	/// than two states. It reads 0 until first set.
	/// </summary>
	public static int fridgeUnlockedForIceCream
	{
		get
		{
			return GetSecureInt ("fridgeUnlockedForIceCream", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("fridgeUnlockedForIceCream", Shuffle(value));
		}
	}

	public static int smoothieDispenserUnlockedForIceCream
	{
		get
		{
			return GetSecureInt ("smoothieDispenserUnlockedForIceCream", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("smoothieDispenserUnlockedForIceCream", Shuffle(value));
		}
	}


	/// <summary>
	/// Served counters such as this one are plain get/set properties. A caller's
	/// `NoOfCandyFlossIceCreamServed++` expands to a get followed by a set, so each increment reads
	/// through GetSecureInt and writes back through Shuffle. Two such updates are not atomic with
	/// respect to each other.
	/// </summary>
	public static int NoOfCandyFlossIceCreamServed
	{
		get
		{
			return GetSecureInt ("NoOfCandyFlossIceCreamServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfCandyFlossIceCreamServed", Shuffle(value));
		}
	}

	public static int NoOfIceCreamSmoothiesServed
	{
		get
		{
			return GetSecureInt ("NoOfIceCreamSmoothiesServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfIceCreamSmoothiesServed", Shuffle(value));
		}
	}

	public static int NoOfIceCreamsServedInIceCreamStreet
	{
		get
		{
			return GetSecureInt ("NoOfIceCreamsServedInIceCreamStreet", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfIceCreamsServedInIceCreamStreet", Shuffle(value));
		}
	}

	public static int NoOfIceCreamsCandyPopsServed
	{
		get
		{
			return GetSecureInt ("NoOfIceCreamsCandyPopsServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfIceCreamsCandyPopsServed", Shuffle(value));
		}
	}


	public static int NoOfIceCreamsSmoothieInTheRecycleBin
	{
		get
		{
			return GetSecureInt ("NoOfIceCreamsSmoothieInTheRecycleBin", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfIceCreamsSmoothieInTheRecycleBin", Shuffle(value));
		}
	}

	/// <summary>
	/// Only the count is stored under this key. Any 10-second window that the name suggests is
	/// measured elsewhere, not in this property.
	/// </summary>
	public static int NoOfIceCreamIn10Seconds
	{
		get
		{
			return GetSecureInt ("NoOfIceCreamIn10Seconds", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfIceCreamIn10Seconds", Shuffle(value));
		}
	}

	/// <summary>
	/// Like the counter above, this holds only the integer. Timing and the "3 smoothies" condition
	/// are not checked by this accessor.
	/// </summary>
	public static int NoOf3SmoothiesIn15SecInIceCream
	{
		get
		{
			return GetSecureInt ("NoOf3SmoothiesIn15SecInIceCream", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOf3SmoothiesIn15SecInIceCream", Shuffle(value));
		}
	}



	/// <summary>
	/// The stored key is spelled "Onboardin" exactly as it appears in the string. Existing saves
	/// hold the flag under that spelling, so changing the literal would make the getter return
	/// false again for players who already finished onboarding.
	/// </summary>
	public static bool IsLevel1_IceCreamStreetOnboardinDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsLevel1_IceCreamStreetOnboardinDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsLevel1_IceCreamStreetOnboardinDone", value);
		}
	}

	public static bool IsIceCreamStreetFridgeOnboardingDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsIceCreamStreetFridgeOnboardingDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsIceCreamStreetFridgeOnboardingDone", value);
		}
	}

	#endregion


	/// <summary>
	/// The Bubble Tea unlock values from here down to BubbleTeaFortuneCookiesUnlock all follow the
	/// shuffled int pattern with default 0, each under a key equal to its property name.
	/// </summary>
	public static int BubbleTeaPretzelOvenUnlock
	{
		get{

			return GetSecureInt("BubbleTeaPretzelOvenUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaPretzelOvenUnlock", Shuffle(value));
		}

	}
	public static int BubbleTeaCoconutAndVanillaUnlock
	{
		get{

			return GetSecureInt("BubbleTeaCoconutAndVanillaUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaCoconutAndVanillaUnlock", Shuffle(value));
		}

	}
	public static int BubbleTeaMangoAndPassionFruitUnlock
	{
		get{

			return GetSecureInt("BubbleTeaMangoAndPassionFruitUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaMangoAndPassionFruitUnlock", Shuffle(value));
		}

	}
	 public static int BubbleTeaFruitGarnishUnlock
	{
		get{

			return GetSecureInt("BubbleTeaFruitGarnishUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaFruitGarnishUnlock", Shuffle(value));
		}

	}
	  public static int BubbleTeaBlackberryAndBlueberryUnlock
	{
		get{

			return GetSecureInt("BubbleTeaBlackberryAndBlueberryUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaBlackberryAndBlueberryUnlock", Shuffle(value));
		}

	}
	  public static int BubbleTeaStrawberryAndRaspberryUnlock
	{
		get{

			return GetSecureInt("BubbleTeaStrawberryAndRaspberryUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaStrawberryAndRaspberryUnlock", Shuffle(value));
		}

	}
	  public static int BubbleTeaBalloonUnlock
	{
		get{

			return GetSecureInt("BubbleTeaBalloonUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaBalloonUnlock", Shuffle(value));
		}

	}
	 public static int BubbleTeaCupsUnlock
	{
		get{

			return GetSecureInt("BubbleTeaCupsUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaCupsUnlock", Shuffle(value));
		}

	}
	 public static int BubbleTeaLollipopUnlock
	{
		get{

			return GetSecureInt("BubbleTeaLollipopUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaLollipopUnlock", Shuffle(value));
		}

	}
	 public static int BubbleTeaPretzelUnlock
	{
		get{

			return GetSecureInt("BubbleTeaPretzelUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaPretzelUnlock", Shuffle(value));
		}

	}
	 public static int BubbleTeaPopcornUnlock
	{
		get{

			return GetSecureInt("BubbleTeaPopcornUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaPopcornUnlock", Shuffle(value));
		}

	}
	 public static int BubbleTeaFortuneCookiesUnlock
	{
		get{

			return GetSecureInt("BubbleTeaFortuneCookiesUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("BubbleTeaFortuneCookiesUnlock", Shuffle(value));
		}

	}
	/// <summary>
	/// This is the only property in the document that reads through GetSecureInt2 instead of
	/// GetSecureInt, with a default of 8. Its setter uses the same Shuffle call as the others, so
	/// any change to GetSecureInt2 affects this value alone.
	/// </summary>
	public static int BubbleTeaFortuneCookiesCount
	{
		get
		{
			return GetSecureInt2( "BubbleTeaFortuneCookiesCount", 8);
		}
		set
		{
			PlayerPrefs.SetInt ("BubbleTeaFortuneCookiesCount", Shuffle(value));
		}
	}


	/// <summary>
	/// The Bubble Tea auto-cooker state is stored as four independent bool keys, mirroring the Ice
	/// Cream and Alpine groups. They share no storage with those groups.
	/// </summary>
	public static bool isAutoCookerPurchasedTimerEndBubbleTea
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerPurchasedTimerEndBubbleTea", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerPurchasedTimerEndBubbleTea", value);
		}
	}

	public static bool isAutoCookerEnabledForBubbleTea
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerEnabledForBubbleTea", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerEnabledForBubbleTea", value);
		}
	}

	public static bool isAutoCookerUnlockedForBubbleTea
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerUnlockedForBubbleTea", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerUnlockedForBubbleTea", value);
		}
	}

	public static bool isAutoCookerPurchasedForBubbleTea
	{
		get
		{
			return PlayerPrefsX.GetBool("isAutoCookerPurchasedForBubbleTea", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerPurchasedForBubbleTea", value);
		}
	}


	/// <summary>
	/// A Bubble Tea served total, stored shuffled with default 0. It is independent of
	/// NoOfBubbleTeaFortuneCookiesServed, so incrementing one leaves the other unchanged.
	/// </summary>
	public static int NoOfBubbleTeaServed
	{
		get
		{
			return GetSecureInt ("NoOfBubbleTeaServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfBubbleTeaServed", Shuffle(value));
		}
	}

	public static int NoOfBubbleTeaFortuneCookiesServed
	{
		get
		{
			return GetSecureInt ("NoOfBubbleTeaFortuneCookiesServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfBubbleTeaFortuneCookiesServed", Shuffle(value));
		}
	}


	/// <summary>
	/// The stored key is "Islevel_1BubbleteaOnboardingDone", which has no underscore after the 1,
	/// so it differs from the property name. Saved data lives under the key string, so keep that
	/// literal unchanged when renaming the property.
	/// </summary>
	public static bool Islevel_1_BubbleteaOnboardingDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("Islevel_1BubbleteaOnboardingDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("Islevel_1BubbleteaOnboardingDone", value);
		}
	}

	/// <summary>
	/// Unlike the level 1 flag above, this key matches the property name exactly.
	/// </summary>
	public static bool Islevel_18_BubbleteaOnboardingDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("Islevel_18_BubbleteaOnboardingDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("Islevel_18_BubbleteaOnboardingDone", value);
		}
	}


	/// <summary>
	/// A bool onboarding flag, false until first set. It is written immediately and remains true
	/// across sessions until something sets it back to false.
	/// </summary>
	public static bool Islevel_1_FishAndOnboardingDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("Islevel_1_FishAndOnboardingDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("Islevel_1_FishAndOnboardingDone", value);
		}
	}

	/// <summary>
	/// The served counters for cherry tart, cod and crumpet use the shuffled int pattern with
	/// default 0 and are updated independently of one another.
	/// </summary>
	public static int NoOfCherryTartServed
	{
		get
		{
			return GetSecureInt ("NoOfCherryTartServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfCherryTartServed", Shuffle(value));
		}
	}

	public static int NoOfCodServed
	{
		get
		{
			return GetSecureInt ("NoOfCodServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfCodServed", Shuffle(value));
		}
	}

	public static int NoOfCrumpetServed
	{
		get
		{
			return GetSecureInt ("NoOfCrumpetServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfCrumpetServed", Shuffle(value));
		}
	}


	/// <summary>
	/// The Fish and Chips unlock values from here through FishAndChipsCherryTratUnlock follow the
	/// shuffled int pattern with default 0.
	/// </summary>
	public static int FishAndChipsHandCutChipsUnlock
	{
		get{

			return GetSecureInt("FishAndChipsHandCutChipsUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("FishAndChipsHandCutChipsUnlock", Shuffle(value));
		}

	}
	public static int FishAndChipsMustardUnlock
	{
		get{

			return GetSecureInt("FishAndChipsMustardUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("FishAndChipsMustardUnlock", Shuffle(value));
		}
	}
	public static int FishAndChipsMushyBeansUnlock
	{
		get{

			return GetSecureInt("FishAndChipsMushyBeansUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("FishAndChipsMushyBeansUnlock", Shuffle(value));
		}

	}
	public static int FishAndChipsFoodWarmerUnlock
	{
		get{

			return GetSecureInt("FishAndChipsFoodWarmerUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("FishAndChipsFoodWarmerUnlock", Shuffle(value));
		}

	}
	public static int FishAndChipsCrumpetUnlock
	{
		get{

			return GetSecureInt("FishAndChipsCrumpetUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("FishAndChipsCrumpetUnlock", Shuffle(value));
		}

	}
	/// <summary>
	/// The key is spelled "CherryTrat" in both accessors and in the count property below. Saved
	/// values are found only by that exact literal.
	/// </summary>
	public static int FishAndChipsCherryTratUnlock
	{
		get{

			return GetSecureInt("FishAndChipsCherryTratUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("FishAndChipsCherryTratUnlock", Shuffle(value));
		}

	}

	/// <summary>
	/// Defaults to 8 like CakePopCount and AlpineBlackForestCakeCount. It reads through
	/// GetSecureInt rather than the GetSecureInt2 used by BubbleTeaFortuneCookiesCount.
	/// </summary>
	public static int FishAndChipsCherryTratCount
	{
		get
		{
			return GetSecureInt("FishAndChipsCherryTratCount", 8);
		}
		set
		{
			PlayerPrefs.SetInt ("FishAndChipsCherryTratCount", Shuffle(value));
		}
	}
	#region Imbiss Alpine

	/// <summary>
	/// A raw string with no encoding step, returning string.Empty when the key is absent. This file
	/// does not define its format, so whoever writes it must also parse it.
	/// </summary>
	public static string LevelsPlayedAlpine
	{
		get
		{
			return PlayerPrefs.GetString ("LevelsPlayedAlpine", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString ("LevelsPlayedAlpine", value);
		}
	}

	/// <summary>
	/// Stored under a separate key from LevelsPlayedAlpine. Assigning one string leaves the other
	/// untouched.
	/// </summary>
	public static string TotalLevelsPlayedAlpine
	{
		get
		{
			return PlayerPrefs.GetString ("TotalLevelsPlayedAlpine", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString ("TotalLevelsPlayedAlpine", value);
		}
	}
	/// <summary>
	/// A tutorial-completed flag for the Alpine street, read with a default of false.
	/// TeachRostiDone below works the same way under its own key.
	/// </summary>
	public static bool TeachBratwurstDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("TeachBratwurstDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("TeachBratwurstDone", value);
		}
	
	}
	public static bool TeachRostiDone
	{
		get
		{
			return PlayerPrefsX.GetBool ("TeachRostiDone", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("TeachRostiDone", value);
		}
	
	}

	/// <summary>
	/// A shuffled counter with default 0. The star check that decides when to increment it happens
	/// outside this property.
	/// </summary>
	public static int NoOfLevelsCompleted3StarsAlpine
	{
		get
		{
			return GetSecureInt ("NoOfLevelsCompleted3StarsAlpine", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfLevelsCompleted3StarsAlpine", Shuffle(value));
		}
	}

	/// <summary>
	/// The key keeps the capital S in "PotS" as written. Any other code that reads this key
	/// directly must use the same casing, because PlayerPrefs keys are case-sensitive.
	/// </summary>
	public static int NoOfPotSServed
	{
		get
		{
			return GetSecureInt ("NoOfPotSServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfPotSServed", Shuffle(value));
		}
	}

	/// <summary>
	/// Stores only the resulting count. The 7-second measurement is not made here.
	/// </summary>
	public static int NoOfCustomersServedIn7SecondsAlpine
	{
		get
		{
			return GetSecureInt ("NoOfCustomersServedIn7SecondsAlpine", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfCustomersServedIn7SecondsAlpine", Shuffle(value));
		}
	}

	public static int NoOfBlackForestCakeServed
	{
		get
		{
			return GetSecureInt ("NoOfBlackForestCakeServed", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NoOfBlackForestCakeServed", Shuffle(value));
		}
	}

	/// <summary>
	/// These are the Alpine counterparts of the auto-cooker flags. They are independent bool keys
	/// that default to false.
	/// </summary>
	public static bool isAutoCookerPurchasedTimerEndAlpine
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerPurchasedTimerEndAlpine", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerPurchasedTimerEndAlpine", value);
		}
	}

	public static bool isAutoCookerEnabledForAlpine
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerEnabledForAlpine", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerEnabledForAlpine", value);
		}
	}

	public static bool isAutoCookerUnlockedForAlpine
	{
		get
		{
			return PlayerPrefsX.GetBool ("isAutoCookerUnlockedForAlpine", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerUnlockedForAlpine", value);
		}
	}

	public static bool isAutoCookerPurchasedForAlpine
	{
		get
		{
			return PlayerPrefsX.GetBool("isAutoCookerPurchasedForAlpine", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("isAutoCookerPurchasedForAlpine", value);
		}
	}

	/// <summary>
	/// The Alpine unlock values from here through AlpineCurrySauceUnlock follow the shuffled int
	/// pattern with default 0, each keyed by its property name.
	/// </summary>
	public static int AlpineShorleUnlock
	{
		get{

			return GetSecureInt("AlpineShorleUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineShorleUnlock", Shuffle(value));
		}

	}

	public static int AlpineMustardSauceUnlock
	{
		get{

			return GetSecureInt("AlpineMustardSauceUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineMustardSauceUnlock", Shuffle(value));
		}

	}
	public static int AlpineSauerkrautUnlock
	{
		get{

			return GetSecureInt("AlpineSauerkrautUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineSauerkrautUnlock", Shuffle(value));
		}

	}

	public static int AlpineRostiUnlock
	{
		get{

			return GetSecureInt("AlpineRostiUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineRostiUnlock", Shuffle(value));
		}

	}
	public static int AlpineCheeseUnlock
	{
		get{

			return GetSecureInt("AlpineCheeseUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineCheeseUnlock", Shuffle(value));
		}

	}
	public static int AlpineFondueUnlock
	{
		get{

			return GetSecureInt("AlpineFondueUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineFondueUnlock", Shuffle(value));
		}

	}

	public static int AlpineCurrySauceUnlock
	{
		get{

			return GetSecureInt("AlpineCurrySauceUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineCurrySauceUnlock", Shuffle(value));
		}

	}
	/// <summary>
	/// This one ends in "Unlocked" rather than "Unlock", in both the property and the key. Code
	/// that builds keys from a common suffix would miss it.
	/// </summary>
	public static int AlpineBlackForestCakeUnlocked
	{
		get{

			return GetSecureInt("AlpineBlackForestCakeUnlocked",0);
		}
		set{

			PlayerPrefs.SetInt ("AlpineBlackForestCakeUnlocked", Shuffle(value));
		}
	}

	/// <summary>
	/// The Alpine cake count defaults to 8 through GetSecureInt, matching the other per-street
	/// special item counts.
	/// </summary>
	public static int AlpineBlackForestCakeCount
	{
		get
		{
			return GetSecureInt ("AlpineBlackForestCakeCount", 8);
		}
		set
		{
			PlayerPrefs.SetInt ("AlpineBlackForestCakeCount", Shuffle(value));
		}
	}


	#endregion
	#region Offers
	/// <summary>
	/// These three "offer over" flags are separate bool keys that default to false. Once set to
	/// true they persist until set back to false or until the prefs are cleared.
	/// </summary>
	public static bool IsThanksGivingOfferOver
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferOver", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferOver", value);

		}
	}

	public static bool IsChineseEventOfferOver
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferOver", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferOver", value);

		}
	}

	public static bool IsCyberMondayOfferOver
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsCyberMondayOfferOver", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsCyberMondayOfferOver", value);

		}
	}

	/// <summary>
	/// Each auto-show milestone (once, after 24, after 48 and after 72 hours) has its own bool key.
	/// Setting one does not set the others, so the caller decides which milestone applies. The
	/// elapsed time is not computed here.
	/// </summary>
	public static bool IsThanksGivingOfferAutoShownOnce
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferAutoShownOnce", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferAutoShownOnce", value);

		}
	}
	public static bool IsThanksGivingOfferAutoShownOnceAfter24Hours
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferAutoShownOnceAfter24Hours", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferAutoShownOnceAfter24Hours", value);

		}
	}
	public static bool IsThanksGivingOfferAutoShownOnceAfter48Hours
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferAutoShownOnceAfter48Hours", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferAutoShownOnceAfter48Hours", value);

		}
	}
	public static bool IsThanksGivingOfferAutoShownOnceAfter72Hours
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferAutoShownOnceAfter72Hours", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferAutoShownOnceAfter72Hours", value);

		}
	}

	/// <summary>
	/// The Chinese event offer uses the same four auto-show milestone keys as the ThanksGiving
	/// offer, under a different prefix.
	/// </summary>
	public static bool IsChineseEventOfferAutoShownOnce
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferAutoShownOnce", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferAutoShownOnce", value);

		}
	}
	public static bool IsChineseEventOfferAutoShownOnceAfter24Hours
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferAutoShownOnceAfter24Hours", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferAutoShownOnceAfter24Hours", value);

		}
	}
	public static bool IsChineseEventOfferAutoShownOnceAfter48Hours
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferAutoShownOnceAfter48Hours", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferAutoShownOnceAfter48Hours", value);

		}
	}
	public static bool IsChineseEventOfferAutoShownOnceAfter72Hours
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferAutoShownOnceAfter72Hours", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferAutoShownOnceAfter72Hours", value);

		}
	}

	/// <summary>
	/// Only the first auto-show is tracked for this offer. It has no 24, 48 or 72 hour variants.
	/// </summary>
	public static bool IsCyberMondayOfferAutoShownOnce
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsCyberMondayOfferAutoShownOnce", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsCyberMondayOfferAutoShownOnce", value);

		}
	}

	/// <summary>
	/// The cooldown flag and ThanksGivingOfferCoolDownStartTime are separate keys. Setting the flag
	/// does not record a time, and clearing it does not erase the stored time.
	/// </summary>
	public static bool IsThanksGivingOfferCooldownPeriodOn
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferCooldownPeriodOn", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferCooldownPeriodOn", value);
		}
	}

	public static bool IsChineseEventOfferCooldownPeriodOn
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferCooldownPeriodOn", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferCooldownPeriodOn", value);
		}
	}

	/// <summary>
	/// Records whether the player converted through this offer. It defaults to false and has a
	/// Chinese event twin directly below.
	/// </summary>
	public static bool IsThanksGivingOfferConvertedPayer
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsThanksGivingOfferConvertedPayer", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsThanksGivingOfferConvertedPayer", value);
		}
	}
	public static bool IsChineseEventOfferConvertedPayer
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsChineseEventOfferConvertedPayer", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsChineseEventOfferConvertedPayer", value);
		}
	}


	/// <summary>
	/// The purchase count is stored shuffled, while the related bool flags below use PlayerPrefsX.
	/// The count and the once-flag are not updated together by these accessors.
	/// </summary>
	public static int NumberOfTimes20DollarIAPPurchased
	{
		get
		{
			return GetSecureInt ("NumberOfTimes20DollarIAPPurchased", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NumberOfTimes20DollarIAPPurchased", Shuffle(value));

		}
	}

	/// <summary>
	/// Stored as a plain string, with string.Empty when unset. Callers that parse it should expect
	/// the empty value before the first cooldown starts.
	/// </summary>
	public static string ThanksGivingOfferCoolDownStartTime
	{
		get
		{
			return PlayerPrefs.GetString ("ThanksGivingOfferCoolDownStartTime", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString ("ThanksGivingOfferCoolDownStartTime", value);

		}
	}

	/// <summary>
	/// Works the same way as the ThanksGiving start time, but under its own key, so the two
	/// cooldowns are tracked independently.
	/// </summary>
	public static string ChineseEventOfferCoolDownStartTime
	{
		get
		{
			return PlayerPrefs.GetString ("ChineseEventOfferCoolDownStartTime", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString ("ChineseEventOfferCoolDownStartTime", value);

		}
	}

	/// <summary>
	/// This ThanksGiving-side flag and the Chinese event one below are separate keys. Each defaults
	/// to false.
	/// </summary>
	public static bool Is20DollarIapPurchasedOnce
	{
		get
		{
			return PlayerPrefsX.GetBool ("Is20DollarIapPurchasedOnce", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("Is20DollarIapPurchasedOnce", value);
		}
	}

	public static bool Is20DollarIapPurchasedOnceChineseEvent
	{
		get
		{
			return PlayerPrefsX.GetBool ("Is20DollarIapPurchasedOnceChineseEvent", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("Is20DollarIapPurchasedOnceChineseEvent", value);
		}
	}

	/// <summary>
	/// Reads through GetSecureInt with a default of 2 rather than 0, so an unset ID comes back as
	/// 2. Like the others, it is written shuffled.
	/// </summary>
	[HideInInspector] public static int  ActiveOfferID{
		get{
			return GetSecureInt ("ActiveOfferID", 2);
		}
		set{
			PlayerPrefs.SetInt ("ActiveOfferID", Shuffle (value));
		}
	}

	#endregion
	#region ChallengesPiority

	/// <summary>
	/// A bool that defaults to false. Once set, it stays set in saved prefs across sessions.
	/// </summary>
	public static bool IsAllChallengeCompleteOnce
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsAllChallengeCompleteOnce", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsAllChallengeCompleteOnce", value);
		}
	}

	#endregion

	/// <summary>
	/// A shuffled counter with default 0. Any cap on how many times the popup is shown has to be
	/// applied by the caller, since this property only stores the number.
	/// </summary>
	public static int NumberOfTimesErrorPopUpShown
	{
		get
		{
			return GetSecureInt ("NumberOfTimesErrorPopUpShown", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("NumberOfTimesErrorPopUpShown", Shuffle(value));
		}
	}

	#region NoTimesPartyBusFunded

	/// <summary>
	/// This property and the party-bus values below use PlayerPrefs.GetInt/SetInt directly, with no
	/// Shuffle step. They must therefore be read back the same way and not through GetSecureInt,
	/// which is paired with shuffled writes.
	/// </summary>
	public static int noOfPartyBusFunded{

		get{ 
			return PlayerPrefs.GetInt ("noOfPartyBusFunded", 0);
		}

		set{
			PlayerPrefs.SetInt ("noOfPartyBusFunded", value);
		}
	}

	#endregion

	#region NoTimesPartyBusRewarded

	/// <summary>
	/// The key is spelled "noOfPartyBusRewared" in both accessors. The saved count is found only
	/// under that exact literal.
	/// </summary>
	public static int noOfPartyBusRewared{

		get{ 
			return PlayerPrefs.GetInt ("noOfPartyBusRewared", 0);
		}

		set{
			PlayerPrefs.SetInt ("noOfPartyBusRewared", value);
		}
	}

	#endregion

	#region lastPartyClaim

		public static string lastPartyClaimTime{
			get { 
				// The key is "lastPartyClaimTim", without the final "e" of the property name. It
				// is stored as a raw string that defaults to string.Empty before any claim.
				return PlayerPrefs.GetString ("lastPartyClaimTim", string.Empty);
			}

			set { 
				PlayerPrefs.SetString ("lastPartyClaimTim", value);
			}
		}
	#endregion

	#region partyunlockedlevel

		/// <summary>
		/// Stored unshuffled like the other party-bus ints, with default 0.
		/// </summary>
		public static int partyBusLevel{
			get { 
			return PlayerPrefs.GetInt ("partyBusLevel", 0);
		}

		set { 
			PlayerPrefs.SetInt ("partyBusLevel", value);
		}
	}

	#endregion

	#region PeriodicOffer_FirstDayAllOnTile_2nd3rd_Days Tapas_Analytics

	/// <summary>
	/// These two analytics flags are independent bool keys that default to false. They persist
	/// across launches, so a true value survives a restart until it is explicitly reset.
	/// </summary>
	public static bool IsPeriodicOfferStartedEventSent
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsPeriodicOfferStartedEventSent", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsPeriodicOfferStartedEventSent", value);
		}
	}

	public static bool IsPeriodicOfferTerminatedEventSent
	{
		get
		{
			return PlayerPrefsX.GetBool ("IsPeriodicOfferTerminatedEventSent", false);
		}
		set
		{
			PlayerPrefsX.SetBool ("IsPeriodicOfferTerminatedEventSent", value);
		}
	}

	#endregion



	#region Tapas
	/// <summary>
	/// Despite the "Is" prefix, the Tapas unlocks from here to the end are shuffled ints, not
	/// bools, with default 0. Callers compare them as numbers.
	/// </summary>
	public static int IsTapasLemonSliceUnlock
	{
		get{

			return GetSecureInt("IsTapasLemonSliceUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasLemonSliceUnlock", Shuffle(value));
		}

	}

	public static int IsTapasPineappleFrescaUnlock
	{
		get{

			return GetSecureInt("IsTapasPineappleFrescaUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasPineappleFrescaUnlock", Shuffle(value));
		}

	}
	public static int IsTapasChorizoUnlock
	{
		get{

			return GetSecureInt("IsTapasChorizoUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasChorizoUnlock", Shuffle(value));
		}

	}
	/// <summary>
	/// The stored key is spelled "Taramind" while the property says "Tamarind". Saved values live
	/// under the key spelling, so that literal must stay as it is in both accessors.
	/// </summary>
	public static int IsTapasTamarindFrescaUnlock
	{
		get{

			return GetSecureInt("IsTapasTaramindFrescaUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasTaramindFrescaUnlock", Shuffle(value));
		}

	}
	public static int IsTapasWatermelonFrescaUnlock
	{
		get{

			return GetSecureInt("IsTapasWatermelonFrescaUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasWatermelonFrescaUnlock", Shuffle(value));
		}

	}
	public static int IsTapasPadronPepperUnlock
	{
		get{

			return GetSecureInt("IsTapasPadronPepperUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasPadronPepperUnlock", Shuffle(value));
		}

	}
	public static int IsTapasChilliAioliUnlock
	{
		get{

			return GetSecureInt("IsTapasChilliAioliUnlock",0);
		}
		set{

			PlayerPrefs.SetInt ("IsTapasChilliAioliUnlock", Shuffle(value));
		}

	}



	#endregion




}
