using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Keeps the day's quests and the milestone (grand reward) progress. The kitchens report what the
/// player does through OnEventForQuest; a quest of that type (and sub type, and city for a city
/// quest) moves on, and once its target is reached it is completed and can be claimed once
/// (ClaimQuest), which pays its coins and gems. Every claim counts towards the milestone.
/// The quests are made from the definitions that DailyQuestServerHandler holds, one quest per
/// definition, at the first start of each day. All of it is kept in PlayerPrefs as one
/// DailyQuestPBSaveData (the quests, and each counter under its own key with its type).
/// </summary>
public partial class DailyQuestManager : MonoBehaviour
{
    public static DailyQuestManager Instance;

    /// <summary>
    /// Raised with true when a quest is completed, so the quest toast plays.
    /// </summary>
    public static event Action<bool> showToastEvent;

    /// <summary>
    /// The CustomerID.iCustomerDailyQuestID (1 to 6, -1 for none) of the customer being served.
    /// The kitchens set it before the customer pays; the tip event that follows counts it for the
    /// serve-customer quests.
    /// </summary>
    public static int iCurrentCustomerServed = -1;

    /// <summary>
    /// Set when the quests have been refreshed, asking the quest panel to show itself; opening the
    /// panel by hand clears it.
    /// </summary>
    public static bool isShowDailyQuestUIOnRefresh;

    public static bool isDisableOnboardingAfterDataConflict;

    /// <summary>
    /// Set when the refresh claimed quests the player had completed but not claimed, so the quest
    /// panel tells the player (DailyQuestUIHandler.ShowUnclaimedQuestUI clears it).
    /// </summary>
    public bool b_isShowUnlockedPopUp;

    /// <summary>
    /// Time left until the grand reward offer runs out; at zero or less it shows as expired.
    /// </summary>
    public TimeSpan differenceInGrandRewardTimer;

    /// <summary>
    /// Days the grand reward offer lasts (the milestone reward is the weekly reward).
    /// </summary>
    const int iGrandRewardDays = 7;

    const string strSaveKey = "DailyQuestPBSaveData";
    const string strRewardGivenKey = "bIsRewardGiven_";

    static DailyQuestPBSaveData mSaveData;
    static DateTime mNextQuestRefreshTime;
    static DateTime mGrandRewardEndTime;

    #region Saved values

    /// <summary>
    /// The day's quests (the same list that is saved).
    /// </summary>
    public static List<DailyQuest> list_DailyQuest
    {
        get { return SaveData.m_Quest; }
    }

