using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The state part of Global: plain static fields that the game keeps in memory while it runs. The
/// PlayerPrefs-backed properties and the Load/Save helpers that persist some of these are in
/// Global.cs, Global.2.cs and Global.3.cs.
/// </summary>
public partial class Global
{
    // Entries per city-indexed array. The save data (AllGameData) keeps 24 entries side by side for
    // every per-city array and CareerState names 24 city cards; cities 0 to totalCitiesImplemented
    // are the playable ones.
    const int citySlots = 24;

    // Levels per city: LoadCityDetails keeps 40 attempt slots per city and CareerState 40 level
    // buckets; levels of one city follow each other in starsAchievedPerLevel.
    const int levelsPerCity = 40;

    // Challenge levels per city, as in AllGameData (24 * 15 challenge stars).
    const int challengeLevelsPerCity = 15;

    #region Cities, levels and stars (one entry per city slot unless noted)

    public static int cityID = 0;
    // Highest playable city id: scenes City1..City17 are cities 0..16, CitySelectionState opens
    // city 16 only when this is at least 16, and UpgradeMenuState.4 localizes ids 0..16 with it at 16.
    public static int totalCitiesImplemented = 16;
    // Language the texts are shown in; only "Arabic" changes how the code lays text out.
    public static string oldLanguageSelected = "English";
    public static int levelNumber;
    // City 0 is always unlocked; the first two cities ship downloaded and the rest are downloadable
    // (the same defaults LoadCityDetails applies).
    public static bool[] citiesUnlocked = Enumerable.Range(0, citySlots).Select(i => i == 0).ToArray();
    public static bool[] citiesDownloadable = Enumerable.Range(0, citySlots).Select(i => i >= 2).ToArray();
    public static bool[] citiesDownloaded = Enumerable.Range(0, citySlots).Select(i => i < 2).ToArray();
    public static int[] bundleVersion = new int[citySlots];
    // Player level at which each city opens. SwrveManager sets 36 for city 15 and 38 for city 16 when
    // they are switched on (2000 keeps them shut); the other levels are not in the code, so every city
    // after the first opens two levels after the one before, on the same line (2 * city + 6).
    public static int[] unlockCityExperienceLevel = Enumerable.Range(0, citySlots).Select(i => i == 0 ? 0 : 2 * i + 6).ToArray();
    // The unlock prices are not in the code: plain ascending placeholders for the design data.
    public static int[] unlockCityCoinsRequired = Enumerable.Range(0, citySlots).Select(i => 1000 * i).ToArray();
    public static int[] unlockCityGemsRequired = Enumerable.Range(0, citySlots).Select(i => 10 * i).ToArray();
    // "casino will be active after 11" (SwrveManager).
    public static int unlockCasinoExperienceLevel = 11;
    public static int[] totalLevelsPerCity = Enumerable.Repeat(levelsPerCity, citySlots).ToArray();
    // Levels count from 1, so every city starts with level 1 open (as LoadCityDetails and the reset do).
    public static int[] latestLevelUnlocked = Enumerable.Repeat(1, citySlots).ToArray();
    public static int[] currentLevelNo = new int[citySlots];
    public static int[] nextLevelNo = new int[citySlots];
    public static int[] starsAchievedPerLevel = new int[citySlots * levelsPerCity];
    public static int[] allStarLevelsCountPerCity = new int[citySlots];
    // Filled per city by LoadCityDetails.
    public static Dictionary<int, List<string>> levelAllStars = new Dictionary<int, List<string>>();
    public static Dictionary<int, int[]> levelAttemptCountPerCity = new Dictionary<int, int[]>();
    public static bool[] lastLevelPopUpShowedPerCity = new bool[citySlots];
    public static bool[] lastLevelPopUpShowedPerCityWithAll3StarComplete = new bool[citySlots];
    public static bool[] isCityDataLoadedFromCloud = new bool[citySlots];
    // Sized by whoever fills it; Load/SaveCloudSaveList walk it as it is.
    public static List<int> listOfKeysToBePushedtoCloud = new List<int>();
    public static bool[] Lfirebase_Unlocked = new bool[citySlots];
    public static bool[] Lfirebase_Enabled = new bool[citySlots];
    public static bool[] Lfirebase_Completed = new bool[citySlots];
    public static int seasonalEventCurrentLevelNo;
    public static int seasonalEventNextLevelNo;
    // Nothing in the code gives the size of these two; Load/Save walk them by their own length.
    public static bool[] seg_container = new bool[0];
    public static int[] starsAchievedPerSeasonalEvent = new int[0];
    public static string characterFrontLayer = string.Empty;
    // One sorting layer per customer model (indexed by customerNumber, set in the inspector); the
    // layer names are not in the code.
    public static string[] defaultCharacterLayer = new string[0];
    // Seconds a cooked dish waits before it burns; 10 is the value PizzaOven's comment works through.
    public static int dishBurnTime = 10;
    public static float gameStartTime;
    public static bool isCheatEnabled;
    public static bool isGamePlayState;
    public static bool isTablet;
    public static int latestCityUnlocked;
    public static bool loadExteriorUpgradeScreen;
    public static bool loadInteriorUpgradeScreen;
    public static bool loadLevelSelectionScreen;
    public static float loadTime;
    public static int noOfAssetBundleNeedsToBeUpdated;
    public static string previousSceneName = string.Empty;
    // Units per second a dropped item slides back; 10 is the speed KitchenManager.8 works through.
    public static float traverseBackSpeed = 10f;

