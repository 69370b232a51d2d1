/*
 * Holds the save snapshot pBGameData, builds new-game defaults for it and posts it through
 * PBManager. Awake publishes the component as the static instance and keeps it across scene loads.
 * DefineSize sizes every pBGameData array to match its counterpart in Global and related managers.
 * ResetAndSavePBGameDataToCloud calls DefineSize first, then zeroes progress, copies current flags
 * from Global, PitchSystem, StoreMenuState and PlayerPrefs, and posts. InitializeCity separately
 * allocates per-city save arrays, putting city indices 0 to 11 into city and 12 to 16 into
 * saveCityAfterBubbleTeaForPB.
 */
using System;
using UnityEngine;
using Miveria;

/// <summary>
/// ResetAndSavePBGameDataToCloud reaches DefineSize through the static instance, so some GameData
/// must have run Awake before that call.
/// </summary>
public class GameData : MonoBehaviour
{
    /// <summary>
    /// Null until Awake runs. Each later Awake on another GameData overwrites it, so the last
    /// component to wake is the one used.
    /// </summary>
    public static  GameData instance=null;
    /// <summary>
    /// Its arrays have no sizes that match the current game data until DefineSize allocates them.
    /// </summary>
    public PBGameData pBGameData;
    /// <summary>
    /// Static, so all GameData components share it. Only DefineSize sets it, and nothing in this
    /// class clears it.
    /// </summary>
    public static bool isAllGameDataInit;
    [Header("Data Index Just for Debug")]
    public int objectDataLengthForIOS;
    public string serverDataForIOS;
    /// <summary>
    /// Holds the per-city arrays for city indices 0 to 11. Each InitializeCity call replaces it.
    /// </summary>
    public SaveCityForPB city;
    /// <summary>
    /// Holds the same arrays for city indices 12 to 16. InitializeCity also replaces it with an
    /// empty object when a lower index is initialized.
    /// </summary>
    public SaveCityAfterBubbleTeaForPB saveCityAfterBubbleTeaForPB;

    private void Awake()
    {
        instance=this;
        // Keeps the GameObject alive across scene loads, so instance stays valid after a scene
        // change.
        DontDestroyOnLoad(this);
    }

    public void DefineSize()
    {
        // Each length mirrors the Global array it will later hold, so index i here matches index i
        // there. For a Global array of 30 levels, this allocates 30 zeroed slots.
        pBGameData.starsInEachLevel=new int[Global.starsAchievedPerLevel.Length];
        pBGameData.latestLevelUnlockedPerCity=new int[Global.latestLevelUnlocked.Length];
        pBGameData.citiesUnlocked=new bool[Global.citiesUnlocked.Length];
        // Allocates one slot per achievement ID. ResetAndSavePBGameDataToCloud fills each slot
        // with a new object.
        pBGameData.saveCityAchievements=new SaveCityAchievements[CustomAchievementsManager.achIDs.Length];
        // Fixed at 24 slots rather than taken from a Global length, unlike the arrays around it.
        pBGameData.isChallangeTimerEnd=new bool[24];
        pBGameData.starsAchievedPerChallangeLevel = new int[Global.starsAchievedPerChallangeLevel.Length];
        pBGameData.isChallengeEnabled = new bool[Global.isChallengeEnabled.Length];
        pBGameData.isChallangeUnlocked = new bool[Global.isChallangeUnlocked.Length];
        pBGameData.isChallangeCompleted = new bool[Global.isChallangeCompleted.Length];
        pBGameData.isChallangeRewardClaimed = new bool[Global.isChallangeRewardClaimed.Length];
        pBGameData.latestChallangeLevelUnlocked = new int[Global.latestChallangeLevelUnlocked.Length];
        // Only dailyBonusTimer below is filled here. ResetAndSavePBGameDataToCloud later writes
        // empty strings into challangeTimer.
        pBGameData.challangeTimer = new string[Global.challangeTimer.Length];
        // Empty, not null, slots: ResetAndSavePBGameDataToCloud copies the timers into them.
        pBGameData.dailyBonusTimer = new string[Global.dailyBonusTimer.Length];
        for (int i = 0; i < pBGameData.dailyBonusTimer.Length; i++)
            pBGameData.dailyBonusTimer[i] = string.Empty;
        for (int i = 0; i < Global.citiesUnlocked.Length; i++)
        {
            if (i > Global.totalCitiesImplemented)
                break;
        }
        // Marks the sizing as done.
        isAllGameDataInit = true;
    }