    /// <summary>
    /// 1 while quest data (definitions and milestones) is in hand, 0 when there is none.
    /// </summary>
    public static int isDailyQuestEnabled
    {
        get { return GetSavedInt("isDailyQuestEnabled", 0); }
        set { SetSavedValue("isDailyQuestEnabled", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    /// <summary>
    /// 0 after a refresh until the day's quests have been made, then 1.
    /// </summary>
    public static int isQuestPickedAfterRefresh
    {
        get { return GetSavedInt("isQuestPickedAfterRefresh", 0); }
        set { SetSavedValue("isQuestPickedAfterRefresh", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    /// <summary>
    /// Quests claimed towards the current milestone.
    /// </summary>
    public static int iTotalQuestClaimedOverAll
    {
        get { return GetSavedInt("iTotalQuestClaimedOverAll", 0); }
        set { SetSavedValue("iTotalQuestClaimedOverAll", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    /// <summary>
    /// Quests claimed today.
    /// </summary>
    public static int iTotalQuestClaimedPerDay
    {
        get { return GetSavedInt("iTotalQuestClaimedPerDay", 0); }
        set { SetSavedValue("iTotalQuestClaimedPerDay", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    /// <summary>
    /// Claims the current milestone needs (its entry in the milestone target list).
    /// </summary>
    public static int iTotalDailyQuesForMilestone
    {
        get { return GetSavedInt("iTotalDailyQuesForMilestone", 0); }
        set { SetSavedValue("iTotalDailyQuesForMilestone", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    /// <summary>
    /// Milestones claimed so far: the index into the milestone target and reward lists.
    /// </summary>
    public static int iDailyQuestMilestoneRepeatCount
    {
        get { return GetSavedInt("iDailyQuestMilestoneRepeatCount", 0); }
        set { SetSavedValue("iDailyQuestMilestoneRepeatCount", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    public int iDailyQuestPartyBusReward
    {
        get { return GetSavedInt("iDailyQuestPartyBusReward", 0); }
        set { SetSavedValue("iDailyQuestPartyBusReward", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    public int iPartyBusDisableReward
    {
        get { return GetSavedInt("iPartyBusDisableReward", 0); }
        set { SetSavedValue("iPartyBusDisableReward", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    public int iDailyQuestClaimed_LifeTime
    {
        get { return GetSavedInt("iDailyQuestClaimed_LifeTime", 0); }
        set { SetSavedValue("iDailyQuestClaimed_LifeTime", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    public int iDailyQuestMilestoneClaimed_LifeTime
    {
        get { return GetSavedInt("iDailyQuestMilestoneClaimed_LifeTime", 0); }
        set { SetSavedValue("iDailyQuestMilestoneClaimed_LifeTime", e_DailyQuest_PlayerPrefType.intVal, value.ToString()); }
    }

    static DateTime NextQuestRefreshTime
    {
        get { return mNextQuestRefreshTime; }
        set
        {
            mNextQuestRefreshTime = value;
            SetSavedValue("strNextQuestRefreshTime", e_DailyQuest_PlayerPrefType.StringVal, value.ToString("o", CultureInfo.InvariantCulture));
        }
    }

    static DateTime GrandRewardEndTime
    {
        get { return mGrandRewardEndTime; }
        set
        {
            mGrandRewardEndTime = value;
            SetSavedValue("strGrandRewardEndTime", e_DailyQuest_PlayerPrefType.StringVal, value.ToString("o", CultureInfo.InvariantCulture));
        }
    }

    static DailyQuestPBSaveData SaveData
    {
        get
        {
            if (mSaveData == null)
            {
                LoadQuestData();
            }
            return mSaveData;
        }
    }

    static void LoadQuestData()
    {
        string json = PlayerPrefs.GetString(strSaveKey, string.Empty);
        mSaveData = string.IsNullOrEmpty(json) ? null : JsonUtility.FromJson<DailyQuestPBSaveData>(json);
        if (mSaveData == null)
        {
            mSaveData = new DailyQuestPBSaveData();
        }
        if (mSaveData.m_Quest == null)
            mSaveData.m_Quest = new List<DailyQuest>();
        if (mSaveData.mKeys == null || mSaveData.mValues == null || mSaveData.mKeys.Count != mSaveData.mValues.Count)
        {
            mSaveData.mKeys = new List<string>();
            mSaveData.mValues = new List<DailyQuestPlayerPrefData>();
        }

        mNextQuestRefreshTime = GetSavedTime("strNextQuestRefreshTime");
        mGrandRewardEndTime = GetSavedTime("strGrandRewardEndTime");
    }

    static void SaveQuestData()
    {
        PlayerPrefs.SetString(strSaveKey, JsonUtility.ToJson(SaveData));
    }

    static string GetSavedValue(string key, string defaultValue)
    {
        int index = SaveData.mKeys.IndexOf(key);
        return index < 0 ? defaultValue : SaveData.mValues[index].str_SavedValue;
    }

    static int GetSavedInt(string key, int defaultValue)
    {
        int value;
        return int.TryParse(GetSavedValue(key, string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
    }

    static bool GetSavedBool(string key)
    {
        bool value;
        return bool.TryParse(GetSavedValue(key, string.Empty), out value) && value;
    }

    static DateTime GetSavedTime(string key)
    {
        DateTime value;
        return DateTime.TryParse(GetSavedValue(key, string.Empty), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : DateTime.MinValue;
    }

    static void SetSavedValue(string key, e_DailyQuest_PlayerPrefType type, string value)
    {
        int index = SaveData.mKeys.IndexOf(key);
        if (index < 0)
        {
            SaveData.mKeys.Add(key);
            SaveData.mValues.Add(new DailyQuestPlayerPrefData());
            index = SaveData.mKeys.Count - 1;
        }
        SaveData.mValues[index].mType = type;
        SaveData.mValues[index].str_SavedValue = value;
        SaveQuestData();
    }

    static void DeleteSavedValue(string key)
    {
        int index = SaveData.mKeys.IndexOf(key);
        if (index >= 0)
        {
            SaveData.mKeys.RemoveAt(index);
            SaveData.mValues.RemoveAt(index);
        }
    }

    #endregion

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        LoadQuestData();
    }

    void Start()
    {
        SetQuestDataOnGameStart();
    }

    void Update()
    {
        DateTime now = DateTime.Now;

        // A new day refreshes the quests; quests not made yet are made as soon as the data is in.
        if (now >= NextQuestRefreshTime || (isQuestPickedAfterRefresh == 0 && HasServerData()))
        {
            SetQuestDataOnGameStart();
        }

        differenceInGrandRewardTimer = GrandRewardEndTime - now;
        OnTimersUpdated(NextQuestRefreshTime - now, differenceInGrandRewardTimer);
    }

    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
        {
            SaveQuestData();
            PlayerPrefs.Save();
        }
    }

    void OnApplicationQuit()
    {
        SaveQuestData();
        PlayerPrefs.Save();
    }

    static bool HasServerData()
    {
        DailyQuestServerHandler server = DailyQuestServerHandler.Instance;
        return server != null
            && server.lis_dailyQuestDataFromServer != null && server.lis_dailyQuestDataFromServer.Count > 0
            && server.lis_dailyQuestMilestoneData != null && server.lis_dailyQuestMilestoneData.Count > 0
            && server.lis_dailyQuestMilestoneData[0].arr_iTargetCount.Count > 0;
    }

    /// <summary>
    /// Brings the quests up to date: refreshes them when the day has turned, makes the day's
    /// quests from the server's definitions if that has not been done yet, and sets the
    /// milestone from the server's milestone list.
    /// </summary>
    public void SetQuestDataOnGameStart()
    {
        bool hasServerData = HasServerData();
        isDailyQuestEnabled = hasServerData ? 1 : 0;

        if (DateTime.Now >= NextQuestRefreshTime)
        {
            RefreshQuests();
        }

        if (!hasServerData)
            return;

        if (isQuestPickedAfterRefresh == 0)
        {
            PickQuests();
        }

        if (GrandRewardEndTime == DateTime.MinValue)
        {
            SetTimerForGrandReward();
        }
        SetMileStoneReward();
    }

    /// <summary>
    /// The day's end: quests completed but not claimed are claimed for the player (and the panel
    /// is asked to say so), the day's counters start again and the next refresh is set for the
    /// next midnight.
    /// </summary>
    void RefreshQuests()
    {
        bool isAnyClaimedForPlayer = false;
        foreach (DailyQuest quest in list_DailyQuest)
        {
            if (quest.m_bIsCompleted && !GetSavedBool(strRewardGivenKey + quest.m_iQuestID))
            {
                ClaimQuest(quest);
                isAnyClaimedForPlayer = true;
            }
        }
        b_isShowUnlockedPopUp = isAnyClaimedForPlayer;

        foreach (DailyQuest quest in list_DailyQuest)
        {
            DeleteSavedValue(strRewardGivenKey + quest.m_iQuestID);
        }

        isQuestPickedAfterRefresh = 0;
        iTotalQuestClaimedPerDay = 0;
        NextQuestRefreshTime = DateTime.Today.AddDays(1);
        isShowDailyQuestUIOnRefresh = true;

        OnQuestsRefreshed();
    }

    /// <summary>
    /// One quest for each server definition. A definition's quest gets harder and richer each
    /// time it has been claimed: its repeat count picks the entry of the target and reward lists
    /// (the last entry once the count is past the end).
    /// </summary>
    void PickQuests()
    {
        List<DailyQuestDataFromServer> definitions = DailyQuestServerHandler.Instance.lis_dailyQuestDataFromServer;

        Dictionary<int, int> repeatCounts = new Dictionary<int, int>();
        foreach (DailyQuest quest in list_DailyQuest)
        {
            if (quest.m_iDailyQuestArrayID >= 0)
                repeatCounts[quest.m_iDailyQuestArrayID] = quest.m_iRepeatCount;
        }

        list_DailyQuest.Clear();
        for (int i = 0; i < definitions.Count; i++)
        {
            DailyQuestDataFromServer definition = definitions[i];
            if (definition == null || definition.arr_iTargetCount == null || definition.arr_iTargetCount.Count == 0)
                continue;

            DailyQuest quest = new DailyQuest();
            quest.ResetDailyQuestData();

            int repeatCount = 0;
            repeatCounts.TryGetValue(i, out repeatCount);
            int tier = Mathf.Min(repeatCount, definition.arr_iTargetCount.Count - 1);

            quest.m_iQuestID = list_DailyQuest.Count + 1;
            quest.m_iDailyQuestArrayID = i;
            quest.m_iDailyQuestSubArrayID = tier;
            quest.m_iRepeatCount = repeatCount;
            quest.m_strTitleKey = definition.str_Title;
            quest.m_strDescriptionKey = definition.str_Description;
            quest.m_strEnglishTitleForAnalytics = definition.str_AnalyticsTitle;
            quest.mDailyQuestType = definition.mDailyQuestType;
            quest.mDailyQuestSubType = definition.mDailyQuestSubType;
            quest.m_iTarget = definition.arr_iTargetCount[tier];
            quest.m_iCoinRewards = GetTierValue(definition.arr_iCoinReward, tier);
            quest.m_iGemRewards = GetTierValue(definition.arr_iGemReward, tier);

            // Variant B of the reward test multiplies the rewards by the tier's multiplier.
            int multiplier = GetTierValue(definition.arr_iABVariantMultiplier, tier);
            if (Global.dailyQuestVariant == "B" && multiplier > 0)
            {
                quest.m_iCoinRewards *= multiplier;
                quest.m_iGemRewards *= multiplier;
            }
            quest.m_bIsCoinReward = quest.m_iCoinRewards > 0;
            quest.m_bIsGemReward = quest.m_iGemRewards > 0;

            quest.m_bIsCitySpecific = definition.m_bIsCitySpecific || definition.mDailyQuestType == e_QUEST_TYPE.CityLevels;
            // every quest has a city, where its row's Go-to leads; only a city-specific one counts that city's events alone
            quest.m_cityID = PickCity(quest);
            quest.m_bIsLocked = false;

            list_DailyQuest.Add(quest);
        }

        isQuestPickedAfterRefresh = 1;
        SaveQuestData();
    }

    static int GetTierValue(List<int> values, int tier)
    {
        if (values == null || values.Count == 0)
            return 0;
        return values[Mathf.Min(tier, values.Count - 1)];
    }

    /// <summary>
    /// A random city the player has unlocked; for a city-level quest, one whose unlocked levels
    /// reach the quest's level when there is such a city.
    /// </summary>
    static int PickCity(DailyQuest quest)
    {
        List<int> cities = new List<int>();
        List<int> citiesWithLevel = new List<int>();
        for (int i = 0; i <= Global.totalCitiesImplemented && i < Global.citiesUnlocked.Length; i++)
        {
            if (!Global.citiesUnlocked[i])
                continue;
            cities.Add(i);
            if (i < Global.latestLevelUnlocked.Length && Global.latestLevelUnlocked[i] >= quest.m_iTarget)
                citiesWithLevel.Add(i);
        }
        if (quest.mDailyQuestType == e_QUEST_TYPE.CityLevels && citiesWithLevel.Count > 0)
            cities = citiesWithLevel;
        if (cities.Count == 0)
            return 0;
        return cities[UnityEngine.Random.Range(0, cities.Count)];
    }

    public static void OnEventForQuest<TQuestType, TQuestSubType>(TQuestType questType, TQuestSubType questSubType, int value = -1, int levelNumber = -1)
    {
        if (questType is e_QUEST_TYPE type && questSubType is e_QUEST_SUB_TYPE subType)
        {
            OnEventForQuest(type, subType, value, levelNumber);
        }
    }

    /// <summary>
    /// Something the player did: value is the amount (coins, tip, stars), -1 for one; levelNumber
    /// is the level for the level quests, -1 otherwise. A tip event is sent once per customer
    /// whose order is complete, so it also counts the customer for the serve-customer quests.
    /// A caller that names no sub type (the oriental street's) means None.
    /// </summary>
    public static void OnEventForQuest(e_QUEST_TYPE questType, e_QUEST_SUB_TYPE questSubType = e_QUEST_SUB_TYPE.None, int value = -1, int levelNumber = -1)
    {
        bool isChanged = false;
        int amount = value < 0 ? 1 : value;

        foreach (DailyQuest quest in list_DailyQuest)
        {
            if (quest.m_bIsLocked || quest.m_bIsCompleted || quest.m_bIsClaimed)
                continue;
            if (quest.m_bIsCitySpecific && quest.m_cityID != Global.cityID)
                continue;

            if (questType == e_QUEST_TYPE.TipsCollect && quest.mDailyQuestType == e_QUEST_TYPE.ServeCustomers)
            {
                if (quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.None || (int)quest.mDailyQuestSubType == iCurrentCustomerServed)
                {
                    isChanged |= AddProgress(quest, 1);
                }
                continue;
            }

            if (quest.mDailyQuestType != questType)
                continue;
            if (quest.mDailyQuestSubType != e_QUEST_SUB_TYPE.None && quest.mDailyQuestSubType != questSubType)
                continue;

            switch (questType)
            {
                case e_QUEST_TYPE.CityLevels:
                    // The quest names one level of its city; finishing it completes the quest.
                    if (levelNumber == quest.m_iTarget)
                    {
                        quest.m_iProgression = 1;
                        quest.m_bIsCompleted = true;
                        showToastEvent?.Invoke(true);
                        isChanged = true;
                    }
                    break;
                case e_QUEST_TYPE.UniqueLevels:
                    // Each level counts once.
                    int levelKey = Global.cityID * 1000 + levelNumber;
                    if (levelNumber >= 0 && !quest.m_iLevelNumberForContinuousLevelCount.Contains(levelKey))
                    {
                        quest.m_iLevelNumberForContinuousLevelCount.Add(levelKey);
                        isChanged |= AddProgress(quest, 1);
                    }
                    break;
                case e_QUEST_TYPE.CompleteLevels:
                    isChanged |= AddProgress(quest, 1);
                    break;
                default:
                    isChanged |= AddProgress(quest, amount);
                    break;
            }
        }

        if (questType == e_QUEST_TYPE.TipsCollect)
        {
            iCurrentCustomerServed = -1;
        }

        if (isChanged)
        {
            SaveQuestData();
            OnQuestProgressed();
        }
    }

    static bool AddProgress(DailyQuest quest, int amount)
    {
        if (amount <= 0)
            return false;

        quest.m_iProgression = Mathf.Min(quest.m_iProgression + amount, quest.m_iTarget);
        if (quest.m_iProgression >= quest.m_iTarget)
        {
            quest.m_bIsCompleted = true;
            showToastEvent?.Invoke(true);
        }
        return true;
    }

    /// <summary>
    /// Pays a completed quest's coins and gems and counts the claim for the day and the
    /// milestone. A quest is paid once: the quest row marks it claimed before its coins fly in,
    /// so the payment is recorded under the quest's own key.
    /// </summary>
    public void ClaimQuest(DailyQuest quest)
    {
        if (quest == null || !quest.m_bIsCompleted)
            return;
        if (GetSavedBool(strRewardGivenKey + quest.m_iQuestID))
            return;

        quest.m_bIsClaimed = true;
        quest.m_iRepeatCount++;
        SetSavedValue(strRewardGivenKey + quest.m_iQuestID, e_DailyQuest_PlayerPrefType.BoolVal, bool.TrueString);

        GameManager.TC += quest.m_iCoinRewards;
        GameManager.TG += quest.m_iGemRewards;

        iTotalQuestClaimedPerDay++;
        iTotalQuestClaimedOverAll++;
    }

    /// <summary>
    /// Sets the milestone the claims count towards: the entry of the server's milestone list at
    /// the repeat count, the last entry once the count is past the end.
    /// </summary>
    public void SetMileStoneReward()
    {
        if (!HasServerData())
            return;

        DailyQuestMilestoneData milestone = DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0];
        int last = milestone.arr_iTargetCount.Count - 1;
        if (milestone.arr_iCoinRewards.Count > 0)
            last = Mathf.Min(last, milestone.arr_iCoinRewards.Count - 1);
        if (milestone.arr_iGemRewards.Count > 0)
            last = Mathf.Min(last, milestone.arr_iGemRewards.Count - 1);

        if (iDailyQuestMilestoneRepeatCount > last)
        {
            iDailyQuestMilestoneRepeatCount = last;
        }
        iTotalDailyQuesForMilestone = milestone.arr_iTargetCount[iDailyQuestMilestoneRepeatCount];
    }

    /// <summary>
    /// Starts the grand reward offer's time again (a week from now).
    /// </summary>
    public void SetTimerForGrandReward()
    {
        GrandRewardEndTime = DateTime.Now.AddDays(iGrandRewardDays);
        differenceInGrandRewardTimer = GrandRewardEndTime - DateTime.Now;
    }

    /// <summary>
    /// Time left as hours:minutes:seconds, 00:00:00 once it has run out.
    /// </summary>
    static string GetTimeText(TimeSpan timeLeft)
    {
        if (timeLeft.TotalSeconds <= 0)
            return "00:00:00";
        return string.Format("{0:00}:{1:00}:{2:00}", (int)timeLeft.TotalHours, timeLeft.Minutes, timeLeft.Seconds);
    }

    // The quest panel's part (DailyQuestManager.UI.cs): shows the timers, the badges after a
    // refresh and after progress.
    partial void OnTimersUpdated(TimeSpan questRefreshLeft, TimeSpan grandRewardLeft);
    partial void OnQuestsRefreshed();
    static partial void OnQuestProgressed();
}