    #endregion

    #region Challenge mode and daily bonus

    public static int[] challangeCurrentLevelNo = new int[citySlots];
    public static int challangeElapsedTime;
    public static int[] challangeNextLevelNo = new int[citySlots];
    public static int challangeStartDate;
    public static int challangeStartMonth;
    public static string challangeStartTime = string.Empty;
    public static int challangeStartYear;
    public static string[] challangeTimer = Enumerable.Repeat(string.Empty, citySlots).ToArray();
    public static int[] challengeCoinRewarded = new int[citySlots];
    public static int challengeCountForAnalytics;
    public static int[] challengeGemRewarded = new int[citySlots];
    // -1: no city has a challenge switched on.
    public static int cityIDForEnableChallenge = -1;
    public static int[] dailyBonusAmount = new int[citySlots];
    public static string[] dailyBonusTimer = Enumerable.Repeat(string.Empty, citySlots).ToArray();
    public static bool isCarnivalChallengeOn;
    public static bool[] isChallangeCompleted = new bool[citySlots];
    public static bool[] isChallangedtimerEnd = new bool[citySlots];
    public static bool[] isChallangeRewardClaimed = new bool[citySlots];
    public static bool[] isChallangeUnlocked = new bool[citySlots];
    public static bool[] isChallengeEnabled = new bool[citySlots];
    public static bool[] isChallengeShownForNewCity = new bool[citySlots];
    public static int[] latestChallangeLevelUnlocked = Enumerable.Repeat(1, citySlots).ToArray();
    public static string[] notificationDateForChallenge = Enumerable.Repeat(string.Empty, citySlots).ToArray();
    // -1 marks an empty slot, as LoadChallengeCityDetails reads it.
    public static int[] randomCitiesChallengeArray = Enumerable.Repeat(-1, citySlots).ToArray();
    public static int[] starsAchievedPerChallangeLevel = new int[citySlots * challengeLevelsPerCity];
    // 15 challenge levels per city, as in AllGameData.
    public static int[] totalChallengeLevelsPerCity = Enumerable.Repeat(challengeLevelsPerCity, citySlots).ToArray();
    public static int[] totalCoinsEarnedPerChallengeLocation = new int[citySlots];
    public static int[] totalGemsEarnedPerChallengeLocation = new int[citySlots];

    #endregion

    #region Notification ids

    public static int chineseNotificationStartID = 60;
    // Ids the notification code starts from or names in its region titles (ID 120 to 124).
    public static int christmasNotificationStartID = 39;
    public static int converterNotifationID;
    public static int cyberMondayAnnouncementNotificationID1;
    public static int cyberMondayAnnouncementNotificationID2;
    public static int dailyRewardNotificationID = 122;
    public static int incompleteOnboardingNotificationID1;
    public static int incompleteOnboardingNotificationID2 = 121;
    public static int limitedEventNotificationID1 = 123;
    public static int limitedEventNotificationID2 = 124;
    public static int limitedEventNotificationID3;
    public static int limitedEventNotificationID4;
    public static int limitedEventNotificationID5;
    public static int limitedEventNotificationID6;
    // One id per entry of the matching NotificationManager array (set in the inspector).
    public static int[] nudgeGemsIDs = new int[0];
    public static int[] nudgeLevelIDs = new int[0];
    public static int[] nudgeLocationIDs = new int[0];
    public static int[] nudgeOnboardingIDs = new int[0];
    public static int thanksGivingAnnouncementNotificationID1;
    public static int thanksGivingAnnouncementNotificationID2;
    public static int thanksGivingAnnouncementNotificationID3;
    public static int thanksGivingReminderNotificationID1;
    public static int thanksGivingReminderNotificationID2;
    public static int thanksGivingReminderNotificationID3;
    public static int thanksGivingReminderNotificationID4;
    public static int thanksGivingReminderNotificationID5;
    public static int upgradeDoneNotificationID = 120;
    public static int upgradeDoneNotificationID1;
    public static int upgradeNotificationTime;