    /// <summary>
    /// Rebuilds both city save objects and allocates arrays on only one of them, chosen by
    /// cityIndex. The arrays are allocated, but their elements are not filled in here.
    /// </summary>
    public void InitializeCity(int cityIndex)
    {
        if (city != null)
        { 
            city = null; 
        }
        city = new SaveCityForPB();

        // Reset on every call. After initializing city 3, the bubble tea object is a fresh
        // instance with no arrays, even if an earlier call for city 13 had filled it.
        saveCityAfterBubbleTeaForPB = null;
        saveCityAfterBubbleTeaForPB = new SaveCityAfterBubbleTeaForPB();

        // An index outside 0 to 16 matches no case, which leaves both objects new and without
        // arrays.
        switch (cityIndex)
        {
            case 0:
                // City 0 is sized from the one-dimensional upgrade arrays. Every other city is
                // sized from the second dimension of the shared two-dimensional tables.
                city.appliances = new SaveKitchenAppliances[UpgradeManager.applianceUpgradeLevel.Length];
                city.products = new SaveKitchenProducts[UpgradeManager.productUpgradeLevel.Length];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.ingredientUpgradeLevel.Length];
                city.interiorUpgrade = new string[UpgradeManager.interiorUpgradeLevel.Length];
                // _newMissionLIst is indexed by cityIndex, so it needs an entry for every city
                // handled here.
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 1:
                // GetLength(1) is the per-row item count, which is the same for every city; only
                // interior upgrades and missions vary with cityIndex. For a table of size [12, 8],
                // each city gets 8 appliance slots.
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 2:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 3:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 4:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 5:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 6:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 7:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 8:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 9:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 10:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 11:
                city.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                city.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                city.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                city.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                city.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 12:
                // From index 12 on, the arrays go on saveCityAfterBubbleTeaForPB, and city keeps
                // its empty new instance.
                saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 13:
                saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 14:
                saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 15:
                saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
            case 16:
                saveCityAfterBubbleTeaForPB.appliances = new SaveKitchenAppliances[UpgradeManager.newCitiesApplianceUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.products = new SaveKitchenProducts[UpgradeManager.newCitiesProductUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.ingredients = new SaveKitchenIngredients[UpgradeManager.newCitiesIngredientUpgradeLevel.GetLength(1)];
                saveCityAfterBubbleTeaForPB.interiorUpgrade = new string[UpgradeManager.exteriorUpgradePerCity[cityIndex].interiorUpgrade.Length];
                saveCityAfterBubbleTeaForPB.cityMissions = new SaveCityMissions[NewMissionManager._newMissionLIst[cityIndex].Length];
                break;
        }
    }

    /// <summary>
    /// Puts progress back to new-game values while carrying over current flags, timers and purchase
    /// state, then posts. DefineSize must run first because the loops below write into the arrays
    /// it allocates.
    /// </summary>
    public void ResetAndSavePBGameDataToCloud()
    {
        instance.DefineSize();
        // Needs a GameData component on the same GameObject. Without one, GetComponent returns
        // null and the field access throws.
        pBGameData = GetComponent<GameData>().pBGameData;
        // Coins, gems and experience restart at zero, with a first experience target of 50 at
        // level 1.
        pBGameData.coins = 0;
        pBGameData.gems= 0;
        pBGameData.playerExperience = 0;
        pBGameData.playerExperienceTarget = 50;
        pBGameData.playerLevel = 1;

        // Flags are taken from Global rather than reset, so an unlocked, enabled or purchased auto
        // cooker keeps that state through the reset.
        pBGameData.isAutoCookerUnlockedForPasta = Global.isAutoCookerUnlockedForPasta;
        pBGameData.isAutoCookerEnabledForPasta = Global.isAutoCookerEnabledForPasta;
        pBGameData.isAutoCookerPurchased = Global.isAutoCookerPurchased;

        pBGameData.isAutoCookerEnabledForLorrara = Global.isAutoCookerEnabledForLorrara;
        pBGameData.isAutoCookerUnlockedForLorrara = Global.isAutoCookerUnlockedForLorrara;
        pBGameData.isAutoCookerPurchasedForLorrara = Global.isAutoCookerPurchasedForLorrara;

        pBGameData.isAutoCookerEnabledForAsian = Global.isAutoCookerEnabledForAsian;
        pBGameData.isAutoCookerUnlockedForAsian = Global.isAutoCookerUnlockedForAsian;
        pBGameData.isAutoCookerPurchasedForAsian = Global.isAutoCookerPurchasedForAsian;

        pBGameData.isAutoCookerEnabledForBreakfast = Global.isAutoCookerEnabledForBreakfast;
        pBGameData.isAutoCookerPurchasedForBreakFast = Global.isAutoCookerPurchasedForBreakFast;
        pBGameData.isAutoCookerUnlockedForBreakFast = Global.isAutoCookerUnlockedForBreakFast;

        pBGameData.isAutoCookerEnabledForIceCream = Global.isAutoCookerEnabledForIceCream;
        pBGameData.isAutoCookerPurchasedForIceCream = Global.isAutoCookerPurchasedForIceCream;
        pBGameData.isAutoCookerUnlockedForIceCream = Global.isAutoCookerUnlockedForIceCream;

        pBGameData.isAutoCookerEnabledForBubbleTea = Global.isAutoCookerEnabledForBubbleTea;
        pBGameData.isAutoCookerPurchasedForBubbleTea = Global.isAutoCookerPurchasedForBubbleTea;
        pBGameData.isAutoCookerUnlockedForBubbleTea = Global.isAutoCookerUnlockedForBubbleTea;
        pBGameData.IsCityUnlockOnboardingDone = Global.IsCityUnlockOnBoardingDone;
        pBGameData.isAutoOvenEnabledForBBQ = Global.isAutoOvenEnabledForBBQ;
        pBGameData.isAutoOvenPurchasedForBBQ = Global.isAutoOvenPurchasedForBBQ;
        pBGameData.isAutoOvenUnlockedForBBQ = Global.isAutoOvenUnlockedForBBQ;

        // Forced to true, while the other pitching flags keep their current PitchSystem values.
        pBGameData.canShowPitchingSystem = true;
        pBGameData.isPitchingSystemVariableSet = Global.isPitchingSystemVariableSet;
        pBGameData.IsStarterPackShown = PitchSystem.IsStarterPackShown;
        pBGameData.IsPurchasedHigherThanStarterPack = PitchSystem.IsPurchasedHigherThanStarterPack;
        // Set to -1 whatever the current purchase state is.
        pBGameData.PurchasedIAP_ID = -1;
        pBGameData.IsPurchasedStarterPack = PitchSystem.IsPurchasedStarterPack;
        pBGameData.CityIDStr = PitchSystem.CityIDStr;
        pBGameData.IsStarterPackTimerEnded = PitchSystem.IsStarterPackTimerEnded;
        pBGameData.IsStarterPackTimerStarted = PitchSystem.IsStarterPackTimerStarted;
        // Bounded by the Global length, which equals the array length DefineSize allocated.
        for (int i = 0; i < Global.starsAchievedPerLevel.Length; i++)
        {
            pBGameData.starsInEachLevel[i] = 0;
        }
        pBGameData.isCollectAllCoinsOnBoardingDone = Global.isCollectAllCoinsOnBoardingDone;

        pBGameData.IsSpecialItem_1_Unlocked = Global.IsSpecialItem_1_Unlocked;
        pBGameData.IsSpecialItem_2_Unlocked = Global.IsSpecialItem_2_Unlocked;
        pBGameData.ChocolateTruffleUnlocked = Global.ChocolateTruffleUnlocked;
        pBGameData.ChurrosUnlocked = Global.ChurrosUnlocked;
        pBGameData.DonutUnlocked = Global.DonutUnlocked;
        pBGameData.BBQKeyLimePieUnlock = Global.BBQKeyLimePieUnlock;
        pBGameData.asianPuddingUnlocked = Global.AsianPuddingUnlocked;
        pBGameData.BreakfastDanishPastryUnlock = Global.BreakfastDanishPastryUnlock;

        // Creates a new locked, unclaimed object for each slot, named from customAchievements at
        // the same index. customAchievements must therefore be at least as long as achIDs.
        for (int i = 0; i < CustomAchievementsManager.achIDs.Length; i++)
        {
            pBGameData.saveCityAchievements[i] = new SaveCityAchievements();
            pBGameData.saveCityAchievements[i].isUnlocked = false;
            pBGameData.saveCityAchievements[i].isClaimed = false;

            pBGameData.saveCityAchievements[i].name = CustomAchievementsManager.customAchievements[i].title;
        }
        CustomAchievementsManager.LoadCustomAchievements();

        for (int i = 0; i < Global.latestLevelUnlocked.Length; i++)
        {
            // Every city restarts at level 1, not 0.
            pBGameData.latestLevelUnlockedPerCity[i] = 1;
        }

        // Only the first city is unlocked. For 5 cities, the result is true, false, false, false,
        // false.
        for (int i = 0; i < Global.citiesUnlocked.Length; i++)
        {
            if (i == 0)
                pBGameData.citiesUnlocked[i] = true;
            else
                pBGameData.citiesUnlocked[i] = false;
        }

        // The challenge arrays are sized by DefineSize to their Global counterparts.
        for (int i = 0; i < Global.starsAchievedPerChallangeLevel.Length; i++)
        {
            pBGameData.starsAchievedPerChallangeLevel[i] = 0;
        }

        for (int i = 0; i < Global.starsAchievedPerLevel.Length; i++)
        {
            pBGameData.starsInEachLevel[i] = 0;
        }

        for (int i = 0; i < Global.isChallengeEnabled.Length; i++)
        {
            pBGameData.isChallengeEnabled[i] = false;
        }

        for (int i = 0; i < Global.isChallangeUnlocked.Length; i++)
        {
            pBGameData.isChallangeUnlocked[i] = false;
        }

        for (int i = 0; i < Global.isChallangeCompleted.Length; i++)
        {
            pBGameData.isChallangeCompleted[i] = false;
        }

        for (int i = 0; i < Global.isChallangeRewardClaimed.Length; i++)
        {
            pBGameData.isChallangeRewardClaimed[i] = false;
        }

        // Challenge progress also restarts at level 1, matching latestLevelUnlockedPerCity.
        for (int i = 0; i < Global.latestChallangeLevelUnlocked.Length; i++)
        {
            pBGameData.latestChallangeLevelUnlocked[i] = 1;
        }

        // The count comes from Global.isChallangedtimerEnd, while DefineSize allocates 24 slots,
        // so that Global array must hold no more than 24 entries.
        for (int i = 0; i < Global.isChallangedtimerEnd.Length; i++)
        {
            pBGameData.isChallangeTimerEnd[i] = false;
        }

        for (int i = 0; i < Global.challangeTimer.Length; i++)
        {
            pBGameData.challangeTimer[i] = string.Empty;
        }

        // Elapsed time is carried over from Global. The stored start date parts are cleared to 0,
        // the start time to an empty string, and challengeFirstTime is set to true.
        pBGameData.challangeElapsedTime = Global.challangeElapsedTime;
        pBGameData.challangeStartDate = 0;
        pBGameData.challangeStartMonth = 0;
        pBGameData.challangeStartYear = 0;
        pBGameData.challangeStartTime = string.Empty;
        pBGameData.challengeFirstTime = true;
        pBGameData.roundRobinIndexForChallenge = Global.RoundRobinIndexForChallenge;

        // These unlock flags are copied from Global even where the names differ; for example,
        // FishAndChipsCherryTratUnlock feeds cherryTartUnlocked.
        pBGameData.CookiesUnlocked = Global.CookiesUnlocked;
        pBGameData.CupCakeUnlocked = Global.CupCakeUnlocked;
        pBGameData.cherryTartUnlocked = Global.FishAndChipsCherryTratUnlock;
        pBGameData.CakePopUnlocked = Global.CakePopUnlock;
        pBGameData.FortuneCookiesUnlocked = Global.BubbleTeaFortuneCookiesUnlock;

        // Social flags come from FacebookManager and StoreMenuState statics rather than from
        // Global.
        pBGameData.isFBLaunchedOnce = FacebookManager.launchedOnce;
        pBGameData.isTwitterFollowed = StoreMenuState.isTwitterFollowed;
        pBGameData.twitterFollowedPopShown = StoreMenuState.twitterFollowedPopShown;
        pBGameData.isFBLikedOnce = StoreMenuState.isFBPageLiked;
        pBGameData.fbLikePopShown = StoreMenuState.fbLikePopShown;

        pBGameData.isExteriorUpgradeOnBoardingDone = Global.isExteriorUpgradeOnBoardingDone;

        // Each key falls back to an empty string when PlayerPrefs has no value for it, so a timer
        // that was never saved is stored as empty.
        pBGameData.startDateAutoCookerAvailableForPasta = PlayerPrefs.GetString("startDateAutoCookerTimer", string.Empty);
        pBGameData.startDateAutoCookerAvailableForTexMex = PlayerPrefs.GetString("startDateAutoCookerTimerTexMex", string.Empty);
        pBGameData.startDateAutoOvenAvailableForBBQ = PlayerPrefs.GetString("startDateAutoOvenTimerBBQ", string.Empty);
        pBGameData.startDateAutoCookerAvailableForAsian = PlayerPrefs.GetString("startDateAutoCookerTimerAsian", string.Empty);
        pBGameData.startDateAutoCookerAvailableForIceCream = PlayerPrefs.GetString("startDateAutoCookerAvailableForIceCream", string.Empty);
        pBGameData.startDateAutoCookerAvailableForBubbleTea = PlayerPrefs.GetString("startDateAutoCookerAvailableForBubbleTea", string.Empty);

        // Global.LoadDailyBonus runs before the copy, so the copied values are whatever it leaves
        // in Global.dailyBonusTimer. The inner null check passes for each slot that DefineSize
        // filled with empty strings.
        if (pBGameData.dailyBonusTimer != null)
        {
            Global.LoadDailyBonus();
            for (int i = 0; i < Global.dailyBonusTimer.Length; i++)
            {
                if (pBGameData.dailyBonusTimer[i] != null)
                {
                    pBGameData.dailyBonusTimer[i] = Global.dailyBonusTimer[i];
                }
            }
        }

        pBGameData.isRewardGivenForDataLoss = Global.isRewardGivenForDataLoss;

        pBGameData.playerTypePB = InAppPurchaseScript.typeOfPayer;
        pBGameData.offerBuyCounterDuringChineseEventPB = ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent;

        // Purchase counts, session totals and analytics counters are carried over unchanged, so
        // the reset keeps spending and session history.
        pBGameData.noOfPurchasesDonePB = Global.noOfPurchasesDone;
        pBGameData.sessionCount = Global.SessionCount;
        pBGameData.challengeCountForAnalytics = Global.challengeCountForAnalytics;
        pBGameData.totalOffersCompleted = Global.totalOffersCompleted;
        pBGameData.statPastaLevel = Global.statPastaLevel;
        pBGameData.totalPartiesStarted = Global.totalPartiesStarted;

        // Takes the Purchaser's IapData as it is at this moment.
        pBGameData.iapData = CompleteProject.Purchaser.IapData;

        pBGameData.lastPartyStartTime = Global.LastPartyStartTime;
        pBGameData.lastPartyClaimTime = Global.lastPartyClaimTime;

        pBGameData.totalUsdSpentOnIap = Global.totalUsdSpentOnIap;

        // Runs after every field is set. It receives only the fixed strings "appData" and "-1",
        // not pBGameData.
        Miveria.Events.PBManager.instance.PostAppData("appData", "-1");
    }
}
