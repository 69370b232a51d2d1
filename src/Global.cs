/*
 * Stores player progress, settings and unlock state in Unity PlayerPrefs through static members of
 * the partial Global class. Yes/no flags are properties over PlayerPrefsX bools, and they read or
 * write storage on every access with no in-memory copy. Most integer progress values pass through
 * Shuffle before PlayerPrefs.SetInt and come back through GetSecureInt or GetSecureInt2, which
 * apply Unshuffle, so a key must always be read with the scheme that wrote it. The Load and Save
 * pairs walk the class's static arrays and build each key from a base name plus the index, so the
 * array lengths decide how many keys are read or written. Load methods overwrite the in-memory
 * arrays and collections from storage, and the matching Save methods write them back under the
 * same keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class Global
{

    #region BOOLS FOR ON BOARDINGS

    /// <summary>
    /// Each onboarding flag defaults to false, so a fresh install, or a key that was never written,
    /// reports the step as not yet done. The key string, not the property name, is what ties a flag
    /// to existing saves. Changing a key makes every existing player read false again.
    /// </summary>
    public static bool isLevelUpOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isLevelUpOnBoardingDone", false); }
        set { PlayerPrefsX.SetBool("isLevelUpOnBoardingDone", value); }
    }

    public static bool isBurnedPastaOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isBurnedPastaOnBoardingDone", false); }
        set { PlayerPrefsX.SetBool("isBurnedPastaOnBoardingDone", value); }
    }

    public static bool isBasilUnlockedOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isBasilUnlockedOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isBasilUnlockedOnBoardingDone", value); }
    }

    public static bool isCheeseUnlockedOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isCheeseUnlockedOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isCheeseUnlockedOnBoardingDone", value); }
    }

    public static bool isOlivesUnlockedOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isOlivesUnlockedOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isOlivesUnlockedOnBoardingDone", value); }
    }

    public static bool isLemonTeaOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isLemonTeaOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isLemonTeaOnBoardingDone", value); }
    }

    public static bool isCheeseCakeOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isCheeseCakeOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isCheeseCakeOnBoardingDone", value); }
    }

    public static bool isRanOutOfCheeseOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isRanOutOfCheeseOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isRanOutOfCheeseOnBoardingDone", value); }
    }

    public static bool isRanOutOfBruschettaOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isRanOutOfBruschettaOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isRanOutOfBruschettaOnBoardingDone", value); }
    }

    public static bool isPeachTeaOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isPeachTeaOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isPeachTeaOnBoardingDone", value); }
    }

    public static bool isBruschettaOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isBruschettaOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isBruschettaOnBoardingDone", value); }
    }

    public static bool isCollectAllCoinsOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isCollectAllCoinsOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isCollectAllCoinsOnBoardingDone", value); }
    }

    /// <summary>
    /// The stored key here is "isBakerFirstOrderDone", not the property name. Renaming the property
    /// keeps saved progress only if this string stays the same.
    /// </summary>
    public static bool isBakerFirstOrderOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isBakerFirstOrderDone", false); }
        set
        { PlayerPrefsX.SetBool("isBakerFirstOrderDone", value); }
    }

    public static bool isBakerGlazeButterCakeOnBoardingDone
    {
        get
        {
            return PlayerPrefsX.GetBool("isBakerGlazeButterCakeOnBoardingDone", false);
        }
        set
        {
            PlayerPrefsX.SetBool("isBakerGlazeButterCakeOnBoardingDone", value);
        }
    }

    /// <summary>
    /// From here on some flag names start with a capital "Is", and their keys match that exactly.
    /// PlayerPrefs keys are case-sensitive, so the capital letter has to stay in the key string.
    /// </summary>
    public static bool IsMeringueForGarnishingOnBoardingDone
    {
        get
        {
            return PlayerPrefsX.GetBool("IsMeringueForGarnishingOnBoardingDone", false);
        }
        set
        {
            PlayerPrefsX.SetBool("IsMeringueForGarnishingOnBoardingDone", value);
        }
    }

    public static bool IsGlazeUnlockingOnBoardingDone
    {
        get
        {
            return PlayerPrefsX.GetBool("IsGlazeUnlockingOnBoardingDone", false);
        }
        set
        {
            PlayerPrefsX.SetBool("IsGlazeUnlockingOnBoardingDone", value);
        }
    }

    public static bool IsQuestActivatedOnBoardingDone
    {
        get
        {
            return PlayerPrefsX.GetBool("IsQuestActivatedOnBoardingDone", false);
        }
        set
        {
            PlayerPrefsX.SetBool("IsQuestActivatedOnBoardingDone", value);
        }
    }

    /// <summary>
    /// This is a separate key from IsQuestActivatedOnBoardingDone, so the two flags are set and
    /// read on their own and can differ.
    /// </summary>
    public static bool IsQuestActivatedOnBoardingDone1
    {
        get
        {
            return PlayerPrefsX.GetBool("IsQuestActivatedOnBoardingDone1", false);
        }
        set
        {
            PlayerPrefsX.SetBool("IsQuestActivatedOnBoardingDone1", value);
        }
    }

    public static bool IsQuestClaimedOnBoardingDone
    {
        get
        {
            return PlayerPrefsX.GetBool("IsQuestClaimedOnBoardingDone", false);
        }
        set
        {
            PlayerPrefsX.SetBool("IsQuestClaimedOnBoardingDone", value);
        }
    }

    /// <summary>
    /// As with the baker flag, the stored key "isPizzaFirstOrderDone" differs from the property
    /// name and has to stay as it is for existing saves.
    /// </summary>
    public static bool isPizzaFirstOrderOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isPizzaFirstOrderDone", false); }
        set
        { PlayerPrefsX.SetBool("isPizzaFirstOrderDone", value); }
    }

    public static bool isPizzaBakeWithOliveOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isPizzaBakeWithOliveOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isPizzaBakeWithOliveOnBoardingDone", value); }
    }

    public static bool isWelcomingOnBoardingDone
    {
        get
        { return PlayerPrefsX.GetBool("isWelcomingOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isWelcomingOnBoardingDone", value); }
    }

    /// <summary>
    /// The key leaves out "On" ("isLetsStartCookingBoardingDone"). Saved values are found only
    /// under this exact spelling.
    /// </summary>
    public static bool isLetsStartCookingOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isLetsStartCookingBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isLetsStartCookingBoardingDone", value); }
    }

    public static bool isUpgradeScreenOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isUpgradeScreenOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isUpgradeScreenOnBoardingDone", value); }
    }

    public static bool isMissionOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isMissionOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isMissionOnBoardingDone", value); }
    }

    public static bool isAchievementOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isAchievementOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isAchievementOnBoardingDone", value); }
    }

    public static bool isExteriorUpgradeOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isExteriorUpgradeOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isExteriorUpgradeOnBoardingDone", value); }
    }

    public static bool isStatEarningInfoOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isStatEarningInfoOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isStatEarningInfoOnBoardingDone", value); }
    }

    public static bool isStatUpgradeInfoOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isStatUpgradeInfoOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isStatUpgradeInfoOnBoardingDone", value); }
    }

    public static bool isCruiseRoyaleOnBoardingDone
    {
        get { return PlayerPrefsX.GetBool("isCruiseRoyaleOnBoardingDone", false); }
        set
        { PlayerPrefsX.SetBool("isCruiseRoyaleOnBoardingDone", value); }
    }

    #endregion

    #region BOOLS FOR SOUNDS

    /// <summary>
    /// Both sound toggles default to true, so audio is on until a player turns it off and the false
    /// value is stored.
    /// </summary>
    public static bool isBGMusicOn
    {
        get { return PlayerPrefsX.GetBool("isBGMusicOn", true); }
        set { PlayerPrefsX.SetBool("isBGMusicOn", value); }
    }

    public static bool isSfxOn
    {
        get { return PlayerPrefsX.GetBool("isSfxOn", true); }
        set { PlayerPrefsX.SetBool("isSfxOn", value); }
    }

    /// <summary>
    /// This flag defaults to false, like the onboarding flags, even though it sits with the sound
    /// settings.
    /// </summary>
    public static bool customCharFace
    {
        get { return PlayerPrefsX.GetBool("customCharFace", false); }
        set { PlayerPrefsX.SetBool("customCharFace", value); }
    }

    #endregion

    /// <summary>
    /// Loads the current level no of cities.
    /// </summary>
    public static void LoadCurrentLevelOfCities()
    {
        // The loop is bounded by currentLevelNo but also indexes nextLevelNo, so nextLevelNo must
        // be at least as long or this throws IndexOutOfRangeException.
        for (int i = 0; i < currentLevelNo.Length; i++)
        {
            // Keys are "curLN" or "nLN" plus the city index, for example "curLN0". GetSecureInt
            // reverses the Shuffle done in SaveCurrentLevelOfCities.
            currentLevelNo[i] = GetSecureInt("curLN" + i, 0);
            nextLevelNo[i] = GetSecureInt("nLN" + i, 0);
        }
    }

    /// <summary>
    /// Saves the current level no of cities.
    /// </summary>
    public static void SaveCurrentLevelOfCities()
    {
        for (int i = 0; i < currentLevelNo.Length; i++)
        {
            // Values are shuffled before they are stored so that GetSecureInt can unshuffle them.
            // Writing a raw int here would make the load read back a different number.
            PlayerPrefs.SetInt("curLN" + i, Shuffle(currentLevelNo[i]));
            PlayerPrefs.SetInt("nLN" + i, Shuffle(nextLevelNo[i]));
        }
    }

    /// <summary>
    /// Loads the challange current level no of cities.
    /// </summary>
    public static void LoadChallangeCurrentLevelOfCities()
    {
        // The challenge keys are the normal level keys with a "c" prefix. As above,
        // challangeNextLevelNo must be at least as long as challangeCurrentLevelNo.
        for (int i = 0; i < challangeCurrentLevelNo.Length; i++)
        {
            challangeCurrentLevelNo[i] = GetSecureInt("ccurLN" + i, 0);
            challangeNextLevelNo[i] = GetSecureInt("cnLN" + i, 0);
        }
    }

    /// <summary>
    /// Loads the event current level no of cities.
    /// </summary>
    public static void LoadEventCurrentLevelOfCities()
    {
        // The seasonal event keeps a single current and next level, not one per city, so no index
        // is added to the key.
        seasonalEventCurrentLevelNo = GetSecureInt("securLN", 0);
        seasonalEventNextLevelNo = GetSecureInt("secnLN", 0);
    }

    /// <summary>
    /// Saves the challange current level no of cities.
    /// </summary>
    public static void SaveChallangeCurrentLevelOfCities()
    {
        for (int i = 0; i < challangeCurrentLevelNo.Length; i++)
        {
            PlayerPrefs.SetInt("ccurLN" + i, Shuffle(challangeCurrentLevelNo[i]));
            PlayerPrefs.SetInt("cnLN" + i, Shuffle(challangeNextLevelNo[i]));
        }
    }

    /// <summary>
    /// Saves the event current level no of cities.
    /// </summary>
    public static void SaveEventCurrentLevelOfCities()
    {
        PlayerPrefs.SetInt("securLN", Shuffle(seasonalEventCurrentLevelNo));
        PlayerPrefs.SetInt("secnLN", Shuffle(seasonalEventNextLevelNo));
    }

    /// <summary>
    /// Loads the stars achieved per level.
    /// </summary>
    public static void LoadStarsAchievedPerLevel()
    {
        // Each level's star count is stored under "starsAchievedPerLevel" plus the array index,
        // shuffled, and a missing key reads as 0.
        for (int i = 0; i < starsAchievedPerLevel.Length; i++)
        {
            starsAchievedPerLevel[i] = GetSecureInt("starsAchievedPerLevel" + i, 0);
        }
    }

    /// <summary>
    /// Loads the event stars achieved per level.
    /// </summary>
    public static void LoadEventStarsAchievedPerLevel()
    {
        // This key differs from the normal star key ("...SeasonalEventLevel"), so event stars
        // never overwrite normal level stars.
        for (int i = 0; i < starsAchievedPerSeasonalEvent.Length; i++)
        {
            starsAchievedPerSeasonalEvent[i] = GetSecureInt("starsAchievedPerSeasonalEventLevel" + i, 0);
        }
    }

    /// <summary>
    /// Saves the stars achieved per level.
    /// </summary>
    public static void SaveStarsAchievedPerLevel()
    {
        for (int i = 0; i < starsAchievedPerLevel.Length; i++)
        {
            PlayerPrefs.SetInt("starsAchievedPerLevel" + i, Shuffle(starsAchievedPerLevel[i]));
        }
    }

    /// <summary>
    /// Loads the challange stars achieved per level.
    /// </summary>
    public static void LoadChallangeStarsAchievedPerLevel()
    {
        // The challenge star key puts "Challange" in the middle
        // ("starsChallangeAchievedPerLevel"). SaveChallangeStarsAchievedPerLevel writes that same
        // spelling.
        for (int i = 0; i < starsAchievedPerChallangeLevel.Length; i++)
        {
            starsAchievedPerChallangeLevel[i] = GetSecureInt("starsChallangeAchievedPerLevel" + i, 0);
        }
    }

    /// <summary>
    /// Saves the event stars achieved per level.
    /// </summary>
    public static void SaveEventStarsAchievedPerLevel()
    {
        for (int i = 0; i < starsAchievedPerSeasonalEvent.Length; i++)
        {
            PlayerPrefs.SetInt("starsAchievedPerSeasonalEventLevel" + i, Shuffle(starsAchievedPerSeasonalEvent[i]));
        }
    }

    /// <summary>
    /// Saves the challange stars achieved per level.
    /// </summary>
    public static void SaveChallangeStarsAchievedPerLevel()
    {
        for (int i = 0; i < starsAchievedPerChallangeLevel.Length; i++)
        {
            PlayerPrefs.SetInt("starsChallangeAchievedPerLevel" + i, Shuffle(starsAchievedPerChallangeLevel[i]));
        }
    }

    /// <summary>
    /// Loads the is city data loaded from cloud.
    /// </summary>
    public static void LoadIsCityDataLoadedFromCloud()
    {
        // These flags are plain PlayerPrefsX bools with no Shuffle step. A missing key means that
        // city's data has not been loaded from the cloud.
        for (int i = 0; i < isCityDataLoadedFromCloud.Length; i++)
        {
            isCityDataLoadedFromCloud[i] = PlayerPrefsX.GetBool("isCityDataLoadedFromCloud" + i, false);
        }
    }

    /// <summary>
    /// Saves the is city data loaded from cloud.
    /// </summary>
    public static void SaveIsCityDataLoadedFromCloud()
    {
        for (int i = 0; i < isCityDataLoadedFromCloud.Length; i++)
        {
            PlayerPrefsX.SetBool("isCityDataLoadedFromCloud" + i, isCityDataLoadedFromCloud[i]);
        }
    }

    /// <summary>
    /// Loads the city details.
    /// </summary>
    public static void LoadCityDetails()
    {
        // Every array indexed in this loop must be at least as long as citiesUnlocked, which sets
        // the city count.
        for (int i = 0; i < citiesUnlocked.Length; i++)
        {
            // City 0 is always treated as unlocked. A stored "CUL0" value is ignored on load even
            // though SaveCityDetails writes it.
            if (i == 0)
            {
                citiesUnlocked[i] = true;
            }
            else
            {
                citiesUnlocked[i] = PlayerPrefsX.GetBool("CUL" + i, false);
            }

            // The first two cities count as shipped with the game. They are forced to be not
            // downloadable and already downloaded, whatever is stored.
            if (i < 2)
            {
                citiesDownloadable[i] = false;
                citiesDownloaded[i] = true;
            }
            else
            {
                // For later cities, a missing key means the city can be downloaded but has not
                // been downloaded yet.
                citiesDownloadable[i] = PlayerPrefsX.GetBool("citiesDownloadable" + i, true);
                citiesDownloaded[i] = PlayerPrefsX.GetBool("citiesDownloaded" + i, false);
            }

            lastLevelPopUpShowedPerCity[i] = PlayerPrefsX.GetBool("lastLevelPopUpShowedPerCity" + i, false);
            lastLevelPopUpShowedPerCityWithAll3StarComplete[i] = PlayerPrefsX.GetBool("lastLevelPopUpShowedPerCityWithAll3StarComplete" + i, false);
            allStarLevelsCountPerCity[i] = GetSecureInt("allStarLevelsCountPerCity" + i, 0);
            // A city with no saved progress starts with level 1 as its latest unlocked level, not
            // 0.
            latestLevelUnlocked[i] = GetSecureInt("latestLevelUnlocked" + i, 1);
        }

        // This builds one list of level names per city from "CITY{i}LAS{j}" keys. Example: if city
        // 2 has an allStarLevelsCountPerCity of 3, it reads CITY2LAS0, CITY2LAS1 and CITY2LAS2.
        // The count must therefore be loaded first, which the loop above does.
        for (int i = 0; i < citiesUnlocked.Length; i++)
        {
            List<string> levelNames = new List<string>();

            for (int j = 0; j < allStarLevelsCountPerCity[i]; j++)
            {
                if (!levelNames.Contains("CITY" + i + "LAS" + j))
                {
                    levelNames.Add(PlayerPrefs.GetString("CITY" + i + "LAS" + j, null));
                }
            }
            // A city that already has an entry keeps its existing list. Calling this method again
            // does not replace lists that are already loaded.
            if (!levelAllStars.ContainsKey(i))
            {
                levelAllStars.Add(i, levelNames);
            }
        }

        // Each city gets a fixed array of 40 attempt counters. Level indexes of 40 or more have no
        // slot.
        for (int i = 0; i < citiesUnlocked.Length; i++)
        {
            int[] attemptCount = new int[40];

            for (int j = 0; j < attemptCount.Length; j++)
            {
                // Attempt counts are stored as plain ints with no Shuffle, matching the plain
                // SetInt in SaveCityDetails.
                attemptCount[j] = PlayerPrefs.GetInt("CITY" + i + "LACPC" + j, 0);
            }
            // As with levelAllStars, an existing entry for the city is kept, and the freshly read
            // array is discarded.
            if (!levelAttemptCountPerCity.ContainsKey(i))
            {
                levelAttemptCountPerCity.Add(i, attemptCount);
            }
        }

        // Each seg_container flag is a plain bool, and a missing key reads as false.
        for (int i = 0; i < seg_container.Length; i++)
        {
            seg_container[i] = PlayerPrefsX.GetBool("seg_container" + i, false);
        }
    }

    /// <summary>
    /// Saves the cloud save list.
    /// </summary>
    public static void SaveCloudSaveList()
    {
        // The list entries are stored as plain ints under "listOfKeysToBePushedtoCloud" plus the
        // position. The list's length is not stored.
        for (int i = 0; i < listOfKeysToBePushedtoCloud.Count; i++)
        {
            PlayerPrefs.SetInt("listOfKeysToBePushedtoCloud" + i, listOfKeysToBePushedtoCloud[i]);
        }
    }

    /// <summary>
    /// Loads the cloud save list.
    /// </summary>
    public static void LoadCloudSaveList()
    {
        // Loading only overwrites slots that already exist, so the list must already have its full
        // length before this call. A missing key reads as 0.
        for (int i = 0; i < listOfKeysToBePushedtoCloud.Count; i++)
        {
            listOfKeysToBePushedtoCloud[i] = PlayerPrefs.GetInt("listOfKeysToBePushedtoCloud" + i);
        }
    }

    /// <summary>
    /// Saves the city details.
    /// </summary>
    public static void SaveCityDetails()
    {
        // This mirrors LoadCityDetails under the same keys. It also writes
        // latestChallangeLevelUnlocked, which is read back by LoadChallengeCityDetails rather than
        // by LoadCityDetails.
        for (int i = 0; i < citiesUnlocked.Length; i++)
        {
            PlayerPrefsX.SetBool("CUL" + i, citiesUnlocked[i]);
            PlayerPrefsX.SetBool("citiesDownloadable" + i, citiesDownloadable[i]);
            PlayerPrefsX.SetBool("citiesDownloaded" + i, citiesDownloaded[i]);
            PlayerPrefsX.SetBool("lastLevelPopUpShowedPerCity" + i, lastLevelPopUpShowedPerCity[i]);
            PlayerPrefsX.SetBool("lastLevelPopUpShowedPerCityWithAll3StarComplete" + i, lastLevelPopUpShowedPerCityWithAll3StarComplete[i]);
            PlayerPrefs.SetInt("allStarLevelsCountPerCity" + i, Shuffle(allStarLevelsCountPerCity[i]));
            PlayerPrefs.SetInt("latestLevelUnlocked" + i, Shuffle(latestLevelUnlocked[i]));
            PlayerPrefs.SetInt("latestChallangeLevelUnlocked" + i, Shuffle(latestChallangeLevelUnlocked[i]));
        }

        // The dictionary is read with indexer keys 0 to Count-1, so it relies on the keys being
        // consecutive from 0, which is how LoadCityDetails adds them. Only as many names as the
        // list holds are written. The load reads allStarLevelsCountPerCity[i] names, so that count
        // and the list length must agree for the data to round-trip.
        for (int i = 0; i < levelAllStars.Count; i++)
        {
            for (int j = 0; j < levelAllStars[i].Count; j++)
            {
                PlayerPrefs.SetString("CITY" + i + "LAS" + j, levelAllStars[i][j]);
            }
        }

        // Every slot of each city's attempt array is written, including zeros, as plain ints.
        for (int i = 0; i < levelAttemptCountPerCity.Count; i++)
        {
            for (int j = 0; j < levelAttemptCountPerCity[i].Length; j++)
            {
                PlayerPrefs.SetInt("CITY" + i + "LACPC" + j, levelAttemptCountPerCity[i][j]);
            }
        }

        // Each seg_container flag is written back as a plain bool under "seg_container" plus its
        // index.
        for (int i = 0; i < seg_container.Length; i++)
        {
            PlayerPrefsX.SetBool("seg_container" + i, seg_container[i]);
        }
    }

    /// <summary>
    /// Saves the challenge city details.
    /// </summary>
    public static void SaveChallengeCityDetails()
    {
        // The four challenge flag arrays are indexed up to citiesUnlocked.Length, so each must be
        // at least as long as citiesUnlocked.
        for (int i = 0; i < citiesUnlocked.Length; i++)
        {
            PlayerPrefsX.SetBool("isChallengeEnabled" + i, isChallengeEnabled[i]);
            PlayerPrefsX.SetBool("isChallangeUnlocked" + i, isChallangeUnlocked[i]);
            PlayerPrefsX.SetBool("isChallangeCompleted" + i, isChallangeCompleted[i]);
            PlayerPrefsX.SetBool("isChallangeRewardClaimed" + i, isChallangeRewardClaimed[i]);
        }

        for (int i = 0; i < isChallengeShownForNewCity.Length; i++)
        {
            PlayerPrefsX.SetBool("isChallengeShownForNewCity" + i, isChallengeShownForNewCity[i]);
        }

        // Challenge city picks are stored as plain ints, with no Shuffle.
        for (int i = 0; i < randomCitiesChallengeArray.Length; i++)
        {
            PlayerPrefs.SetInt("randomCitiesChallengeArray" + i, randomCitiesChallengeArray[i]);
        }
    }

    /// <summary>
    /// Loads the challenge city details.
    /// </summary>
    public static void LoadChallengeCityDetails()
    {
        for (int i = 0; i < citiesUnlocked.Length; i++)
        {
            // This value is written by SaveCityDetails, not SaveChallengeCityDetails. A missing
            // key defaults to level 1, matching latestLevelUnlocked.
            latestChallangeLevelUnlocked[i] = GetSecureInt("latestChallangeLevelUnlocked" + i, 1);
            isChallengeEnabled[i] = PlayerPrefsX.GetBool("isChallengeEnabled" + i, false);
            isChallangeUnlocked[i] = PlayerPrefsX.GetBool("isChallangeUnlocked" + i, false);
            isChallangeCompleted[i] = PlayerPrefsX.GetBool("isChallangeCompleted" + i, false);
            isChallangeRewardClaimed[i] = PlayerPrefsX.GetBool("isChallangeRewardClaimed" + i, false);
        }

        for (int i = 0; i < isChallengeShownForNewCity.Length; i++)
        {
            isChallengeShownForNewCity[i] = PlayerPrefsX.GetBool("isChallengeShownForNewCity" + i, false);
        }

        for (int i = 0; i < randomCitiesChallengeArray.Length; i++)
        {
            // A slot with no stored pick reads as -1 rather than 0.
            randomCitiesChallengeArray[i] = PlayerPrefs.GetInt("randomCitiesChallengeArray" + i, -1);
        }
    }

    /// <summary>
    /// Saves the challangedtimer end.
    /// </summary>
    public static void SaveChallangedtimerEnd()
    {
        for (int i = 0; i < isChallangedtimerEnd.Length; i++)
        {
            PlayerPrefsX.SetBool("isChallangedtimerEnd" + i, isChallangedtimerEnd[i]);
        }
    }

    /// <summary>
    /// Saves the challangedtimer end.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveChallangedtimerEnd(int i)
    {
        // This overload writes just one city's flag. An index outside isChallangedtimerEnd throws
        // rather than being ignored.
        PlayerPrefsX.SetBool("isChallangedtimerEnd" + i, isChallangedtimerEnd[i]);
    }

    /// <summary>
    /// Loads the challangedtimer end.
    /// </summary>
    public static void LoadChallangedtimerEnd()
    {
        for (int i = 0; i < isChallangedtimerEnd.Length; i++)
        {
            isChallangedtimerEnd[i] = PlayerPrefsX.GetBool("isChallangedtimerEnd" + i, false);
        }
    }

    /// <summary>
    /// Saves the date.
    /// </summary>
    public static void SaveDate()
    {
        // The challenge start day, month and year are kept as three separate shuffled ints. Each
        // reads back as 0 when missing.
        PlayerPrefs.SetInt("Date", Shuffle(challangeStartDate));
    }

    /// <summary>
    /// Loads the date.
    /// </summary>
    public static void LoadDate()
    {
        challangeStartDate = GetSecureInt("Date", 0);
    }

    /// <summary>
    /// Saves the month.
    /// </summary>
    public static void SaveMonth()
    {
        PlayerPrefs.SetInt("Month", Shuffle(challangeStartMonth));
    }

    /// <summary>
    /// Loads the month.
    /// </summary>
    public static void LoadMonth()
    {
        challangeStartMonth = GetSecureInt("Month", 0);
    }

    /// <summary>
    /// Saves the year.
    /// </summary>
    public static void SaveYear()
    {
        PlayerPrefs.SetInt("Year", Shuffle(challangeStartYear));
    }

    /// <summary>
    /// Loads the year.
    /// </summary>
    public static void LoadYear()
    {
        challangeStartYear = GetSecureInt("Year", 0);
    }


    /// <summary>
    /// Saves the time.
    /// </summary>
    public static void SaveTime()
    {
        // The start time is kept as a plain string, and LoadTime returns an empty string when it
        // was never saved.
        PlayerPrefs.SetString("challangeStartTime", challangeStartTime);
    }

    /// <summary>
    /// Loads the time.
    /// </summary>
    public static void LoadTime()
    {
        challangeStartTime = PlayerPrefs.GetString("challangeStartTime", string.Empty);
    }

    /// <summary>
    /// This function is used to set the particular popup  - completed functionality.
    /// </summary>
    public static bool SettingChallengeFnshPopup
    {
        // The stored key is "chalFnshPopEnable" and it defaults to false.
        get { return PlayerPrefsX.GetBool("chalFnshPopEnable", false); }
        set { PlayerPrefsX.SetBool("chalFnshPopEnable", value); }
    }

    /// <summary>
    /// Saves the unlock of the Lfired.
    /// </summary>
    public static void SaveLFiredUnlock()
    {
        // The three Lfirebase arrays are stored as plain PlayerPrefsX bools, one key per index,
        // each with a single-index save overload.
        for (int i = 0; i < Lfirebase_Unlocked.Length; i++)
        {
            PlayerPrefsX.SetBool("Lfirebase_Unlocked" + i, Lfirebase_Unlocked[i]);
        }
    }

    /// <summary>
    /// Saves the unlock of the Lfired at specific index.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveLFiredUnlock(int i)
    {
        PlayerPrefsX.SetBool("Lfirebase_Unlocked" + i, Lfirebase_Unlocked[i]);
    }

    /// <summary>
    /// Loads the unlock of the Lfired.
    /// </summary>
    public static void LoadLFiredUnlock()
    {
        for (int i = 0; i < Lfirebase_Unlocked.Length; i++)
        {
            // No default is passed here, so a missing key reads whatever PlayerPrefsX.GetBool
            // returns without a default argument.
            Lfirebase_Unlocked[i] = PlayerPrefsX.GetBool("Lfirebase_Unlocked" + i);
        }
    }

    /// <summary>
    /// Saves the enable of the Lfired.
    /// </summary>
    public static void SaveLFiredEnable()
    {
        for (int i = 0; i < Lfirebase_Enabled.Length; i++)
        {
            PlayerPrefsX.SetBool("Lfirebase_Enabled" + i, Lfirebase_Enabled[i]);
        }
    }

    /// <summary>
    /// Saves the enable of the Lfired at specific index.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveLFiredEnable(int i)
    {
        PlayerPrefsX.SetBool("Lfirebase_Enabled" + i, Lfirebase_Enabled[i]);
    }

    /// <summary>
    /// Loads the enable of the Lfired.
    /// </summary>
    public static void LoadLFiredEnable()
    {
        for (int i = 0; i < Lfirebase_Enabled.Length; i++)
        {
            Lfirebase_Enabled[i] = PlayerPrefsX.GetBool("Lfirebase_Enabled" + i);
        }
    }

    /// <summary>
    /// Saves the completed of the Lfired.
    /// </summary>
    public static void SaveLFiredCompleted()
    {
        for (int i = 0; i < Lfirebase_Completed.Length; i++)
        {
            PlayerPrefsX.SetBool("Lfirebase_Completed" + i, Lfirebase_Completed[i]);
        }
    }

    /// <summary>
    /// Saves the completed of the Lfired at specific index.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveLFiredCompleted(int i)
    {
        PlayerPrefsX.SetBool("Lfirebase_Completed" + i, Lfirebase_Completed[i]);
    }

    /// <summary>
    /// Loads the completed of the Lfired.
    /// </summary>
    public static void LoadLFiredCompleted()
    {
        for (int i = 0; i < Lfirebase_Completed.Length; i++)
        {
            Lfirebase_Completed[i] = PlayerPrefsX.GetBool("Lfirebase_Completed" + i);
        }
    }

    /// <summary>
    /// Saves the chal tot coins.
    /// </summary>
    public static void SaveChallTotCoins()
    {
        for (int i = 0; i < totalCoinsEarnedPerChallengeLocation.Length; i++)
        {
            PlayerPrefs.SetInt("totalCoinsEarnedPerChallengeLocation" + i, Shuffle(totalCoinsEarnedPerChallengeLocation[i]));
        }
    }

    /// <summary>
    /// Saves the chal tot coins for specific index.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveChallTotCoins(int i)
    {
        // This writes only one location's total, shuffled like the full-array save, so
        // LoadChallTotCoins reads it back the same way.
        PlayerPrefs.SetInt("totalCoinsEarnedPerChallengeLocation" + i, Shuffle(totalCoinsEarnedPerChallengeLocation[i]));
    }

    /// <summary>
    /// Loads the chal tot coins.
    /// </summary>
    public static void LoadChallTotCoins()
    {
        for (int i = 0; i < totalCoinsEarnedPerChallengeLocation.Length; i++)
        {
            // A location with no saved total reads as 0.
            totalCoinsEarnedPerChallengeLocation[i] = GetSecureInt("totalCoinsEarnedPerChallengeLocation" + i, 0);
        }
    }

    /// <summary>
    /// Saves the chal tot gems.
    /// </summary>
    public static void SaveChallTotGems()
    {
        for (int i = 0; i < totalGemsEarnedPerChallengeLocation.Length; i++)
        {
            PlayerPrefs.SetInt("totalGemsEarnedPerChallengeLocation" + i, Shuffle(totalGemsEarnedPerChallengeLocation[i]));
        }
    }

    /// <summary>
    /// Saves the chal tot gems for specific index.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveChallTotGems(int i)
    {
        // This writes only one location's gem total, shuffled to match LoadChallTotGems.
        PlayerPrefs.SetInt("totalGemsEarnedPerChallengeLocation" + i, Shuffle(totalGemsEarnedPerChallengeLocation[i]));
    }

    /// <summary>
    /// Loads the chal tot gems.
    /// </summary>
    public static void LoadChallTotGems()
    {
        for (int i = 0; i < totalGemsEarnedPerChallengeLocation.Length; i++)
        {
            totalGemsEarnedPerChallengeLocation[i] = GetSecureInt("totalGemsEarnedPerChallengeLocation" + i, 0);
        }
    }

    /// <summary>
    /// Loads the daily bonus.
    /// </summary>
    public static void LoadDailyBonus()
    {
        // The loop is bounded by dailyBonusAmount but fills dailyBonusTimer, so dailyBonusTimer
        // must be at least as long as dailyBonusAmount. SaveDailyBonus uses the same bound.
        for (int i = 0; i < dailyBonusAmount.Length; i++)
        {
            dailyBonusTimer[i] = PlayerPrefs.GetString("dailyBonusTimer" + i, string.Empty);
        }
    }

    /// <summary>
    /// Saves the daily bonus.
    /// </summary>
    public static void SaveDailyBonus()
    {
        for (int i = 0; i < dailyBonusAmount.Length; i++)
        {
            // Timers are plain strings, and an unsaved timer loads as an empty string.
            PlayerPrefs.SetString("dailyBonusTimer" + i, dailyBonusTimer[i]);
        }
    }

    /// <summary>
    /// Saves the daily bonus at specific index.
    /// </summary>
    /// <param name="i">The index.</param>
    public static void SaveDailyBonus(int i)
    {
        // This writes only one timer string, so an index past the end of dailyBonusTimer throws.
        PlayerPrefs.SetString("dailyBonusTimer" + i, dailyBonusTimer[i]);
    }

    /// <summary>
    /// Loads the challange timer.
    /// </summary>
    public static void LoadChallangeTimer()
    {
        for (int i = 0; i < challangeTimer.Length; i++)
        {
            // The stored key is spelled "challangerTimer", unlike the field name. The save methods
            // use the same spelling.
            challangeTimer[i] = PlayerPrefs.GetString("challangerTimer" + i, string.Empty);
        }
    }

    /// <summary>
    /// Saves the challange timer.
    /// </summary>
    public static void SaveChallangeTimer()
    {
        for (int i = 0; i < challangeTimer.Length; i++)
        {
            PlayerPrefs.SetString("challangerTimer" + i, challangeTimer[i]);
        }
    }

    /// <summary>
    /// This overload writes one challenge timer under the same key spelling as the full save.
    /// </summary>
    public static void SaveChallangeTimer(int i)
    {
        PlayerPrefs.SetString("challangerTimer" + i, challangeTimer[i]);
    }

    /// <summary>
    /// Loads the notification date for challenge of every city.
    /// </summary>
    public static void LoadnotificationDateForChallenge()
    {
        for (int i = 0; i < notificationDateForChallenge.Length; i++)
        {
            // An empty string means no challenge notification date has been saved for the city.
            notificationDateForChallenge[i] = PlayerPrefs.GetString("notificationDateForChallenge" + i, string.Empty);
        }
    }

    /// <summary>
    /// Saves the day of the player's latest level-up.
    /// </summary>
    public static void SavePlayerLevelUpDay()
    {
        // This stores the local current time formatted with the current culture. Any code that
        // parses it back must use a culture that reads that format.
        PlayerPrefs.SetString("PlayerLevelUpDay", DateTime.Now.ToString());
    }

    /// <summary>
    /// Loads the level bonus index.
    /// </summary>
    public static void LoadLevelBonusIndex()
    {
    }

    /// <summary>
    /// Saves the level bonus index.
    /// </summary>
    public static void SaveLevelBonusIndex()
    {
    }

    #region SETTINGS FOR ITEMS
    /// <summary>
    /// Item unlock values are shuffled ints that read as 0 until set. Several use short keys such
    /// as "Ing2U", and those exact strings are what existing saves are found under.
    /// </summary>
    public static int WhiteSaucePastaUnlocked
    {
        get { return GetSecureInt("WhiteSaucePastaUnlocked", 0); }
        set { PlayerPrefs.SetInt("WhiteSaucePastaUnlocked", Shuffle(value)); }
    }

    public static int Ingredient2Unlocked
    {
        get { return GetSecureInt("Ing2U", 0); }
        set { PlayerPrefs.SetInt("Ing2U", Shuffle(value)); }
    }

    public static int Ingredient3Unlocked
    {
        get { return GetSecureInt("Ing3U", 0); }
        set { PlayerPrefs.SetInt("Ing3U", Shuffle(value)); }
    }

    public static int TomatoUnlocked
    {
        get { return GetSecureInt("TomatoU", 0); }
        set { PlayerPrefs.SetInt("TomatoU", Shuffle(value)); }
    }

    public static int SideBeverage1Unlocked
    {
        get { return GetSecureInt("SB1U", 0); }
        set { PlayerPrefs.SetInt("SB1U", Shuffle(value)); }
    }

    public static int SideBeverage2Unlocked
    {
        get { return GetSecureInt("SB2U", 0); }
        set { PlayerPrefs.SetInt("SB2U", Shuffle(value)); }
    }

    public static int IsSpecialItem_1_Unlocked
    {
        get { return GetSecureInt("SIU1", 0); }
        set { PlayerPrefs.SetInt("SIU1", Shuffle(value)); }
    }
    public static int IsSpecialItem_2_Unlocked
    {
        get { return GetSecureInt("SIU2", 0); }
        set { PlayerPrefs.SetInt("SIU2", Shuffle(value)); }
    }
    /// <summary>
    /// These unlocks are plain PlayerPrefsX bools and read as false until set. The appetizer key is
    /// shortened to "isAppetUnlocked".
    /// </summary>
    public static bool isAppetizerUnlocked
    {
        get { return PlayerPrefsX.GetBool("isAppetUnlocked", false); }
        set { PlayerPrefsX.SetBool("isAppetUnlocked", value); }
    }

    public static bool isBasilUnlocked
    {
        get { return PlayerPrefsX.GetBool("isBasilUnlocked", false); }
        set { PlayerPrefsX.SetBool("isBasilUnlocked", value); }
    }

    public static bool isFoodWarmerUnlocked
    {
        get { return PlayerPrefsX.GetBool("isFoodWarmerUnlocked", false); }
        set { PlayerPrefsX.SetBool("isFoodWarmerUnlocked", value); }
    }
    #endregion

    public static int playerID
    {
        // The player ID goes through the same Shuffle and GetSecureInt pair as other progress
        // ints, and it reads 0 when never set.
        get { return GetSecureInt("PiD", 0); }
        set { PlayerPrefs.SetInt("PiD", Shuffle(value)); }
    }

    // Special items powers
    public static int SI_2_Count
    {
        // A missing key gives a starting count of 8. Example: setting the count to 0 stores
        // Shuffle(0) = 1431655765, and reading finds the key and unshuffles it back to 0 instead
        // of returning 8.
        get { return GetSecureInt2("SI_2_Count", 8); }
        set { PlayerPrefs.SetInt("SI_2_Count", Shuffle(value)); }
    }
    public static int ChocolateTruffleCount
    {
        get { return GetSecureInt2("ChocolateTruffleCount", 8); }
        set { PlayerPrefs.SetInt("ChocolateTruffleCount", Shuffle(value)); }
    }

    public static int ChurrosCount
    {
        get { return GetSecureInt2("ChurrosCount", 8); }
        set { PlayerPrefs.SetInt("ChurrosCount", Shuffle(value)); }
    }

    public static int DonutCount
    {
        get { return GetSecureInt2("DonutCount", 8); }
        set { PlayerPrefs.SetInt("DonutCount", Shuffle(value)); }
    }

    /// <summary>
    /// Shuffles the specified x.
    /// </summary>
    /// <param name="x">The x.</param>
    /// <returns></returns>
    public static int Shuffle(int x)
    {
        // This applies four masked delta swaps, each exchanging the bits picked by the mask with
        // the bits that lie the shift distance above them, and then XORs with 0x55555555. Each
        // step is its own inverse, which lets Unshuffle undo them in reverse order. Example: 2 has
        // only bit 1 set. The first three swaps leave it alone, the last moves it to bit 2 giving
        // 4, and the XOR yields 0x55555551.
        int t = (x ^ (x >> 8)) & 0x0000ff00;
        x = x ^ t ^ (t << 8);
        t = (x ^ (x >> 4)) & 0x00f000f0;
        x = x ^ t ^ (t << 4);
        t = (x ^ (x >> 2)) & 0x0c0c0c0c;
        x = x ^ t ^ (t << 2);
        // None of the masks reach bits filled by the arithmetic right shift, and each t shifted
        // left stays within 32 bits, so negative inputs round-trip as well.
        t = (x ^ (x >> 1)) & 0x22222222;
        x = x ^ t ^ (t << 1);
        x = x ^ 0x55555555;
        return x;
    }

    /// <summary>
    /// Reverses the shuffel logic performed in Shuffel function.
    /// </summary>
    /// <param name="x">The x.</param>
    /// <returns></returns>
    public static int Unshuffle(int x)
    {
        // This undoes Shuffle by taking its steps in reverse: first the XOR, then the 1, 2, 4 and
        // 8 bit swaps. Example: 0x55555551 XOR the mask is 4, and the 1-bit swap moves bit 2 back
        // to bit 1, giving 2.
        x = x ^ 0x55555555;
        int t = (x ^ (x >> 1)) & 0x22222222;
        x = x ^ t ^ (t << 1);
        t = (x ^ (x >> 2)) & 0x0c0c0c0c;
        x = x ^ t ^ (t << 2);
        t = (x ^ (x >> 4)) & 0x00f000f0;
        x = x ^ t ^ (t << 4);
        t = (x ^ (x >> 8)) & 0x0000ff00;
        x = x ^ t ^ (t << 8);
        return x;
    }

    /// <summary>
    /// Gets the secure int using name - given as parameter. With the default value as fallback
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="defaultValue">The default value.</param>
    /// <returns></returns>
    public static int GetSecureInt(string name, int defaultValue)
    {
        // A raw stored value that is not greater than defaultValue returns defaultValue unchanged,
        // which also covers a missing key. Only larger raw values are unshuffled. Example:
        // Shuffle(0) is stored as 1431655765, which is above a default of 0, so it reads back as
        // 0.
        if (PlayerPrefs.GetInt(name, defaultValue) <= defaultValue)
            return defaultValue;
        // The value is read a second time here and unshuffled, giving the number that was passed
        // to Shuffle when it was saved.
        return Unshuffle(PlayerPrefs.GetInt(name, defaultValue));
    }

    /// <summary>
    /// Gets the secure int of a counter using name - given as parameter. With the default value as
    /// fallback
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="defaultValue">The default value.</param>
    /// <returns></returns>
    public static int GetSecureInt2(string name, int defaultValue)
    {
        // Only a missing key returns defaultValue. Any stored value is unshuffled, so a count whose
        // shuffled form is small or negative still reads back as written.
        if (!PlayerPrefs.HasKey(name))
            return defaultValue;
        // The default passed to GetInt is never used, because the key is known to exist at this
        // point.
        return Unshuffle(PlayerPrefs.GetInt(name, defaultValue));
    }
}