    #endregion

    #region Analytics parameters, purchases and session data

    public static string cancellationMessage = string.Empty;
    public static string ctaSource = string.Empty;
    public static string currencySunkNameForSwrve = string.Empty;
    public static string CurrentOfferID = string.Empty;
    public static int dailyQuestID;
    public static string dailyQuestName = string.Empty;
    public static string dailyQuestSubTitle = string.Empty;
    public static string dailyQuestVariant = string.Empty;
    public static float delayInDelivery;
    public static string dismissType = string.Empty;
    public static int FBFriendsCount;
    public static string flurryID = string.Empty;
    public static string gcSourced = string.Empty;
    public static double gcSourcedDouble;
    public static string gcSunk = string.Empty;
    public static double gcSunkDouble;
    public static string IAPCurrencyCode = string.Empty;
    public static string IAPPrice = string.Empty;
    public static string invokedFromState = string.Empty;
    public static bool isEarnedFromStoreFreeSection;
    public static bool isPitchingSystemVariableSet;
    public static bool isPlayerLevelUp;
    public static bool isRewardGivenForDataLoss;
    public static int itemCurrentUpgradeLevel;
    public static string itemServed = string.Empty;
    public static string LastPartyStartTime = string.Empty;
    public static int levelPlayedSincePlayerLevelUp;
    public static float loadDelay;
    public static bool m_bIsRefreshFromSettings;
    public static string missionAchievementID = string.Empty;
    public static int missionID;
    public static string missionName = string.Empty;
    public static int monetizedGCCollection;
    public static int monetizedPCCollection;
    public static string NetworkType = string.Empty;
    public static string newScreenTab = string.Empty;
    public static string nextAction = string.Empty;
    public static int noOfFriendsInvited;
    public static int noOfInvitesUsed;
    public static int noOfPurchasesDone;
    public static string notificationType = string.Empty;
    public static string offerID = string.Empty;
    public static string offerNameForSpecialOffer = string.Empty;
    // Param8/9/10 read the first three ordered items.
    public static string[] orderedItems = new string[] { string.Empty, string.Empty, string.Empty };
    public static string orderedItemsList = string.Empty;
    public static string pcSourced = string.Empty;
    public static double pcSourcedDouble;
    public static string pcSunk = string.Empty;
    public static double pcSunkDouble;
    public static string persistentStarterPackData = string.Empty;
    public static string pitchID = string.Empty;
    public static string pitchResult = string.Empty;
    public static int SessionCount;
    public static string sinkType = string.Empty;
    public static string sKUGCValue = string.Empty;
    public static string skuOfProduct = string.Empty;
    public static string sKUPCValue = string.Empty;
    public static string sourceName = string.Empty;
    public static string sourceType = string.Empty;
    public static int statPastaLevel;
    public static int tapCount;
    public static bool tappedInside;
    public static int tipAmount;
    public static int totalCoinsEarnedThroughoutTheGame;
    public static int totalGemsEarnedThroughoutTheGame;
    public static int totalGemsSpent;
    public static int totalItemsOrdered;
    public static int totalItemsServed;
    public static int totalNoOfCustomers;
    public static int totalOffersCompleted;
    public static int TotalOffersRemaining;
    public static int totalPartiesStarted;
    public static int totalSecondsForPlayerLevelUp;
    public static float totalUsdSpentOnIap;
    public static string transitionType = string.Empty;
    public static string upgradeName = string.Empty;
    // Lower and upper bound, read by Param5 and Param6.
    public static string[] UserFBAgeRange = new string[] { string.Empty, string.Empty };
    public static string userFBGender = string.Empty;
    public static string userGPlayID = string.Empty;
    public static int xpSourced;

    #endregion

    #region Auto cookers and auto ovens

