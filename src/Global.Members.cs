/*
 * Keeps the game's shared state as static members of the partial Global class: plain static fields
 * that hold values only in memory for the running process, and properties that go to PlayerPrefs
 * on every get and set, with no copy cached here. Every city-indexed array is sized from citySlots
 * (24), and the star arrays from citySlots times levelsPerCity or challengeLevelsPerCity, so those
 * constants fix the array lengths when the class initializes. Integer progress, unlock and counter
 * properties store what Shuffle returns and read back through GetSecureInt or GetSecureInt2 with a
 * default. Flags go through PlayerPrefsX.GetBool and SetBool with false as the default.
 * totalUsdSpentOnIap keeps no state of its own and passes straight to the Monetization instance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The state part of Global: plain static fields that the game keeps in memory while it runs, and
/// the PlayerPrefs-backed properties of the members whose siblings for another city, item or step
/// are saved properties in Global.cs, Global.StreetPrefs.cs and Global.StreetAndOfferPrefs.cs. Each of those is written in its
/// siblings' form, keyed by its own name. The Load/Save helpers that persist some of the fields
/// are in Global.cs, Global.StreetPrefs.cs and Global.StreetAndOfferPrefs.cs.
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

    /// <summary>
    /// The city the game is on, starting at 0, the only slot citiesUnlocked opens by default. Any
    /// id stored here must lie in 0..23 (citySlots - 1) before it indexes a per-city array below.
    /// C# checks array bounds, so 24 or -1 throws IndexOutOfRangeException rather than reading
    /// another city's entry.
    /// </summary>
    public static int cityID = 0;
    // Highest playable city id: scenes City1..City17 are cities 0..16, CitySelectionState opens
    // city 16 only when this is at least 16, and UpgradeMenuState.4 localizes ids 0..16 with it at 16.
    public static int totalCitiesImplemented = 16;
    // Language the texts are shown in; only "Arabic" changes how the code lays text out.
    public static string oldLanguageSelected = "English";
    /// <summary>
    /// Starts at 0, the int default, which is below 1, the first level number that
    /// latestLevelUnlocked opens. Until it is assigned, it names no playable level.
    /// </summary>
    public static int levelNumber;
    // City 0 is always unlocked; the first two cities ship downloaded and the rest are downloadable
    // (the same defaults LoadCityDetails applies).
    public static bool[] citiesUnlocked = Enumerable.Range(0, citySlots).Select(i => i == 0).ToArray();
    /// <summary>
    /// The test i &gt;= 2 is false for slots 0 and 1 and true for slots 2 through 23, so 22 of the
    /// 24 entries start true. At start, this array is the exact opposite of citiesDownloaded, entry
    /// by entry.
    /// </summary>
    public static bool[] citiesDownloadable = Enumerable.Range(0, citySlots).Select(i => i >= 2).ToArray();
    /// <summary>
    /// i &lt; 2 makes only slots 0 and 1 true. Each of these LINQ initializers runs once, when the
    /// class is first initialized, and ToArray leaves an ordinary bool[] that later code changes in
    /// place. They read only the const citySlots, a compile-time value, so their order relative to
    /// initializers in the other parts of Global does not matter.
    /// </summary>
    public static bool[] citiesDownloaded = Enumerable.Range(0, citySlots).Select(i => i < 2).ToArray();
    /// <summary>
    /// One int per city slot; new int[] starts every entry at 0.
    /// </summary>
    public static int[] bundleVersion = new int[citySlots];
    // Player level at which each city opens. SwrveManager sets 36 for city 15 and 38 for city 16 when
    // they are switched on (2000 keeps them shut); the other levels are not in the code, so every city
    // after the first opens two levels after the one before, on the same line (2 * city + 6).
    public static int[] unlockCityExperienceLevel = Enumerable.Range(0, citySlots).Select(i => i == 0 ? 0 : 2 * i + 6).ToArray();
    // The unlock prices are not in the code: plain ascending placeholders for the design data.
    public static int[] unlockCityCoinsRequired = Enumerable.Range(0, citySlots).Select(i => 1000 * i).ToArray();
    /// <summary>
    /// Gems follow the coin ramp at a tenth of the scale: slot 0 costs 0, slot 3 costs 30 and slot
    /// 23 costs 230, against 0, 3000 and 23000 coins. The experience ramp above gives, for example,
    /// 8 for city 1, 16 for city 5 and 52 for city 23.
    /// </summary>
    public static int[] unlockCityGemsRequired = Enumerable.Range(0, citySlots).Select(i => 10 * i).ToArray();
    // "casino will be active after 11" (SwrveManager).
    public static int unlockCasinoExperienceLevel = 11;
    /// <summary>
    /// Enumerable.Repeat puts the same 40 in each of the 24 slots. A city with a different count
    /// has to be written into this array after initialization. Changing levelsPerCity instead
    /// changes every city and also resizes starsAchievedPerLevel.
    /// </summary>
    public static int[] totalLevelsPerCity = Enumerable.Repeat(levelsPerCity, citySlots).ToArray();
    // Levels count from 1, so every city starts with level 1 open (as LoadCityDetails and the reset do).
    public static int[] latestLevelUnlocked = Enumerable.Repeat(1, citySlots).ToArray();
    /// <summary>
    /// Zero-filled for every city slot. Since levels count from 1, a 0 here is not a level number.
    /// </summary>
    public static int[] currentLevelNo = new int[citySlots];
    /// <summary>
    /// Zero-filled like currentLevelNo, one entry per city slot. Nothing here ties it to
    /// currentLevelNo + 1, so it holds only what is assigned to it.
    /// </summary>
    public static int[] nextLevelNo = new int[citySlots];
    /// <summary>
    /// A flat array of 24 * 40 = 960 entries, all 0 at start, with 40 entries for each city slot.
    /// Its size comes from both constants, so raising levelsPerCity to 45 would make it 1080 long
    /// and shift where each later city's block of entries falls.
    /// </summary>
    public static int[] starsAchievedPerLevel = new int[citySlots * levelsPerCity];
    /// <summary>
    /// A per-city count, 0 at start. It is stored rather than counted from starsAchievedPerLevel,
    /// so it changes only when assigned.
    /// </summary>
    public static int[] allStarLevelsCountPerCity = new int[citySlots];
    // Filled per city by LoadCityDetails.
    public static Dictionary<int, List<string>> levelAllStars = new Dictionary<int, List<string>>();
    /// <summary>
    /// Starts empty and is keyed by city id, as is levelAllStars above. Reading a city through the
    /// indexer before its entry is added throws KeyNotFoundException. Add with a key already
    /// present throws ArgumentException. TryGetValue and the indexer setter avoid both.
    /// </summary>
    public static Dictionary<int, int[]> levelAttemptCountPerCity = new Dictionary<int, int[]>();
    /// <summary>
    /// This and the next two bool arrays start with all 24 slots false, as new bool[] does.
    /// </summary>
    public static bool[] lastLevelPopUpShowedPerCity = new bool[citySlots];
    public static bool[] lastLevelPopUpShowedPerCityWithAll3StarComplete = new bool[citySlots];
    public static bool[] isCityDataLoadedFromCloud = new bool[citySlots];
    // Sized by whoever fills it; Load/SaveCloudSaveList walk it as it is.
    public static List<int> listOfKeysToBePushedtoCloud = new List<int>();
    /// <summary>
    /// These three per-city flag arrays also start all false. They are separate arrays, so setting
    /// one slot in one of them leaves the same slot in the others unchanged.
    /// </summary>
    public static bool[] Lfirebase_Unlocked = new bool[citySlots];
    public static bool[] Lfirebase_Enabled = new bool[citySlots];
    public static bool[] Lfirebase_Completed = new bool[citySlots];
    /// <summary>
    /// One value for the seasonal event as a whole, not one per city. The current and next level
    /// numbers both start at 0.
    /// </summary>
    public static int seasonalEventCurrentLevelNo;
    public static int seasonalEventNextLevelNo;
    // Nothing in the code gives the size of these two; Load/Save walk them by their own length.
    public static bool[] seg_container = new bool[0];
    /// <summary>
    /// With length 0, any index into it throws until a sized array replaces it, while a loop
    /// bounded by Length runs zero times.
    /// </summary>
    public static int[] starsAchievedPerSeasonalEvent = new int[0];
    /// <summary>
    /// Starts as string.Empty, not null, so string calls on it work before it is first assigned.
    /// </summary>
    public static string characterFrontLayer = string.Empty;
    // One sorting layer per customer model, indexed by customerNumber (Customer1..Customer9 of the
    // kitchens); the layer names are not in the code.
    public static string[] defaultCharacterLayer = Enumerable.Repeat(string.Empty, 9).ToArray();
    // Seconds a cooked dish waits before it burns; 10 is the value PizzaOven's comment works through.
    public static int dishBurnTime = 10;
    public static float gameStartTime;
    public static bool isCheatEnabled;
    public static bool isGamePlayState;
    public static bool isTablet;
    /// <summary>
    /// 0 at start, the same id as the one city slot citiesUnlocked opens by default.
    /// </summary>
    public static int latestCityUnlocked;
    /// <summary>
    /// This flag and the next two are independent bools, all false at start. Nothing here stops
    /// more than one of them from being true at once.
    /// </summary>
    public static bool loadExteriorUpgradeScreen;
    public static bool loadInteriorUpgradeScreen;
    public static bool loadLevelSelectionScreen;
    /// <summary>
    /// A float, 0 at start, like gameStartTime and loadDelay. dishBurnTime and the KeepOnTable
    /// times are whole ints instead.
    /// </summary>
    public static float loadTime;
    /// <summary>
    /// A count, 0 at start, held only in memory.
    /// </summary>
    public static int noOfAssetBundleNeedsToBeUpdated;
    /// <summary>
    /// string.Empty until a scene name is stored, so a comparison with any real scene name is false
    /// before then.
    /// </summary>
    public static string previousSceneName = string.Empty;
    // Units per second a dropped item slides back; 10 is the speed KitchenManager.8 works through.
    public static float traverseBackSpeed = 10f;

    #endregion

    #region Challenge mode and daily bonus

    /// <summary>
    /// The current challenge level for each city slot, zero-filled as the main currentLevelNo is.
    /// </summary>
    public static int[] challangeCurrentLevelNo = new int[citySlots];
    /// <summary>
    /// A single int for the whole challenge, not one per city, 0 at start.
    /// </summary>
    public static int challangeElapsedTime;
    public static int[] challangeNextLevelNo = new int[citySlots];
    /// <summary>
    /// The challenge start is kept as separate date, month and year ints plus the time string, not
    /// as one DateTime, so all four need to be written together to describe one moment. At start
    /// they are 0, 0, 0 and empty, which is no valid date.
    /// </summary>
    public static int challangeStartDate;
    public static int challangeStartMonth;
    public static string challangeStartTime = string.Empty;
    public static int challangeStartYear;
    /// <summary>
    /// One string per city slot, each string.Empty, so the array holds no nulls at start.
    /// </summary>
    public static string[] challangeTimer = Enumerable.Repeat(string.Empty, citySlots).ToArray();
    public static int[] challengeCoinRewarded = new int[citySlots];
    /// <summary>
    /// A single count, not one per city, 0 at start.
    /// </summary>
    public static int challengeCountForAnalytics;
    public static int[] challengeGemRewarded = new int[citySlots];
    // -1: no city has a challenge switched on.
    public static int cityIDForEnableChallenge = -1;
    /// <summary>
    /// Per-city amounts, 0 at start. dailyBonusTimer below keeps an empty string per slot alongside
    /// them.
    /// </summary>
    public static int[] dailyBonusAmount = new int[citySlots];
    public static string[] dailyBonusTimer = Enumerable.Repeat(string.Empty, citySlots).ToArray();
    public static bool isCarnivalChallengeOn;
    /// <summary>
    /// This and the following challenge flag arrays each have 24 entries, all false at start. Each
    /// array is set per slot, independently of the others.
    /// </summary>
    public static bool[] isChallangeCompleted = new bool[citySlots];
    public static bool[] isChallangedtimerEnd = new bool[citySlots];
    public static bool[] isChallangeRewardClaimed = new bool[citySlots];
    public static bool[] isChallangeUnlocked = new bool[citySlots];
    public static bool[] isChallengeEnabled = new bool[citySlots];
    public static bool[] isChallengeShownForNewCity = new bool[citySlots];
    /// <summary>
    /// Starts at 1 in each of the 24 slots, as latestLevelUnlocked does for the main levels.
    /// </summary>
    public static int[] latestChallangeLevelUnlocked = Enumerable.Repeat(1, citySlots).ToArray();
    public static string[] notificationDateForChallenge = Enumerable.Repeat(string.Empty, citySlots).ToArray();
    // -1 marks an empty slot, as LoadChallengeCityDetails reads it.
    public static int[] randomCitiesChallengeArray = Enumerable.Repeat(-1, citySlots).ToArray();
    /// <summary>
    /// 24 * 15 = 360 entries, all 0, with 15 consecutive entries per city slot. It follows
    /// challengeLevelsPerCity just as starsAchievedPerLevel follows levelsPerCity.
    /// </summary>
    public static int[] starsAchievedPerChallangeLevel = new int[citySlots * challengeLevelsPerCity];
    // 15 challenge levels per city, as in AllGameData.
    public static int[] totalChallengeLevelsPerCity = Enumerable.Repeat(challengeLevelsPerCity, citySlots).ToArray();
    /// <summary>
    /// Running totals per challenge city slot, 0 at start; this one counts coins and the next one
    /// gems. Nothing here links them to challengeCoinRewarded or challengeGemRewarded.
    /// </summary>
    public static int[] totalCoinsEarnedPerChallengeLocation = new int[citySlots];
    public static int[] totalGemsEarnedPerChallengeLocation = new int[citySlots];

    #endregion

    #region Notification ids

    /// <summary>
    /// Start id 60 lies above christmasNotificationStartID (39) and below the fixed ids 120 to 124.
    /// A run of ids counted up from 60 therefore stays clear of the fixed ones only while it uses
    /// ids 60 to 119, at most 60 ids.
    /// </summary>
    public static int chineseNotificationStartID = 60;
    // Ids the notification code starts from or names in its region titles (ID 120 to 124).
    public static int christmasNotificationStartID = 39;
    /// <summary>
    /// This and every other id declared without a value start at 0, so until they are assigned they
    /// all share the same id.
    /// </summary>
    public static int converterNotifationID;
    public static int cyberMondayAnnouncementNotificationID1;
    public static int cyberMondayAnnouncementNotificationID2;
    /// <summary>
    /// The fixed ids are 120 (upgradeDoneNotificationID), 121
    /// (incompleteOnboardingNotificationID2), 122 (this one), and 123 and 124
    /// (limitedEventNotificationID1 and 2). They are all different, and any new fixed id has to
    /// avoid them and the runs that start at 39 and 60.
    /// </summary>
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
    /// <summary>
    /// Each of these id arrays has length 0 until assigned, so index 0 throws before then.
    /// </summary>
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
    /// <summary>
    /// An int, 0 at start.
    /// </summary>
    public static int upgradeNotificationTime;

    #endregion

    #region Analytics parameters, purchases and session data

    /// <summary>
    /// The string parameters in this group start as string.Empty and the numbers at 0 or false, so
    /// reading one before it is set gives an empty value rather than null.
    /// </summary>
    public static string cancellationMessage = string.Empty;
    public static string ctaSource = string.Empty;
    public static string currencySunkNameForSwrve = string.Empty;
    public static string CurrentOfferID = string.Empty;
    /// <summary>
    /// The quest id is an int, and its name, subtitle and variant are separate strings. Nothing
    /// keeps the four in step, so each has to be assigned for the same quest.
    /// </summary>
    public static int dailyQuestID;
    public static string dailyQuestName = string.Empty;
    public static string dailyQuestSubTitle = string.Empty;
    public static string dailyQuestVariant = string.Empty;
    public static float delayInDelivery;
    public static string dismissType = string.Empty;
    public static int FBFriendsCount;
    public static string flurryID = string.Empty;
    public static string gcSourced = string.Empty;
    /// <summary>
    /// The double twin of the gcSourced string. The two are separate fields, so setting one leaves
    /// the other as it was; the same holds for gcSunk, pcSourced and pcSunk and their doubles.
    /// </summary>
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
    /// <summary>
    /// Two independent counts, both 0 at start. Nothing here keeps noOfInvitesUsed at or below
    /// noOfFriendsInvited.
    /// </summary>
    public static int noOfFriendsInvited;
    public static int noOfInvitesUsed;
    // Saved as the other counters (GetSecureInt), so a payer is still one after a restart.
    public static int noOfPurchasesDone { get { return GetSecureInt("noOfPurchasesDone", 0); } set { PlayerPrefs.SetInt("noOfPurchasesDone", Shuffle(value)); } }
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
    /// <summary>
    /// Held only in memory and 0 on each start; it is not one of the PlayerPrefs-backed properties.
    /// </summary>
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
    /// <summary>
    /// Written like noOfPurchasesDone but read through GetSecureInt2, so the getter differs from
    /// key to key and must be copied with the key when this pattern is reused. The total is an int:
    /// in C#'s default unchecked arithmetic, adding past 2,147,483,647 wraps to a negative number.
    /// </summary>
    public static int totalCoinsEarnedThroughoutTheGame { get { return GetSecureInt2("totalCoinsEarnedThroughoutTheGame", 0); } set { PlayerPrefs.SetInt("totalCoinsEarnedThroughoutTheGame", Shuffle(value)); } }
    /// <summary>
    /// Unlike the coin total on the line before, this gem total is a plain field. This member holds
    /// it only in memory, and it starts at 0 on each launch.
    /// </summary>
    public static int totalGemsEarnedThroughoutTheGame;
    public static int totalGemsSpent;
    public static int totalItemsOrdered;
    public static int totalItemsServed;
    public static int totalNoOfCustomers;
    /// <summary>
    /// Completed and remaining offers are separate ints; nothing here keeps their sum fixed.
    /// </summary>
    public static int totalOffersCompleted;
    public static int TotalOffersRemaining;
    public static int totalPartiesStarted;
    public static int totalSecondsForPlayerLevelUp;
    // Monetization keeps the total in PlayerPrefs and puts the player in its spend segment.
    public static float totalUsdSpentOnIap { get { return Monetization.GetInstance().TotalUsdSpentOnIap; } set { Monetization.GetInstance().TotalUsdSpentOnIap = value; } }
    public static string transitionType = string.Empty;
    public static string upgradeName = string.Empty;
    // Lower and upper bound, read by Param5 and Param6.
    public static string[] UserFBAgeRange = new string[] { string.Empty, string.Empty };
    public static string userFBGender = string.Empty;
    public static string userGPlayID = string.Empty;
    public static int xpSourced;

    #endregion

    #region Auto cookers and auto ovens

    // Saved like isAutoCookerEnabledForBreakfast, isAutoCookerPurchasedForBreakFast and
    // isAutoCookerUnlockedForBreakFast (and the IceCream, BubbleTea, Alpine ones); the auto oven is
    // the auto cooker of the BBQ and Ramen cities (UpgradeMenuState shows it as one).
    public static bool isAutoCookerEnabledForAsian { get { return PlayerPrefsX.GetBool("isAutoCookerEnabledForAsian", false); } set { PlayerPrefsX.SetBool("isAutoCookerEnabledForAsian", value); } }
    /// <summary>
    /// Each auto cooker and auto oven property reads its key through PlayerPrefsX.GetBool on every
    /// get, defaulting to false. A fresh install therefore reports all of them as not enabled, not
    /// purchased and not unlocked until a setter runs.
    /// </summary>
    public static bool isAutoCookerEnabledForLorrara { get { return PlayerPrefsX.GetBool("isAutoCookerEnabledForLorrara", false); } set { PlayerPrefsX.SetBool("isAutoCookerEnabledForLorrara", value); } }
    /// <summary>
    /// The key of each property here is its own name written as a string. Renaming the property
    /// leaves the stored key as it was, while changing the string makes existing saves read the
    /// default false.
    /// </summary>
    public static bool isAutoCookerEnabledForPasta { get { return PlayerPrefsX.GetBool("isAutoCookerEnabledForPasta", false); } set { PlayerPrefsX.SetBool("isAutoCookerEnabledForPasta", value); } }
    public static bool isAutoCookerEnabledForSpaceStreet { get { return PlayerPrefsX.GetBool("isAutoCookerEnabledForSpaceStreet", false); } set { PlayerPrefsX.SetBool("isAutoCookerEnabledForSpaceStreet", value); } }
    public static bool IsAutoCookerEnabledForTacoStreet { get { return PlayerPrefsX.GetBool("IsAutoCookerEnabledForTacoStreet", false); } set { PlayerPrefsX.SetBool("IsAutoCookerEnabledForTacoStreet", value); } }
    public static bool isAutoCookerEnabledForTapas { get { return PlayerPrefsX.GetBool("isAutoCookerEnabledForTapas", false); } set { PlayerPrefsX.SetBool("isAutoCookerEnabledForTapas", value); } }
    /// <summary>
    /// The only flag here whose key names no city or food.
    /// </summary>
    public static bool isAutoCookerPurchased { get { return PlayerPrefsX.GetBool("isAutoCookerPurchased", false); } set { PlayerPrefsX.SetBool("isAutoCookerPurchased", value); } }
    public static bool isAutoCookerPurchasedForAsian { get { return PlayerPrefsX.GetBool("isAutoCookerPurchasedForAsian", false); } set { PlayerPrefsX.SetBool("isAutoCookerPurchasedForAsian", value); } }
    public static bool isAutoCookerPurchasedForLorrara { get { return PlayerPrefsX.GetBool("isAutoCookerPurchasedForLorrara", false); } set { PlayerPrefsX.SetBool("isAutoCookerPurchasedForLorrara", value); } }
    public static bool isAutoCookerPurchasedForSpaceStreet { get { return PlayerPrefsX.GetBool("isAutoCookerPurchasedForSpaceStreet", false); } set { PlayerPrefsX.SetBool("isAutoCookerPurchasedForSpaceStreet", value); } }
    /// <summary>
    /// The Taco keys end in ForTaco for purchased and unlocked but in ForTacoStreet for enabled,
    /// and the Ramen oven keys likewise mix ForRamen and ForRamenStreet. Each key has to be used
    /// exactly as written, not built from a shared suffix.
    /// </summary>
    public static bool isAutoCookerPurchasedForTaco { get { return PlayerPrefsX.GetBool("isAutoCookerPurchasedForTaco", false); } set { PlayerPrefsX.SetBool("isAutoCookerPurchasedForTaco", value); } }
    public static bool isAutoCookerPurchasedForTapas { get { return PlayerPrefsX.GetBool("isAutoCookerPurchasedForTapas", false); } set { PlayerPrefsX.SetBool("isAutoCookerPurchasedForTapas", value); } }
    public static bool isAutoCookerUnlockedForAsian { get { return PlayerPrefsX.GetBool("isAutoCookerUnlockedForAsian", false); } set { PlayerPrefsX.SetBool("isAutoCookerUnlockedForAsian", value); } }
    public static bool isAutoCookerUnlockedForLorrara { get { return PlayerPrefsX.GetBool("isAutoCookerUnlockedForLorrara", false); } set { PlayerPrefsX.SetBool("isAutoCookerUnlockedForLorrara", value); } }
    public static bool isAutoCookerUnlockedForPasta { get { return PlayerPrefsX.GetBool("isAutoCookerUnlockedForPasta", false); } set { PlayerPrefsX.SetBool("isAutoCookerUnlockedForPasta", value); } }
    public static bool isAutoCookerUnlockedForSpaceStreet { get { return PlayerPrefsX.GetBool("isAutoCookerUnlockedForSpaceStreet", false); } set { PlayerPrefsX.SetBool("isAutoCookerUnlockedForSpaceStreet", value); } }
    public static bool isAutoCookerUnlockedForTaco { get { return PlayerPrefsX.GetBool("isAutoCookerUnlockedForTaco", false); } set { PlayerPrefsX.SetBool("isAutoCookerUnlockedForTaco", value); } }
    public static bool isAutoCookerUnlockedForTapas { get { return PlayerPrefsX.GetBool("isAutoCookerUnlockedForTapas", false); } set { PlayerPrefsX.SetBool("isAutoCookerUnlockedForTapas", value); } }
    public static bool isAutoOvenEnabledForBBQ { get { return PlayerPrefsX.GetBool("isAutoOvenEnabledForBBQ", false); } set { PlayerPrefsX.SetBool("isAutoOvenEnabledForBBQ", value); } }
    public static bool isAutoOvenEnabledForRamen { get { return PlayerPrefsX.GetBool("isAutoOvenEnabledForRamen", false); } set { PlayerPrefsX.SetBool("isAutoOvenEnabledForRamen", value); } }
    public static bool isAutoOvenPurchasedForBBQ { get { return PlayerPrefsX.GetBool("isAutoOvenPurchasedForBBQ", false); } set { PlayerPrefsX.SetBool("isAutoOvenPurchasedForBBQ", value); } }
    public static bool isAutoOvenPurchasedForRamen { get { return PlayerPrefsX.GetBool("isAutoOvenPurchasedForRamen", false); } set { PlayerPrefsX.SetBool("isAutoOvenPurchasedForRamen", value); } }
    public static bool isAutoOvenUnlockedForBBQ { get { return PlayerPrefsX.GetBool("isAutoOvenUnlockedForBBQ", false); } set { PlayerPrefsX.SetBool("isAutoOvenUnlockedForBBQ", value); } }
    public static bool isAutoOvenUnlockedForRamenStreet { get { return PlayerPrefsX.GetBool("isAutoOvenUnlockedForRamenStreet", false); } set { PlayerPrefsX.SetBool("isAutoOvenUnlockedForRamenStreet", value); } }

    #endregion

    #region Onboarding and FTUE flags

    // Slots 1 to 3 are used.
    public static bool[] ftue_temp_container = new bool[4];
    // The *OnBoardingDone and IsFTUE* step flags, and the quest tutorial's milestone step
    // (isDailyQuestClaimProgressReward), are saved like the is*OnBoardingDone flags of Global.cs
    // (once done, done for good); the other flags here are kept in memory.
    public static bool isCoffeeOnBoardingDone { get { return PlayerPrefsX.GetBool("isCoffeeOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isCoffeeOnBoardingDone", value); } }
    /// <summary>
    /// Every one of these saved flags goes through PlayerPrefsX.GetBool on each get, so a check
    /// repeated every frame repeats that lookup. Reading the flag once into a local avoids this.
    /// </summary>
    public static bool isDailyQuestAfterClaimInstructionOnBoardingDone { get { return PlayerPrefsX.GetBool("isDailyQuestAfterClaimInstructionOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isDailyQuestAfterClaimInstructionOnBoardingDone", value); } }
    public static bool isDailyQuestClaimOnBoardingDone { get { return PlayerPrefsX.GetBool("isDailyQuestClaimOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isDailyQuestClaimOnBoardingDone", value); } }
    public static bool isDailyQuestClaimProgressReward { get { return PlayerPrefsX.GetBool("isDailyQuestClaimProgressReward", false); } set { PlayerPrefsX.SetBool("isDailyQuestClaimProgressReward", value); } }
    public static bool isDailyQuestGeneralOnBoardingDone { get { return PlayerPrefsX.GetBool("isDailyQuestGeneralOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isDailyQuestGeneralOnBoardingDone", value); } }
    public static bool isDailyQuestGrandRewardInstruction;
    public static bool isDailyQuestOpenFromOnBoarding;
    public static bool IsDemoLevelCompleted;
    /// <summary>
    /// Each numbered step has its own key, so setting a later step does not set the earlier ones.
    /// Code that needs a run of steps done has to check every step it relies on.
    /// </summary>
    public static bool IsFTUE008_SecondPrompt { get { return PlayerPrefsX.GetBool("IsFTUE008_SecondPrompt", false); } set { PlayerPrefsX.SetBool("IsFTUE008_SecondPrompt", value); } }
    public static bool IsFTUE009 { get { return PlayerPrefsX.GetBool("IsFTUE009", false); } set { PlayerPrefsX.SetBool("IsFTUE009", value); } }
    public static bool IsFTUE010 { get { return PlayerPrefsX.GetBool("IsFTUE010", false); } set { PlayerPrefsX.SetBool("IsFTUE010", value); } }
    public static bool IsFTUE015 { get { return PlayerPrefsX.GetBool("IsFTUE015", false); } set { PlayerPrefsX.SetBool("IsFTUE015", value); } }
    public static bool IsFTUE019 { get { return PlayerPrefsX.GetBool("IsFTUE019", false); } set { PlayerPrefsX.SetBool("IsFTUE019", value); } }
    public static bool IsFTUE022 { get { return PlayerPrefsX.GetBool("IsFTUE022", false); } set { PlayerPrefsX.SetBool("IsFTUE022", value); } }
    public static bool IsFTUE024 { get { return PlayerPrefsX.GetBool("IsFTUE024", false); } set { PlayerPrefsX.SetBool("IsFTUE024", value); } }
    public static bool IsFTUE026_SecondUpgradeDone { get { return PlayerPrefsX.GetBool("IsFTUE026_SecondUpgradeDone", false); } set { PlayerPrefsX.SetBool("IsFTUE026_SecondUpgradeDone", value); } }
    public static bool IsFTUE027_WhiteSaucePastaFTUEPrompt { get { return PlayerPrefsX.GetBool("IsFTUE027_WhiteSaucePastaFTUEPrompt", false); } set { PlayerPrefsX.SetBool("IsFTUE027_WhiteSaucePastaFTUEPrompt", value); } }
    public static bool IsFTUE028_WhiteSaucePastaFTUEDone { get { return PlayerPrefsX.GetBool("IsFTUE028_WhiteSaucePastaFTUEDone", false); } set { PlayerPrefsX.SetBool("IsFTUE028_WhiteSaucePastaFTUEDone", value); } }
    public static bool IsFTUE029_L2_FTUETapOnPizzaBase_Done { get { return PlayerPrefsX.GetBool("IsFTUE029_L2_FTUETapOnPizzaBase_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE029_L2_FTUETapOnPizzaBase_Done", value); } }
    public static bool IsFTUE030_L2_FTUEPutSomeCheese_Done { get { return PlayerPrefsX.GetBool("IsFTUE030_L2_FTUEPutSomeCheese_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE030_L2_FTUEPutSomeCheese_Done", value); } }
    /// <summary>
    /// A DragStart flag and its matching _Done flag are separate keys. A save can therefore hold a
    /// drag as started with its step not yet done, for example IsFTUE031 true and IsFTUE032 false.
    /// </summary>
    public static bool IsFTUE031_L2_FTUEPutItInTheOven_DragStart { get { return PlayerPrefsX.GetBool("IsFTUE031_L2_FTUEPutItInTheOven_DragStart", false); } set { PlayerPrefsX.SetBool("IsFTUE031_L2_FTUEPutItInTheOven_DragStart", value); } }
    public static bool IsFTUE032_L2_FTUEPutItInTheOven_Done { get { return PlayerPrefsX.GetBool("IsFTUE032_L2_FTUEPutItInTheOven_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE032_L2_FTUEPutItInTheOven_Done", value); } }
    public static bool IsFTUE033_L2_FTUEPizzaBaking_Done { get { return PlayerPrefsX.GetBool("IsFTUE033_L2_FTUEPizzaBaking_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE033_L2_FTUEPizzaBaking_Done", value); } }
    public static bool IsFTUE034_L2_FTUEPizzaServeToCustomer_DragStart { get { return PlayerPrefsX.GetBool("IsFTUE034_L2_FTUEPizzaServeToCustomer_DragStart", false); } set { PlayerPrefsX.SetBool("IsFTUE034_L2_FTUEPizzaServeToCustomer_DragStart", value); } }
    public static bool IsFTUE035_L2_FTUEPizzaServeToCustomer_Done { get { return PlayerPrefsX.GetBool("IsFTUE035_L2_FTUEPizzaServeToCustomer_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE035_L2_FTUEPizzaServeToCustomer_Done", value); } }
    public static bool IsFTUE036_L2_FTUECollectTip_Done { get { return PlayerPrefsX.GetBool("IsFTUE036_L2_FTUECollectTip_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE036_L2_FTUECollectTip_Done", value); } }
    public static bool IsFTUE037_L2_FTUEStartMakingChickenWings_Done { get { return PlayerPrefsX.GetBool("IsFTUE037_L2_FTUEStartMakingChickenWings_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE037_L2_FTUEStartMakingChickenWings_Done", value); } }
    public static bool IsFTUE038_L2_FTUETapOnPizzaBase2_Done { get { return PlayerPrefsX.GetBool("IsFTUE038_L2_FTUETapOnPizzaBase2_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE038_L2_FTUETapOnPizzaBase2_Done", value); } }
    public static bool IsFTUE039_L2_FTUEPutSomeCheese2_Done { get { return PlayerPrefsX.GetBool("IsFTUE039_L2_FTUEPutSomeCheese2_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE039_L2_FTUEPutSomeCheese2_Done", value); } }
    public static bool IsFTUE040_L2_FTUEPutItInTheOven2_DragStart { get { return PlayerPrefsX.GetBool("IsFTUE040_L2_FTUEPutItInTheOven2_DragStart", false); } set { PlayerPrefsX.SetBool("IsFTUE040_L2_FTUEPutItInTheOven2_DragStart", value); } }
    public static bool IsFTUE041_L2_FTUEPutItInTheOven2_Done { get { return PlayerPrefsX.GetBool("IsFTUE041_L2_FTUEPutItInTheOven2_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE041_L2_FTUEPutItInTheOven2_Done", value); } }
    public static bool IsFTUE042_L2_FTUEPizzaBaking2_Done { get { return PlayerPrefsX.GetBool("IsFTUE042_L2_FTUEPizzaBaking2_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE042_L2_FTUEPizzaBaking2_Done", value); } }
    public static bool IsFTUE045_L2_FTUEPizza2DragToEmptySLot_DragStart { get { return PlayerPrefsX.GetBool("IsFTUE045_L2_FTUEPizza2DragToEmptySLot_DragStart", false); } set { PlayerPrefsX.SetBool("IsFTUE045_L2_FTUEPizza2DragToEmptySLot_DragStart", value); } }
    public static bool IsFTUE046_L2_FTUEPizza2DragToEmptySLot_Done { get { return PlayerPrefsX.GetBool("IsFTUE046_L2_FTUEPizza2DragToEmptySLot_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE046_L2_FTUEPizza2DragToEmptySLot_Done", value); } }
    public static bool IsFTUE047_L2_FTUEPizza2ServeToCustomer_DragStart { get { return PlayerPrefsX.GetBool("IsFTUE047_L2_FTUEPizza2ServeToCustomer_DragStart", false); } set { PlayerPrefsX.SetBool("IsFTUE047_L2_FTUEPizza2ServeToCustomer_DragStart", value); } }
    public static bool IsFTUE048_L2_FTUEPizza2ServeToCustomer_Done { get { return PlayerPrefsX.GetBool("IsFTUE048_L2_FTUEPizza2ServeToCustomer_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE048_L2_FTUEPizza2ServeToCustomer_Done", value); } }
    public static bool IsFTUE049_L2_FTUETapOnPizzaBase3_Done { get { return PlayerPrefsX.GetBool("IsFTUE049_L2_FTUETapOnPizzaBase3_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE049_L2_FTUETapOnPizzaBase3_Done", value); } }
    public static bool IsFTUE050_L2_FTUEPutSomeCheese3_Done { get { return PlayerPrefsX.GetBool("IsFTUE050_L2_FTUEPutSomeCheese3_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE050_L2_FTUEPutSomeCheese3_Done", value); } }
    public static bool IsFTUE051_L2_FTUEAddSomeTomatoSauce_Done { get { return PlayerPrefsX.GetBool("IsFTUE051_L2_FTUEAddSomeTomatoSauce_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE051_L2_FTUEAddSomeTomatoSauce_Done", value); } }
    public static bool IsFTUE052_L2_FTUEPutItInTheOven3_DragStart { get { return PlayerPrefsX.GetBool("IsFTUE052_L2_FTUEPutItInTheOven3_DragStart", false); } set { PlayerPrefsX.SetBool("IsFTUE052_L2_FTUEPutItInTheOven3_DragStart", value); } }
    public static bool IsFTUE053_L2_FTUEPutItInTheOven3_Done { get { return PlayerPrefsX.GetBool("IsFTUE053_L2_FTUEPutItInTheOven3_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE053_L2_FTUEPutItInTheOven3_Done", value); } }
    public static bool IsFTUE054_L2_FTUEPizzaBaking3_Done { get { return PlayerPrefsX.GetBool("IsFTUE054_L2_FTUEPizzaBaking3_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE054_L2_FTUEPizzaBaking3_Done", value); } }
    public static bool IsFTUE055_L2_FTUEPizzaServeToCustomer3_Done { get { return PlayerPrefsX.GetBool("IsFTUE055_L2_FTUEPizzaServeToCustomer3_Done", false); } set { PlayerPrefsX.SetBool("IsFTUE055_L2_FTUEPizzaServeToCustomer3_Done", value); } }
    public static bool IsFTUE056_L2_FTUENonLinearPizzaBurned { get { return PlayerPrefsX.GetBool("IsFTUE056_L2_FTUENonLinearPizzaBurned", false); } set { PlayerPrefsX.SetBool("IsFTUE056_L2_FTUENonLinearPizzaBurned", value); } }
    /// <summary>
    /// These event-registered flags are saved like the steps, so once set true they stay true
    /// across restarts until something sets them false.
    /// </summary>
    public static bool IsFTUECustomer01CookedPastaDragSuccessEventRegistered { get { return PlayerPrefsX.GetBool("IsFTUECustomer01CookedPastaDragSuccessEventRegistered", false); } set { PlayerPrefsX.SetBool("IsFTUECustomer01CookedPastaDragSuccessEventRegistered", value); } }
    public static bool IsFTUECustomer01SauceDragSuccessEventRegistered { get { return PlayerPrefsX.GetBool("IsFTUECustomer01SauceDragSuccessEventRegistered", false); } set { PlayerPrefsX.SetBool("IsFTUECustomer01SauceDragSuccessEventRegistered", value); } }
    public static bool IsFTUECustomer01TipPickupEventRegistered { get { return PlayerPrefsX.GetBool("IsFTUECustomer01TipPickupEventRegistered", false); } set { PlayerPrefsX.SetBool("IsFTUECustomer01TipPickupEventRegistered", value); } }
    public static bool IsFTUECustomer02CoffeeDragSuccessEventRegistered { get { return PlayerPrefsX.GetBool("IsFTUECustomer02CoffeeDragSuccessEventRegistered", false); } set { PlayerPrefsX.SetBool("IsFTUECustomer02CoffeeDragSuccessEventRegistered", value); } }
    /// <summary>
    /// The NonLinear flags have keys of their own, apart from the numbered run, so they can be set
    /// in any order relative to the numbered steps.
    /// </summary>
    public static bool IsFTUENonLinear_FTUELevelUp { get { return PlayerPrefsX.GetBool("IsFTUENonLinear_FTUELevelUp", false); } set { PlayerPrefsX.SetBool("IsFTUENonLinear_FTUELevelUp", value); } }
    public static bool IsFTUENonLinear_MissionFTUE { get { return PlayerPrefsX.GetBool("IsFTUENonLinear_MissionFTUE", false); } set { PlayerPrefsX.SetBool("IsFTUENonLinear_MissionFTUE", value); } }
    public static bool IsFTUENonLinear_SauceBurntCompleted { get { return PlayerPrefsX.GetBool("IsFTUENonLinear_SauceBurntCompleted", false); } set { PlayerPrefsX.SetBool("IsFTUENonLinear_SauceBurntCompleted", value); } }
    public static bool isGarlicBreadOnBoardingDone { get { return PlayerPrefsX.GetBool("isGarlicBreadOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isGarlicBreadOnBoardingDone", value); } }
    public static bool IsPartyBusInfoOnBoardingDone { get { return PlayerPrefsX.GetBool("IsPartyBusInfoOnBoardingDone", false); } set { PlayerPrefsX.SetBool("IsPartyBusInfoOnBoardingDone", value); } }
    public static bool IsPartyBusOnBoardingDone { get { return PlayerPrefsX.GetBool("IsPartyBusOnBoardingDone", false); } set { PlayerPrefsX.SetBool("IsPartyBusOnBoardingDone", value); } }
    public static bool isPastaOnBoardingDone { get { return PlayerPrefsX.GetBool("isPastaOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isPastaOnBoardingDone", value); } }
    public static bool isRamenStreetLevel11OnBoardingDone { get { return PlayerPrefsX.GetBool("isRamenStreetLevel11OnBoardingDone", false); } set { PlayerPrefsX.SetBool("isRamenStreetLevel11OnBoardingDone", value); } }
    public static bool isRamenStreetLevel1OnBoardingDone { get { return PlayerPrefsX.GetBool("isRamenStreetLevel1OnBoardingDone", false); } set { PlayerPrefsX.SetBool("isRamenStreetLevel1OnBoardingDone", value); } }
    public static bool isRamenStreetLevel27OnBoardingDone { get { return PlayerPrefsX.GetBool("isRamenStreetLevel27OnBoardingDone", false); } set { PlayerPrefsX.SetBool("isRamenStreetLevel27OnBoardingDone", value); } }
    public static bool isRamenStreetLevel3OnBoardingDone { get { return PlayerPrefsX.GetBool("isRamenStreetLevel3OnBoardingDone", false); } set { PlayerPrefsX.SetBool("isRamenStreetLevel3OnBoardingDone", value); } }
    public static bool IsSpaceStreetGamePlayBoardingDone { get { return PlayerPrefsX.GetBool("IsSpaceStreetGamePlayBoardingDone", false); } set { PlayerPrefsX.SetBool("IsSpaceStreetGamePlayBoardingDone", value); } }
    public static bool IsSpaceStreetLevelResultBoardingDone { get { return PlayerPrefsX.GetBool("IsSpaceStreetLevelResultBoardingDone", false); } set { PlayerPrefsX.SetBool("IsSpaceStreetLevelResultBoardingDone", value); } }
    public static bool isTacoStreetLevel14MexicanRiceOnBoardingDone { get { return PlayerPrefsX.GetBool("isTacoStreetLevel14MexicanRiceOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isTacoStreetLevel14MexicanRiceOnBoardingDone", value); } }
    public static bool isTacoStreetLevel1ChipsOnBoardingDone { get { return PlayerPrefsX.GetBool("isTacoStreetLevel1ChipsOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isTacoStreetLevel1ChipsOnBoardingDone", value); } }
    public static bool isTacoStreetLevel1TacoOnBoardingDone { get { return PlayerPrefsX.GetBool("isTacoStreetLevel1TacoOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isTacoStreetLevel1TacoOnBoardingDone", value); } }
    public static bool isWhitePastaOnBoardingDone { get { return PlayerPrefsX.GetBool("isWhitePastaOnBoardingDone", false); } set { PlayerPrefsX.SetBool("isWhitePastaOnBoardingDone", value); } }
    /// <summary>
    /// The flags from here on that are plain fields start false on each launch and keep nothing
    /// between runs.
    /// </summary>
    public static bool m_bIsAchievementOnBoarding;
    public static bool pizzaFirstOrder;
    public static bool pizzaUnlockCheese;
    public static bool showOnBoardingForDailyQuest;
    public static bool showOnBoardingForMissions;
    public static bool tacoLevel18OnBoardingDone { get { return PlayerPrefsX.GetBool("tacoLevel18OnBoardingDone", false); } set { PlayerPrefsX.SetBool("tacoLevel18OnBoardingDone", value); } }
    public static bool tacoLevel7OnBoardingDone { get { return PlayerPrefsX.GetBool("tacoLevel7OnBoardingDone", false); } set { PlayerPrefsX.SetBool("tacoLevel7OnBoardingDone", value); } }
    /// <summary>
    /// Saved although it names something that happens during play, so once true it stays true after
    /// the level ends and across restarts until set false.
    /// </summary>
    public static bool tacoSecondCustomerCame { get { return PlayerPrefsX.GetBool("tacoSecondCustomerCame", false); } set { PlayerPrefsX.SetBool("tacoSecondCustomerCame", value); } }

    #endregion

    #region Item unlocks and special item stock

    // The *Unlocked, IsTapas*Unlock and isTapasFoodWormerUnlocked values are saved like their
    // siblings (CupCakeUnlocked, IsTapasChorizoUnlock, isFoodWarmerUnlocked).
    public static int AstroBurritoUnlocked { get { return GetSecureInt("AstroBurritoUnlocked", 0); } set { PlayerPrefs.SetInt("AstroBurritoUnlocked", Shuffle(value)); } }
    /// <summary>
    /// Unlock values are ints under their own names, read through GetSecureInt with default 0,
    /// which is what a fresh install reads. Each set goes to PlayerPrefs.SetInt at once, and Unity
    /// writes PlayerPrefs to disk when PlayerPrefs.Save runs or the app quits normally.
    /// </summary>
    public static int BakeryGlazeUnlocked { get { return GetSecureInt("BakeryGlazeUnlocked", 0); } set { PlayerPrefs.SetInt("BakeryGlazeUnlocked", Shuffle(value)); } }
    public static int BakeryRoundCakeBaseUnlocked { get { return GetSecureInt("BakeryRoundCakeBaseUnlocked", 0); } set { PlayerPrefs.SetInt("BakeryRoundCakeBaseUnlocked", Shuffle(value)); } }
    public static int ChocolateTruffleUnlocked { get { return GetSecureInt("ChocolateTruffleUnlocked", 0); } set { PlayerPrefs.SetInt("ChocolateTruffleUnlocked", Shuffle(value)); } }
    public static int ChurrosUnlocked { get { return GetSecureInt("ChurrosUnlocked", 0); } set { PlayerPrefs.SetInt("ChurrosUnlocked", Shuffle(value)); } }
    public static int CornUnlocked { get { return GetSecureInt("CornUnlocked", 0); } set { PlayerPrefs.SetInt("CornUnlocked", Shuffle(value)); } }
    public static int DonutUnlocked { get { return GetSecureInt("DonutUnlocked", 0); } set { PlayerPrefs.SetInt("DonutUnlocked", Shuffle(value)); } }
    public static int GrilledSpaceCrabUnlocked { get { return GetSecureInt("GrilledSpaceCrabUnlocked", 0); } set { PlayerPrefs.SetInt("GrilledSpaceCrabUnlocked", Shuffle(value)); } }
    public static int IsTapasBechamelSauceUnlock { get { return GetSecureInt("IsTapasBechamelSauceUnlock", 0); } set { PlayerPrefs.SetInt("IsTapasBechamelSauceUnlock", Shuffle(value)); } }
    public static int IsTapasCroquetteUnlock { get { return GetSecureInt("IsTapasCroquetteUnlock", 0); } set { PlayerPrefs.SetInt("IsTapasCroquetteUnlock", Shuffle(value)); } }
    /// <summary>
    /// The only bool in this group. It goes through PlayerPrefsX.GetBool and SetBool with no
    /// Shuffle, so it holds a flag rather than an int.
    /// </summary>
    public static bool isTapasFoodWormerUnlocked { get { return PlayerPrefsX.GetBool("isTapasFoodWormerUnlocked", false); } set { PlayerPrefsX.SetBool("isTapasFoodWormerUnlocked", value); } }
    public static int IsTapasTresLechesCakeUnlock { get { return GetSecureInt("IsTapasTresLechesCakeUnlock", 0); } set { PlayerPrefs.SetInt("IsTapasTresLechesCakeUnlock", Shuffle(value)); } }
    public static int SpaceKababUnlocked { get { return GetSecureInt("SpaceKababUnlocked", 0); } set { PlayerPrefs.SetInt("SpaceKababUnlocked", Shuffle(value)); } }
    public static int TacoBowlMakerUnlocked { get { return GetSecureInt("TacoBowlMakerUnlocked", 0); } set { PlayerPrefs.SetInt("TacoBowlMakerUnlocked", Shuffle(value)); } }
    public static int TacoCheeseUnlocked { get { return GetSecureInt("TacoCheeseUnlocked", 0); } set { PlayerPrefs.SetInt("TacoCheeseUnlocked", Shuffle(value)); } }
    public static int TacoChipsMakerUnlocked { get { return GetSecureInt("TacoChipsMakerUnlocked", 0); } set { PlayerPrefs.SetInt("TacoChipsMakerUnlocked", Shuffle(value)); } }
    public static int TacoEmpanadaOvenUnlocked { get { return GetSecureInt("TacoEmpanadaOvenUnlocked", 0); } set { PlayerPrefs.SetInt("TacoEmpanadaOvenUnlocked", Shuffle(value)); } }
    public static int TacoEmpanadaUnlocked { get { return GetSecureInt("TacoEmpanadaUnlocked", 0); } set { PlayerPrefs.SetInt("TacoEmpanadaUnlocked", Shuffle(value)); } }
    /// <summary>
    /// Stock counts read through GetSecureInt2 with 8 as the default, while the unlock values
    /// beside them read through GetSecureInt with 0.
    /// </summary>
    public static int TacoFlanCount { get { return GetSecureInt2("TacoFlanCount", 8); } set { PlayerPrefs.SetInt("TacoFlanCount", Shuffle(value)); } }
    public static int TacoFlanUnlocked { get { return GetSecureInt("TacoFlanUnlocked", 0); } set { PlayerPrefs.SetInt("TacoFlanUnlocked", Shuffle(value)); } }
    public static int TacoGuacamoleUnlocked { get { return GetSecureInt("TacoGuacamoleUnlocked", 0); } set { PlayerPrefs.SetInt("TacoGuacamoleUnlocked", Shuffle(value)); } }
    public static int TacoHardShellTacoMakerUnlocked { get { return GetSecureInt("TacoHardShellTacoMakerUnlocked", 0); } set { PlayerPrefs.SetInt("TacoHardShellTacoMakerUnlocked", Shuffle(value)); } }
    public static int TacoMexicanaRiceMakerUnlocked { get { return GetSecureInt("TacoMexicanaRiceMakerUnlocked", 0); } set { PlayerPrefs.SetInt("TacoMexicanaRiceMakerUnlocked", Shuffle(value)); } }
    public static int TacoMexicanRiceUnlocked { get { return GetSecureInt("TacoMexicanRiceUnlocked", 0); } set { PlayerPrefs.SetInt("TacoMexicanRiceUnlocked", Shuffle(value)); } }
    public static int TacoPlainTortillaUnlocked { get { return GetSecureInt("TacoPlainTortillaUnlocked", 0); } set { PlayerPrefs.SetInt("TacoPlainTortillaUnlocked", Shuffle(value)); } }
    public static int TacoRefriedBeansUnlocked { get { return GetSecureInt("TacoRefriedBeansUnlocked", 0); } set { PlayerPrefs.SetInt("TacoRefriedBeansUnlocked", Shuffle(value)); } }
    public static int TacoSalsaUnlocked { get { return GetSecureInt("TacoSalsaUnlocked", 0); } set { PlayerPrefs.SetInt("TacoSalsaUnlocked", Shuffle(value)); } }
    public static int TacoTableTopPlatesUnlocked { get { return GetSecureInt("TacoTableTopPlatesUnlocked", 0); } set { PlayerPrefs.SetInt("TacoTableTopPlatesUnlocked", Shuffle(value)); } }
    public static int TapasTresLechesCakeCount { get { return GetSecureInt2("TapasTresLechesCakeCount", 8); } set { PlayerPrefs.SetInt("TapasTresLechesCakeCount", Shuffle(value)); } }
    public static int TessaractChurrosCount { get { return GetSecureInt2("TessaractChurrosCount", 8); } set { PlayerPrefs.SetInt("TessaractChurrosCount", Shuffle(value)); } }
    public static int TessaractChurrosUnlocked { get { return GetSecureInt("TessaractChurrosUnlocked", 0); } set { PlayerPrefs.SetInt("TessaractChurrosUnlocked", Shuffle(value)); } }
    // Slots on a special-item stand; stock counts start full at 8 (the GetSecureInt2 default for counts).
    public static int totalCakeSlices = 8;
    /// <summary>
    /// Unlike TacoFlanCount and the other saved counts, this one and totalDonut are plain fields.
    /// They come back to 8 on each launch instead of to the last saved stock.
    /// </summary>
    public static int totalChocolateTruffle = 8;
    public static int totalDonut = 8;
    /// <summary>
    /// A plain count from 0. It is not worked out from the *Unlocked properties above, so it
    /// changes only when assigned.
    /// </summary>
    public static int totalNumberOfItemsUnlocked;
    public static int WhiteRiceWithChopStickUnlocked { get { return GetSecureInt("WhiteRiceWithChopStickUnlocked", 0); } set { PlayerPrefs.SetInt("WhiteRiceWithChopStickUnlocked", Shuffle(value)); } }

    #endregion

    #region Remote config and A/B switches

    /// <summary>
    /// The switches in this group are plain in-memory values, so each launch starts from these
    /// defaults: empty strings, 0 and false, except isDailyQuestEnabledFromServer, which starts
    /// true.
    /// </summary>
    public static string bucketID = string.Empty;
    public static string experimentID = string.Empty;
    public static int interstitialShowAfterLevelAttemptFirstShow;
    public static int interstitialShowAfterLevelAttemptRepeated;
    public static bool isCasinoEnabled;
    public static bool isCyberMondayEnabledOnServer;
    // the quest panel's remote switch: no server turns it off
    public static bool isDailyQuestEnabledFromServer = true;
    /// <summary>
    /// Starts false while isDailyQuestEnabledFromServer starts true, so the two quest switches
    /// disagree until one of them is assigned.
    /// </summary>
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

    // The mission counters that a saved sibling counts for another city or item (NoOfCherryTartServed,
    // NoOfCustomersServedInBreakfast, noOfCustomerServerdInRamenStreetIn8Secs, totalNoOfWaffleServed,
    // MakeEverySingleAsianDish) are saved in that sibling's form.
    public static int customersComingOrederInAsianStreat;
    /// <summary>
    /// The InALevel counters and flags here are plain fields. Each keeps its value from one level
    /// to the next until it is assigned again; nothing in these declarations clears them when a
    /// level starts.
    /// </summary>
    public static int discardDishesIntoDustbinInALevel;
    public static bool is4CoinsPickedInASec;
    public static bool isAlldoomFilled;
    /// <summary>
    /// A bool, so the six seconds is not timed here; the field only keeps the result once it is
    /// set. isGrillEmptyFor5Sec below works the same way.
    /// </summary>
    public static bool isBreakfastEggPanEmptyFor6Sec;
    public static bool isCollectMoneyOf4PeopleFromLeftToRight;
    public static bool isCollectMoneyOf4PeopleFromLeftToRightSpaceStreet;
    /// <summary>
    /// One tip flag per city family, all false at start and separate, so setting one leaves the
    /// others as they were.
    /// </summary>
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
    /// <summary>
    /// Stored with plain PlayerPrefs.GetInt and SetInt, with no Shuffle, unlike the saved counters
    /// around it. The number sits in PlayerPrefs as given and reads back as stored, default 0.
    /// </summary>
    public static int MakeEverySingleDish { get { return PlayerPrefs.GetInt("MakeEverySingleDish", 0); } set { PlayerPrefs.SetInt("MakeEverySingleDish", value); } }
    public static int noOfAstroBurritoServedIn6Seconds;
    public static int noOfBBQCornDogsServe3In6Seconds;
    public static int noOfBBQMac_N_CheeseServe3In6Seconds;
    public static int noOfBBQPork_N_ZucchiniServedIn10Seconds;
    public static int noOfBBQRootBeersServe3In6Seconds;
    /// <summary>
    /// The saved counters in this group write through Shuffle and read through GetSecureInt or
    /// GetSecureInt2 with default 0, so they keep their totals across levels and restarts. The
    /// plain fields between them start at 0 on each launch.
    /// </summary>
    public static int NoOfBeansAndChipsServed { get { return GetSecureInt("NoOfBeansAndChipsServed", 0); } set { PlayerPrefs.SetInt("NoOfBeansAndChipsServed", Shuffle(value)); } }
    public static int NoOfBowlTacoserved { get { return GetSecureInt("NoOfBowlTacoserved", 0); } set { PlayerPrefs.SetInt("NoOfBowlTacoserved", Shuffle(value)); } }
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
    public static int NoOfChurrosServed { get { return GetSecureInt("NoOfChurrosServed", 0); } set { PlayerPrefs.SetInt("NoOfChurrosServed", Shuffle(value)); } }
    public static int noOfCoffeeServedIn3Seconds;
    public static int noOfCoffeeServedIn5Seconds;
    public static int NoOfCornDishesServed { get { return GetSecureInt("NoOfCornDishesServed", 0); } set { PlayerPrefs.SetInt("NoOfCornDishesServed", Shuffle(value)); } }
    public static int noOfCroquetteServerdWithBechamelSauce;
    public static int NoOfCucumberFrescaServed { get { return GetSecureInt("NoOfCucumberFrescaServed", 0); } set { PlayerPrefs.SetInt("NoOfCucumberFrescaServed", Shuffle(value)); } }
    public static int noOfCustomerServedIn3Seconds;
    public static int NoOfCustomerServedInSpaceStreet { get { return GetSecureInt("NoOfCustomerServedInSpaceStreet", 0); } set { PlayerPrefs.SetInt("NoOfCustomerServedInSpaceStreet", Shuffle(value)); } }
    public static int noOfCustomerServedWearingGlasses;
    /// <summary>
    /// Unlike the other In-N-Seconds counters here, which are plain fields, this Tapas one is saved
    /// and read through GetSecureInt2, so it carries over between levels and restarts.
    /// </summary>
    public static int noOfCustomerServerdInTapasIn8Secs { get { return GetSecureInt2("noOfCustomerServerdInTapasIn8Secs", 0); } set { PlayerPrefs.SetInt("noOfCustomerServerdInTapasIn8Secs", Shuffle(value)); } }
    public static int noOfCustomersGaveTipInALevel;
    public static int noOfCustomersLostInALevel;
    public static int NoOfCustomersServedIn7SecondsTaco { get { return GetSecureInt("NoOfCustomersServedIn7SecondsTaco", 0); } set { PlayerPrefs.SetInt("NoOfCustomersServedIn7SecondsTaco", Shuffle(value)); } }
    public static int noOfCustomersServedInCurrentLevel;
    public static int NoOfCustomersServedInTexMex { get { return GetSecureInt("NoOfCustomersServedInTexMex", 0); } set { PlayerPrefs.SetInt("NoOfCustomersServedInTexMex", Shuffle(value)); } }
    /// <summary>
    /// Kept apart from noOfCustomersGaveTipInALevel above. Nothing here links the two, so each
    /// holds whatever was last assigned to it.
    /// </summary>
    public static int noOfCustomerWhoPayedTipInALevel;
    public static int noOfGarlicBreadServedInALevel;
    public static int NoOfGlucomoleAndChipsServed { get { return GetSecureInt("NoOfGlucomoleAndChipsServed", 0); } set { PlayerPrefs.SetInt("NoOfGlucomoleAndChipsServed", Shuffle(value)); } }
    public static int noOfGreenTeaServedIn8Seconds;
    public static int noOfHappyCustomer;
    public static int NoOfHardShellserved { get { return GetSecureInt("NoOfHardShellserved", 0); } set { PlayerPrefs.SetInt("NoOfHardShellserved", Shuffle(value)); } }
    public static int noOfHotCholteServedIn5sec;
    public static int noOfKidServedInALevel;
    public static int noOfKidServedInSandwichStreetALevel;
    public static int NoOfKobuchaTeaServed { get { return GetSecureInt("NoOfKobuchaTeaServed", 0); } set { PlayerPrefs.SetInt("NoOfKobuchaTeaServed", Shuffle(value)); } }
    public static int noOfLemonIcedTeaServedIn7Seconds;
    public static int noOfLevelClearedWithoutBurningDishInARow;
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutively;
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ { get { return GetSecureInt2("noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ", 0); } set { PlayerPrefs.SetInt("noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ", Shuffle(value)); } }
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet { get { return GetSecureInt2("noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet", 0); } set { PlayerPrefs.SetInt("noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet", Shuffle(value)); } }
    /// <summary>
    /// The Taco Street streak is a plain field, as is the general streak three lines up, while the
    /// BBQ, Ramen Street and Tapas streaks beside it are saved. Only the plain ones start again
    /// from 0 on each launch.
    /// </summary>
    public static int noOfLevelsClearedWithoutLosingCustomerConsecutivelyTacoStreet;
    public static int noOfLevelsClearedWithoutLosingCustomerTapas { get { return GetSecureInt2("noOfLevelsClearedWithoutLosingCustomerTapas", 0); } set { PlayerPrefs.SetInt("noOfLevelsClearedWithoutLosingCustomerTapas", Shuffle(value)); } }
    public static int NoOfMainDishesServedInSpaceStreet { get { return GetSecureInt("NoOfMainDishesServedInSpaceStreet", 0); } set { PlayerPrefs.SetInt("NoOfMainDishesServedInSpaceStreet", Shuffle(value)); } }
    public static int NoOfMainDishesServedInTexMex { get { return GetSecureInt("NoOfMainDishesServedInTexMex", 0); } set { PlayerPrefs.SetInt("NoOfMainDishesServedInTexMex", Shuffle(value)); } }
    public static int noOfNeutronZingServedIn7Seconds;
    public static int noOfPastaServedInALevel;
    public static int noOfPizzaServedIn10Seconds;
    public static int noOfPizzaServedIn5Seconds;
    public static int noOfPuddingServedIn2Seconds;
    public static int noOfQuesadillaServedIn10Seconds;
    public static int noOfQuesadillaServedIn4Seconds;
    public static int noOframenGyozaServe3In6Seconds;
    public static int NoOfRamenServed { get { return GetSecureInt("NoOfRamenServed", 0); } set { PlayerPrefs.SetInt("NoOfRamenServed", Shuffle(value)); } }
    public static int NoOfSalsaAndChipsServed { get { return GetSecureInt("NoOfSalsaAndChipsServed", 0); } set { PlayerPrefs.SetInt("NoOfSalsaAndChipsServed", Shuffle(value)); } }
    public static int noOfServe3BubbleTeasIn5Seconds;
    public static int noOfSmoothiesServedIn7Seconds;
    public static int NoOfSpaceKababServed { get { return GetSecureInt("NoOfSpaceKababServed", 0); } set { PlayerPrefs.SetInt("NoOfSpaceKababServed", Shuffle(value)); } }
    public static int noOfStartSteakServedIn10Seconds;
    public static int noOfStartSteakServedIn4Seconds;
    public static int NoOfTessaractChurrosServed { get { return GetSecureInt("NoOfTessaractChurrosServed", 0); } set { PlayerPrefs.SetInt("NoOfTessaractChurrosServed", Shuffle(value)); } }
    public static int noOfTofuServedIn7Seconds;
    public static int noOfWomenServedInALevelBreakFast;
    /// <summary>
    /// A whole-game count kept as a plain field, unlike totalCoinsEarnedThroughoutTheGame, so this
    /// member does not keep it between launches.
    /// </summary>
    public static int NumberOfUpgardesDoneThroughoutTheGame;
    /// <summary>
    /// Whole seconds as an int, 0 at start, like waffleKeepOnTableTimeInSec; a fraction of a second
    /// cannot be held.
    /// </summary>
    public static int sausageKeepOnTableTimeInSec;
    public static int specificQuestLocationIndex;
    public static int tipEarnedInCurrentLevel;
    public static int totalCoinsCollectedByCompletingTask { get { return GetSecureInt2("totalCoinsCollectedByCompletingTask", 0); } set { PlayerPrefs.SetInt("totalCoinsCollectedByCompletingTask", Shuffle(value)); } }
    public static int totalNoCustomersLost;
    public static int TotalNoOfCakesServedIn8Sec;
    public static int totalNoOfCheeseCakeServed { get { return GetSecureInt2("totalNoOfCheeseCakeServed", 0); } set { PlayerPrefs.SetInt("totalNoOfCheeseCakeServed", Shuffle(value)); } }
    /// <summary>
    /// A float kept only in memory, while the red and white pasta totals below are saved as ints
    /// through float properties.
    /// </summary>
    public static float totalNoOfCheesePastaServed;
    public static int totalNoOfChickenWingsServed { get { return GetSecureInt2("totalNoOfChickenWingsServed", 0); } set { PlayerPrefs.SetInt("totalNoOfChickenWingsServed", Shuffle(value)); } }
    public static int totalNoOfChocolateTruffleServed { get { return GetSecureInt2("totalNoOfChocolateTruffleServed", 0); } set { PlayerPrefs.SetInt("totalNoOfChocolateTruffleServed", Shuffle(value)); } }
    public static int totalNoOfClientsServedIn3SecondsInSandwich;
    public static int totalNoOfCoffeeServed { get { return GetSecureInt2("totalNoOfCoffeeServed", 0); } set { PlayerPrefs.SetInt("totalNoOfCoffeeServed", Shuffle(value)); } }
    public static int TotalNoOfCoinsCollectedFromRTtoLT { get { return GetSecureInt2("TotalNoOfCoinsCollectedFromRTtoLT", 0); } set { PlayerPrefs.SetInt("TotalNoOfCoinsCollectedFromRTtoLT", Shuffle(value)); } }
    public static int totalNoOfCoinsEarnedFromServingCheeseCake;
    public static float totalNoOfCoinsEarnedFromServingPasta;
    /// <summary>
    /// A float property over an int key. The getter widens the stored int to float, and the setter
    /// casts with (int), which truncates toward zero: setting 12.9 saves 12 and the next read gives
    /// 12.0, and -2.7 saves -2. Whole-number steps such as += 1 lose nothing.
    /// TotalNoOfPeachIcedTeaServed, totalNoOfRedPastaServed and totalNoOfWhitePastaServed work the
    /// same way.
    /// </summary>
    public static float totalNoOfCustomersServed { get { return GetSecureInt2("totalNoOfCustomersServed", 0); } set { PlayerPrefs.SetInt("totalNoOfCustomersServed", Shuffle((int)value)); } }
    public static int totalNoOfDishesBurned { get { return GetSecureInt2("totalNoOfDishesBurned", 0); } set { PlayerPrefs.SetInt("totalNoOfDishesBurned", Shuffle(value)); } }
    public static int totalNoOfDrinksServed { get { return GetSecureInt2("totalNoOfDrinksServed", 0); } set { PlayerPrefs.SetInt("totalNoOfDrinksServed", Shuffle(value)); } }
    public static int totalNoOfDrinksServedInSandwichStreet { get { return GetSecureInt2("totalNoOfDrinksServedInSandwichStreet", 0); } set { PlayerPrefs.SetInt("totalNoOfDrinksServedInSandwichStreet", Shuffle(value)); } }
    public static int totalNoOfGarlicBreadServed { get { return GetSecureInt2("totalNoOfGarlicBreadServed", 0); } set { PlayerPrefs.SetInt("totalNoOfGarlicBreadServed", Shuffle(value)); } }
    public static int TotalNoOfGlucamoleServedin5Second;
    public static int totalNoOfPastaServed { get { return GetSecureInt2("totalNoOfPastaServed", 0); } set { PlayerPrefs.SetInt("totalNoOfPastaServed", Shuffle(value)); } }
    public static float TotalNoOfPeachIcedTeaServed { get { return GetSecureInt2("TotalNoOfPeachIcedTeaServed", 0); } set { PlayerPrefs.SetInt("TotalNoOfPeachIcedTeaServed", Shuffle((int)value)); } }
    public static float totalNoOfRedPastaServed { get { return GetSecureInt2("totalNoOfRedPastaServed", 0); } set { PlayerPrefs.SetInt("totalNoOfRedPastaServed", Shuffle((int)value)); } }
    public static int TotalNoOfSandWichServedIn3Sec;
    public static float totalNoOfWhitePastaServed { get { return GetSecureInt2("totalNoOfWhitePastaServed", 0); } set { PlayerPrefs.SetInt("totalNoOfWhitePastaServed", Shuffle((int)value)); } }
    public static int totalNumberOfRedPastaSauceBurnt { get { return GetSecureInt2("totalNumberOfRedPastaSauceBurnt", 0); } set { PlayerPrefs.SetInt("totalNumberOfRedPastaSauceBurnt", Shuffle(value)); } }
    /// <summary>
    /// The per-level tip total is in memory only, while totalTipsEarned on the next line is saved.
    /// Nothing here adds one into the other, so a tip has to be added to both where it is taken.
    /// </summary>
    public static int totalTipRecievedInALevel;
    public static int totalTipsEarned { get { return GetSecureInt2("totalTipsEarned", 0); } set { PlayerPrefs.SetInt("totalTipsEarned", Shuffle(value)); } }
    /// <summary>
    /// In memory only, 0 on each launch.
    /// </summary>
    public static int totalXPEarned;
    public static int waffleKeepOnTableTimeInSec;

    #endregion
}
