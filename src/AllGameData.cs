/*
 * Plain serializable records hold a player's saved game state: currencies, experience and level,
 * an array of per-city records, and a long run of onboarding, unlock, auto-cooker, challenge,
 * store and social flags. SaveCity nests arrays of per-kitchen records, and SaveExteriorUpgrades
 * is one of those nested record types. AllGameData is the root that owns the city array. Fields
 * with no initializer start at their type's default: 0, false or null. The per-city challenge and
 * timer arrays at the end are pre-sized to 24 entries with explicit starting values, so a freshly
 * constructed instance already has them filled in.
 */
using System;
using UnityEngine;


/// <summary>
/// Unity's serializer only writes public fields of classes carrying this attribute, and the same
/// holds for every nested element type listed in the arrays below.
/// </summary>
[System.Serializable]
public class SaveCity
{
	public string name;
	public bool isUnlocked;
	public int unlockedLevels;
	public bool lastLevelPopUpShowedPerCity;
	public int allStarLevelsCountPerCity;
	/// <summary>
	/// These arrays have no initializer, so they are null on a new SaveCity until a loader or
	/// caller assigns them.
	/// </summary>
	public SaveKitchenIngredients[] ingredients;
	public SaveKitchenProducts[] products;
	public SaveKitchenAppliances[] appliances;
	public SaveExteriorUpgrades[] exteriorUpgrades;
	public SaveCityMissions[] cityMissions;
}
/// <summary>
/// Holds one exterior upgrade's unlock flag and current level as a nested element of
/// SaveCity.exteriorUpgrades.
/// </summary>
[System.Serializable]
public class SaveExteriorUpgrades
{
	public string name;
	public bool isUnlocked;
	public int level;
}
/// <summary>
/// Root save object; everything the game persists here hangs off this single instance.
/// </summary>
[System.Serializable]
public class AllGameData
{
	public int coins;
	public int gems;
	public int playerExperience;
	public int playerExperienceTarget;
	public int playerLevel;
	/// <summary>
	/// Unlike the challenge arrays further down, city and starsInEachLevel have no initializer and
	/// stay null on a fresh instance.
	/// </summary>
	public SaveCity[] city;
	public int[] starsInEachLevel;
	public bool isPastaOnboardingDone;
	public bool isWhitePastaOnBoardingDone;
	public bool isCoffeeOnBoardingDone;
	public bool isGarlicBreadOnBoardingDone;
	public bool isLevelUpOnBoardingDone;
	public bool isBurnedPastaOnBoardingDone;
	public bool isBasilUnlockedOnBoardingDone;
	public bool isCheeseUnlockedOnBoardingDone;
	public bool isOlivesUnlockedOnBoardingDone;
	public bool isLemonTeaOnBoardingDone;
	public bool isCheeseCakeOnBoardingDone;
	public bool isRanOutOfCheeseOnBoardingDone;
	public bool isRanOutOfBruschettaOnBoardingDone;
	public bool isPeachTeaOnBoardingDone;
	public bool isBruschettaOnBoardingDone;
	public bool isCollectAllCoinsOnBoardingDone;
	public bool isAutoCookerUnlockedForPasta;
	public bool isAutoCookerUnlockedForLorrara;
	public bool isAutoCookerEnabledForPasta;
	public bool isAutoCookerEnabledForLorrara;
	public bool isAutoCookerPurchased;
	public bool isAutoCookerPurchasedForLorrara;
	public bool isPizzaFirstOrderOnBoardingDone;
	public bool isPizzaBakeWithOliveOnBoardingDone;
	public bool pizzaFirstOrder;
	public bool pizzaUnlockCheese;
	public bool isBakerFirstOrderOnBoardingDone;
	public bool isBakerGlazeButterCakeOnBoardingDone;
	public bool IsMeringueForGarnishingOnBoardingDone;
	public bool IsGlazeUnlockingOnBoardingDone;
	public bool isWelcomingOnBoardingDone;
	public bool isLetsStartCookingOnBoardingDone;
	public bool isUpgradeScreenOnBoardingDone;
	public bool isMissionOnBoardingDone;
	public bool isAchievementOnBoardingDone;
	public bool isExteriorUpgradeOnBoardingDone;
	public bool isStatEarningInfoOnBoardingDone;
	public bool isStatUpgradeInfoOnBoardingDone;
	public bool isCruiseRoyaleOnBoardingDone;
	public bool showOnBoardingForMissions;