    public static bool isAutoCookerEnabledForAsian;
    public static bool isAutoCookerEnabledForLorrara;
    public static bool isAutoCookerEnabledForPasta;
    public static bool isAutoCookerEnabledForSpaceStreet;
    public static bool IsAutoCookerEnabledForTacoStreet;
    public static bool isAutoCookerEnabledForTapas;
    public static bool isAutoCookerPurchased;
    public static bool isAutoCookerPurchasedForAsian;
    public static bool isAutoCookerPurchasedForLorrara;
    public static bool isAutoCookerPurchasedForSpaceStreet;
    public static bool isAutoCookerPurchasedForTaco;
    public static bool isAutoCookerPurchasedForTapas;
    public static bool isAutoCookerUnlockedForAsian;
    public static bool isAutoCookerUnlockedForLorrara;
    public static bool isAutoCookerUnlockedForPasta;
    public static bool isAutoCookerUnlockedForSpaceStreet;
    public static bool isAutoCookerUnlockedForTaco;
    public static bool isAutoCookerUnlockedForTapas;
    public static bool isAutoOvenEnabledForBBQ;
    public static bool isAutoOvenEnabledForRamen;
    public static bool isAutoOvenPurchasedForBBQ;
    public static bool isAutoOvenPurchasedForRamen;
    public static bool isAutoOvenUnlockedForBBQ;
    public static bool isAutoOvenUnlockedForRamenStreet;

    #endregion

    #region Onboarding and FTUE flags

    // Slots 1 to 3 are used.
    public static bool[] ftue_temp_container = new bool[4];
    public static bool isCoffeeOnBoardingDone;
    public static bool isDailyQuestAfterClaimInstructionOnBoardingDone;
    public static bool isDailyQuestClaimOnBoardingDone;
    public static bool isDailyQuestClaimProgressReward;
    public static bool isDailyQuestGeneralOnBoardingDone;
    public static bool isDailyQuestGrandRewardInstruction;
    public static bool isDailyQuestOpenFromOnBoarding;
    public static bool IsDemoLevelCompleted;
    public static bool IsFTUE008_SecondPrompt;
    public static bool IsFTUE009;
    public static bool IsFTUE010;
    public static bool IsFTUE015;
    public static bool IsFTUE019;
    public static bool IsFTUE022;
    public static bool IsFTUE024;
    public static bool IsFTUE026_SecondUpgradeDone;
    public static bool IsFTUE027_WhiteSaucePastaFTUEPrompt;
    public static bool IsFTUE028_WhiteSaucePastaFTUEDone;
    public static bool IsFTUE029_L2_FTUETapOnPizzaBase_Done;
    public static bool IsFTUE030_L2_FTUEPutSomeCheese_Done;
    public static bool IsFTUE031_L2_FTUEPutItInTheOven_DragStart;
    public static bool IsFTUE032_L2_FTUEPutItInTheOven_Done;
    public static bool IsFTUE033_L2_FTUEPizzaBaking_Done;
    public static bool IsFTUE034_L2_FTUEPizzaServeToCustomer_DragStart;
    public static bool IsFTUE035_L2_FTUEPizzaServeToCustomer_Done;
    public static bool IsFTUE036_L2_FTUECollectTip_Done;
    public static bool IsFTUE037_L2_FTUEStartMakingChickenWings_Done;
    public static bool IsFTUE038_L2_FTUETapOnPizzaBase2_Done;
    public static bool IsFTUE039_L2_FTUEPutSomeCheese2_Done;
    public static bool IsFTUE040_L2_FTUEPutItInTheOven2_DragStart;
    public static bool IsFTUE041_L2_FTUEPutItInTheOven2_Done;
    public static bool IsFTUE042_L2_FTUEPizzaBaking2_Done;
    public static bool IsFTUE045_L2_FTUEPizza2DragToEmptySLot_DragStart;
    public static bool IsFTUE046_L2_FTUEPizza2DragToEmptySLot_Done;
    public static bool IsFTUE047_L2_FTUEPizza2ServeToCustomer_DragStart;
    public static bool IsFTUE048_L2_FTUEPizza2ServeToCustomer_Done;
    public static bool IsFTUE049_L2_FTUETapOnPizzaBase3_Done;
    public static bool IsFTUE050_L2_FTUEPutSomeCheese3_Done;
    public static bool IsFTUE051_L2_FTUEAddSomeTomatoSauce_Done;
    public static bool IsFTUE052_L2_FTUEPutItInTheOven3_DragStart;
    public static bool IsFTUE053_L2_FTUEPutItInTheOven3_Done;
    public static bool IsFTUE054_L2_FTUEPizzaBaking3_Done;
    public static bool IsFTUE055_L2_FTUEPizzaServeToCustomer3_Done;
    public static bool IsFTUE056_L2_FTUENonLinearPizzaBurned;
    public static bool IsFTUECustomer01CookedPastaDragSuccessEventRegistered;
    public static bool IsFTUECustomer01SauceDragSuccessEventRegistered;
    public static bool IsFTUECustomer01TipPickupEventRegistered;
    public static bool IsFTUECustomer02CoffeeDragSuccessEventRegistered;
    public static bool IsFTUENonLinear_FTUELevelUp;
    public static bool IsFTUENonLinear_MissionFTUE;
    public static bool IsFTUENonLinear_SauceBurntCompleted;
    public static bool isGarlicBreadOnBoardingDone;
    public static bool IsPartyBusInfoOnBoardingDone;
    public static bool IsPartyBusOnBoardingDone;
    public static bool isPastaOnBoardingDone;
    public static bool isRamenStreetLevel11OnBoardingDone;
    public static bool isRamenStreetLevel1OnBoardingDone;
    public static bool isRamenStreetLevel27OnBoardingDone;
    public static bool isRamenStreetLevel3OnBoardingDone;
    public static bool IsSpaceStreetGamePlayBoardingDone;
    public static bool IsSpaceStreetLevelResultBoardingDone;
    public static bool isTacoStreetLevel14MexicanRiceOnBoardingDone;
    public static bool isTacoStreetLevel1ChipsOnBoardingDone;
    public static bool isTacoStreetLevel1TacoOnBoardingDone;
    public static bool isWhitePastaOnBoardingDone;
    public static bool m_bIsAchievementOnBoarding;
    public static bool pizzaFirstOrder;
    public static bool pizzaUnlockCheese;
    public static bool showOnBoardingForDailyQuest;
    public static bool showOnBoardingForMissions;
    public static bool tacoLevel18OnBoardingDone;
    public static bool tacoLevel7OnBoardingDone;
    public static bool tacoSecondCustomerCame;

    #endregion

    #region Item unlocks and special item stock

    public static int AstroBurritoUnlocked;
    public static int BakeryGlazeUnlocked;
    public static int BakeryRoundCakeBaseUnlocked;
    public static int ChocolateTruffleUnlocked;
    public static int ChurrosUnlocked;
    public static int CornUnlocked;
    public static int DonutUnlocked;
    public static int GrilledSpaceCrabUnlocked;
    public static int IsTapasBechamelSauceUnlock;
    public static int IsTapasCroquetteUnlock;
    public static bool isTapasFoodWormerUnlocked;
    public static int IsTapasTresLechesCakeUnlock;
    public static int SpaceKababUnlocked;
    public static int TacoBowlMakerUnlocked;
    public static int TacoCheeseUnlocked;
    public static int TacoChipsMakerUnlocked;
    public static int TacoEmpanadaOvenUnlocked;
    public static int TacoEmpanadaUnlocked;
    public static int TacoFlanCount = 8;
    public static int TacoFlanUnlocked;
    public static int TacoGuacamoleUnlocked;
    public static int TacoHardShellTacoMakerUnlocked;
    public static int TacoMexicanaRiceMakerUnlocked;
    public static int TacoMexicanRiceUnlocked;
    public static int TacoPlainTortillaUnlocked;
    public static int TacoRefriedBeansUnlocked;
    public static int TacoSalsaUnlocked;
    public static int TacoTableTopPlatesUnlocked;
    public static int TapasTresLechesCakeCount = 8;
    public static int TessaractChurrosCount = 8;
    public static int TessaractChurrosUnlocked;
    // Slots on a special-item stand; stock counts start full at 8 (the GetSecureInt2 default for counts).
    public static int totalCakeSlices = 8;
    public static int totalChocolateTruffle = 8;
    public static int totalDonut = 8;
    public static int totalNumberOfItemsUnlocked;
    public static int WhiteRiceWithChopStickUnlocked;

    #endregion

    #region Remote config and A/B switches