	//new unlockables Pasta
	public int WhiteSaucePastaUnlocked;
	public int Ingredient2Unlocked;
	public int Ingredient3Unlocked;
	public int TomatoUnlocked;
	public int SideBeverage1Unlocked;
	public int SideBeverage2Unlocked;
	public int IsSpecialItem_1_Unlocked;
	public int IsSpecialItem_2_Unlocked;

	public bool isAppetizerUnlocked;
	public bool isBasilUnlocked;
	public bool isFoodWarmerUnlocked;

	//new unlockables Pizza
	public int PizzaOliveUnlocked;
	public int PizzaJalapenoUnlocked;
	public int PizzaPepperoniUnlocked;
	public bool isChickenWingsUnlockedPizzaStreet;
	public int PizzaBaseTriangleUnlocked;
	public int PizzaBaseSquareUnlocked;

	//new unlockables BBQ
	public int ChocolateTruffleUnlocked;
	public int ChickenSteakUnlocked;
	public int ChimichangaUnlocked;
	public int RiceUnlocked;
	public int CornUnlocked;
	public int ChurrosUnlocked;
	public int BBQKeyLimePieUnlock;

	//new unlockables Bakery
	public int BakeryRoundCakeBaseUnlocked;
	public int BakeryGlazeUnlocked;
	public int BakeryStrawberryUnlocked;
	public int BakeryPineappleUnlocked;
	public int BakeryCherryUnlocked;
	public int BakeryKiwiUnlocked;
	/// <summary>
	/// The unlock state is a bool while the matching serve count on the next line is an int tally
	/// starting at 0.
	/// </summary>
	public bool isBakeryWaffleUnlocked;	
	public int totalNoOfWaffleServed;
	public int DonutUnlocked;

	//Asian Street
	public int dumplingUnlocked;
	public int fishUnlocked;
	public int steakUnlocked;
	public int noodlesUnlocked;
	public int asianPuddingUnlocked;
	public bool isAutoCookerUnlockedForAsian;
	public bool isAutoCookerEnabledForAsian;
	public bool isAutoCookerPurchasedForAsian;

	//Side kitchen
	public bool isMashPotatoOnBoardingDone;
	public bool isGrilledCornOnBoardingDone;
	public bool isMacNCheeseOnBoardingDone;
	public bool isCornDogOnBoardingDone;

	//new unlockables Breakfast
	public int BreakfastDanishPastryUnlock;
	public int PancakeUnlocked;
	public int BaconUnlocked;
	public int SausageUnlocked;
	public int BakedBeanUnlocked;
	public bool isAutoCookerEnabledForBreakfast;
	public bool isAutoCookerPurchasedForBreakFast;
	public bool isAutoCookerUnlockedForBreakFast;
	public int CupCakeUnlocked;

	//waffle Street
	public bool isLevel_1_OnboardingInWaffleStreetDone;
	public bool isLevel_5_OnboardingInWaffleStreetDone;
	public bool isLevel_15_OnboardingInWaffleStreetDone;
	public bool isLevel_25_OnboardingInWaffleStreetDone;
	public int VanilaMilkShakeUnlock;
	public int ChocolateMilkShakeUnlock;

	//Ice Cream Street
	public int StrawberryUnlock;
	public int BlackberryUnlock;
	public int IceCreanUnlock;
	public int WaffleDomePlateUnlocked;
	public int WaffleMapleSyrupUnlock;
	public int WaffleStrawberrySyrupUnlock;
	public int WaffleBlueBerrySyrupUnlock;
	public int CakePopUnlocked;
	public int SpearmintSmoothieUnlock;
	public int ToffeePopcornUnlock;
	public int CaramalIcecreamUnlock;
	public int WaferCigarUnlock;
	public int RoseSmoothieUnlock;
	public int MatchaIcecreamUnlock;
	public int ChocolateCandyUnlock;
	public int CrystalizedFlowerUnlock;
	public int ForestBerrySmoothieUnlock;
	public bool isAutoCookerEnabledForIceCream;
	public bool isAutoCookerPurchasedForIceCream;
	public bool isAutoCookerUnlockedForIceCream;
	public bool IsLevel1_IceCreamStreetOnboardinDone;
	public bool IsIceCreamStreetFridgeOnboardingDone;

	public bool isAutoCookerEnabledForBubbleTea;
	public bool isAutoCookerPurchasedForBubbleTea;
	public bool isAutoCookerUnlockedForBubbleTea;

	//Bubble Tea Street
	public int FortuneCookiesUnlocked;
	public bool Islevel_1_BubbleteaOnboardingDone;
	public bool Islevel_18_BubbleteaOnboardingDone;
	public bool BubbleteaunlockonboardingDone;
	public bool Islevel_1_FishAndOnboardingDone;