    public static string bucketID = string.Empty;
    public static string experimentID = string.Empty;
    public static int interstitialShowAfterLevelAttemptFirstShow;
    public static int interstitialShowAfterLevelAttemptRepeated;
    public static bool isCasinoEnabled;
    public static bool isCyberMondayEnabledOnServer;
    public static bool isDailyQuestEnabledFromServer;
    public static bool isDailyQuestEnabledFromSwrve;
    public static bool isDemoLevelEnabled;
    public static bool isDiscountAvailableForCity;
    public static bool isFeaturesActiveForPredictedNonPayer;
    public static bool isOfferWallEnabledFromServer;
    public static bool isPartyBusDisabled;
    public static bool isPartyBusLevelUpEnabled;
    public static bool IsPredictedNonPayer;
    public static bool isThanksGivingEnabledOnServer;
    public static bool isTPInitialized;

    #endregion

    #region Level play: customers, tips, dishes and mission trackers

    public static int customersComingOrederInAsianStreat;
    public static int discardDishesIntoDustbinInALevel;
    public static bool is4CoinsPickedInASec;
    public static bool isAlldoomFilled;
    public static bool isBreakfastEggPanEmptyFor6Sec;
    public static bool isCollectMoneyOf4PeopleFromLeftToRight;
    public static bool isCollectMoneyOf4PeopleFromLeftToRightSpaceStreet;
    public static bool isCollectTipFromEveryCustomer;
    public static bool isCollectTipFromEveryCustomerInAlpine;
    public static bool isCollectTipFromEveryCustomerInAsian;
    public static bool isCollectTipFromEveryCustomerInBBQ;
    public static bool isCollectTipFromEveryCustomerInMexican;
    public static bool isCollectTipFromEveryCustomerInRamenStreet;
    public static bool isCollectTipFromEveryCustomerInSpaceStreet;
    public static bool isCollectTipFromEveryCustomerInTacoStreet;
    public static bool isCollectTipFromEveryCustomerInTapas;
    public static bool isCustomerLost;
    public static bool isCustomerWentSad;
    public static bool isdifferentCakeOnTableTop;
    public static bool isdifferentDishesOnTableTop;
    public static bool isdifferentPizzaOnTableTop;
    public static bool isDishBurned;
    public static bool isDishDumpInDustbinWhileEarningZero;
    public static bool isDontLeaveAnyDishOrIngredienBehindAtEndOfLevel;
    public static bool isDontLeaveAnyDishOrIngredienBehindAtEndOfLevelInCity4;
    public static bool isDontLeaveAnyDishOrIngredienBehindAtEndOfLevelInSpaceStreet;
    public static bool isEveryBakeryAppUpgrdToLv1;
    public static bool isFillTheTabletopWithDifferentAsianDishes;
    public static bool isFillTheTabletopWithDifferentDishes;
    public static bool isFillTheTabletopWithDifferentDishesInBreakfastCity;
    public static bool isGrillEmptyFor5Sec;
    public static bool isLevelCompleteUsingOneTableTop;
    public static bool isMainDishMadeInKitchen;
    public static bool isPastasInAllPlates;
    public static bool isSandwichMadewithAllIngredients;
    public static bool isTapped;
    public static int MakeEverySingleDish;
    public static int noOfAstroBurritoServedIn6Seconds;
    public static int noOfBBQCornDogsServe3In6Seconds;
    public static int noOfBBQMac_N_CheeseServe3In6Seconds;
    public static int noOfBBQPork_N_ZucchiniServedIn10Seconds;
    public static int noOfBBQRootBeersServe3In6Seconds;
    public static int NoOfBeansAndChipsServed;
    public static int NoOfBowlTacoserved;
    public static int noOfBreakfast2EggsServeIn3Seconds;
    public static int noOfBreakfast2JuiceServeIn2Seconds;
    public static int noOfBreakfast2PancakeServeIn7Seconds;
    public static int noOfBreakfast4SausageServeIn6Seconds;
    public static int noOfBreakfastCoinsCollectFrom5CustomerIn5Seconds;
    public static int noOfBreakfastCustomerServeIn1Seconds;
    public static int noOfCakeServedIn5Seconds;
    public static int noOfCheeseCakeServedInALevel;
    public static int noOfChickenWingsServedIn8Seconds;
    public static int noOfChimichangaServedIn6Seconds;
    public static int noOfChocolateTruffleOrderedInALevel;
    public static int noOfChocolateTruffleServedInALevel;
    public static int NoOfChurrosServed;
    public static int noOfCoffeeServedIn3Seconds;
    public static int noOfCoffeeServedIn5Seconds;
    public static int NoOfCornDishesServed;
    public static int noOfCroquetteServerdWithBechamelSauce;
    public static int NoOfCucumberFrescaServed;
    public static int noOfCustomerServedIn3Seconds;
    public static int NoOfCustomerServedInSpaceStreet;
    public static int noOfCustomerServedWearingGlasses;
    public static int noOfCustomerServerdInTapasIn8Secs;
    public static int noOfCustomersGaveTipInALevel;
    public static int noOfCustomersLostInALevel;
    public static int NoOfCustomersServedIn7SecondsTaco;
    public static int noOfCustomersServedInCurrentLevel;
    public static int NoOfCustomersServedInTexMex;
    public static int noOfCustomerWhoPayedTipInALevel;
    public static int noOfGarlicBreadServedInALevel;
    public static int NoOfGlucomoleAndChipsServed;
    public static int noOfGreenTeaServedIn8Seconds;
    public static int noOfHappyCustomer;
    public static int NoOfHardShellserved;
    public static int noOfHotCholteServedIn5sec;
    public static int noOfKidServedInALevel;
    public static int noOfKidServedInSandwichStreetALevel;
    public static int NoOfKobuchaTeaServed;
    public static int noOfLemonIcedTeaServedIn7Seconds;
    public static int noOfLevelClearedWithoutBurningDishInARow;
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutively;
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ;
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet;
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutivelyTacoStreet;
    public static int noOfLevelsClearedWithoutLosingCustomerTapas;
    public static int NoOfMainDishesServedInSpaceStreet;
    public static int NoOfMainDishesServedInTexMex;
    public static int noOfNeutronZingServedIn7Seconds;
    public static int noOfPastaServedInALevel;
    public static int noOfPizzaServedIn10Seconds;
    public static int noOfPizzaServedIn5Seconds;
    public static int noOfPuddingServedIn2Seconds;
    public static int noOfQuesadillaServedIn10Seconds;
    public static int noOfQuesadillaServedIn4Seconds;
    public static int noOframenGyozaServe3In6Seconds;
    public static int NoOfRamenServed;
    public static int NoOfSalsaAndChipsServed;
    public static int noOfServe3BubbleTeasIn5Seconds;
    public static int noOfSmoothiesServedIn7Seconds;
    public static int NoOfSpaceKababServed;
    public static int noOfStartSteakServedIn10Seconds;
    public static int noOfStartSteakServedIn4Seconds;
    public static int NoOfTessaractChurrosServed;
    public static int noOfTofuServedIn7Seconds;
    public static int noOfWomenServedInALevelBreakFast;
    public static int NumberOfUpgardesDoneThroughoutTheGame;
    public static int sausageKeepOnTableTimeInSec;
    public static int specificQuestLocationIndex;
    public static int tipEarnedInCurrentLevel;
    public static int totalCoinsCollectedByCompletingTask;
    public static int totalNoCustomersLost;
    public static int TotalNoOfCakesServedIn8Sec;
    public static int totalNoOfCheeseCakeServed;
    public static float totalNoOfCheesePastaServed;
    public static int totalNoOfChickenWingsServed;
    public static int totalNoOfChocolateTruffleServed;
    public static int totalNoOfClientsServedIn3SecondsInSandwich;
    public static int totalNoOfCoffeeServed;
    public static int TotalNoOfCoinsCollectedFromRTtoLT;
    public static int totalNoOfCoinsEarnedFromServingCheeseCake;
    public static float totalNoOfCoinsEarnedFromServingPasta;
    public static float totalNoOfCustomersServed;
    public static int totalNoOfDishesBurned;
    public static int totalNoOfDrinksServed;
    public static int totalNoOfDrinksServedInSandwichStreet;
    public static int totalNoOfGarlicBreadServed;
    public static int TotalNoOfGlucamoleServedin5Second;
    public static int totalNoOfPastaServed;
    public static float TotalNoOfPeachIcedTeaServed;
    public static float totalNoOfRedPastaServed;
    public static int TotalNoOfSandWichServedIn3Sec;
    public static float totalNoOfWhitePastaServed;
    public static int totalNumberOfRedPastaSauceBurnt;
    public static int totalTipRecievedInALevel;
    public static int totalTipsEarned;
    public static int totalXPEarned;
    public static int waffleKeepOnTableTimeInSec;

    #endregion
}