	//Alpine Street
	public int cherryTartUnlocked;
	public bool isAutoCookerEnabledForAlpine;
	public bool isAutoCookerPurchasedForAlpine;
	public bool isAutoCookerUnlockedForAlpine;

	//Bavarian Street
	public int blackForestCakeUnlocked;
	public bool isAutoCookerEnabledForTapas;
	public bool isAutoCookerPurchasedForTapas;
	public bool isAutoCookerUnlockedForTapas;

	//South Beach Street
	public int isTresLechesCakeUnlocked;

	//Game Galaxy Street
	public bool isAutoCookerEnabledForSpaceStreet;
	public bool isAutoCookerPurchasedForSpaceStreet;
	public bool isAutoCookerUnlockedForSpaceStreet;
	/// <summary>
	/// Despite the "is" prefix, this and isTresLechesCakeUnlocked are ints, so they default to 0
	/// like the other int unlock fields.
	/// </summary>
	public int isTessaractChurrosUnlocked;

	public bool IsCityUnlockOnboardingDone;

	public int roundRobinIndexForChallenge;
	public int challengeCountForAnalytics;
	public int challangeElapsedTime;
	public int CookiesUnlocked;
	/// <summary>
	/// The challenge start date is kept as three separate ints for day, month and year, with the
	/// time of day held apart as a string on challangeStartTime.
	/// </summary>
	public int challangeStartDate;
	public int challangeStartMonth;
	public int challangeStartYear;
	public string challangeStartTime;
	public bool challengeFirstTime;

	public bool isPitchingSystemVariableSet;
	public bool canShowPitchingSystem;

	public bool IsStarterPackShown;
	public bool IsPurchasedHigherThanStarterPack;
	/// <summary>
	/// This defaults to 0 on a new instance, the same value any stored ID of 0 would have.
	/// </summary>
	public int PurchasedIAP_ID;
	public bool IsPurchasedStarterPack;
	public string CityIDStr;
	public bool IsStarterPackTimerEnded;
	public bool IsStarterPackTimerStarted;
	public bool isGoogleplayLoggedinOnce;
	public bool isFBLoggedinOnce;
	public bool isFBLikedOnce;
	public bool isTwitterFollowed;
	public bool twitterFollowedPopShown;
	public bool isAutoOvenEnabledForBBQ;
	public bool isAutoOvenPurchasedForBBQ;
	public bool isAutoOvenUnlockedForBBQ;

	public bool isRewardGivenForDataLoss;

	public int offerBuyCounterDuringChineseEvent;


	/// <summary>
	/// With no initializer, playerType holds its type's default value until it is assigned.
	/// </summary>
	public TypeOfPayer playerType;
	public int noOfPurchasesDone;

	/// <summary>
	/// Holds 24 entries of 15 each; the other per-city challenge arrays below also have length 24,
	/// so one index addresses the same slot in all of them.
	/// </summary>
	public int[] totalChallengeLevelsPerCity = new int[]{15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15};									
	/// <summary>
	/// A plain new bool[24] fills every entry with false, so no challenge starts enabled, unlocked,
	/// completed, claimed or timed out.
	/// </summary>
	public bool[] isChallengeEnabled = new bool[24];
	public bool[] isChallangeUnlocked = new bool[24];
	public bool[] isChallangeCompleted = new bool[24];
	public bool[] isChallangeRewardClaimed = new bool[24];
	/// <summary>
	/// Each of the 24 slots starts at level 1 rather than 0, so a fresh save already counts the
	/// first challenge level as unlocked.
	/// </summary>
	public int[] latestChallangeLevelUnlocked = new int[]{ 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1};
	public bool[] isChallangedtimerEnd = new bool[24];
	/// <summary>
	/// The values are spelled out as string.Empty because a bare new string[24] would leave every
	/// entry null.
	/// </summary>
	public string[] challangeTimer = new string[24]{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};
	/// <summary>
	/// The size is 24 × 15 = 360 ints, one for each of the 15 levels in each of the 24 slots
	/// counted in totalChallengeLevelsPerCity, and all start at 0.
	/// </summary>
	public int[] starsAchievedPerChallangeLevel = new int[24 * 15];

	/// <summary>
	/// Creating the array makes 59 slots, but each holds only its element type's default until
	/// something assigns it.
	/// </summary>
	public SaveCityAchievements[] saveCityAchievements = new SaveCityAchievements[59];

	/// <summary>
	/// Like challangeTimer, these 24 entries are set to string.Empty so that none of them starts as
	/// null.
	/// </summary>
	public string[] dailyBonusTimer = new string[24]{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};

}
