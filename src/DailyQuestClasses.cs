/*
 * Serializable data holders for daily quests. DailyQuest carries one quest's state (target,
 * progression, completion and claim flags, rewards, and indices into configuration arrays), and
 * ResetDailyQuestData returns it to an unpicked, locked state. DailyQuestPBSaveData bundles a list
 * of quests with a list of string keys and a list of typed string values for saving.
 * DailyQuestDataFromServer holds one quest's configuration, where targets and rewards are lists of
 * candidate values rather than the single values a DailyQuest keeps. Apart from constructors that
 * allocate lists and the reset, none of these types has behaviour.
 */
using System.Collections.Generic;
using UnityEngine;
using System;




#region class DailyQuest
[System.Serializable]
public class DailyQuest
{
    /// <summary>
    /// Allocating the list here lets ResetDailyQuestData call Clear on it without a null check.
    /// </summary>
    public DailyQuest()
    {
        m_iLevelNumberForContinuousLevelCount = new List<int>();
    }

    public string           m_strTitleKey;
    public string           m_strDescriptionKey;
    public bool             m_bIsCompleted;
    public bool             m_bIsClaimed;
    public bool             m_bIsCoinReward;
    public bool             m_bIsGemReward;
    public bool             m_bIsLocked;
    public bool             m_bIsCitySpecific;
    public int              m_iQuestID;
    public e_QUEST_TYPE     mDailyQuestType;
    public e_QUEST_SUB_TYPE mDailyQuestSubType;
    public int              m_iTarget;
    public int              m_iProgression;
    public string           m_strEnglishTitleForAnalytics   = string.Empty;
    /// <summary>
    /// -1 until the quest is picked, which gives it the city its Go-to leads to (reset sets it back);
    /// m_bIsCitySpecific says whether only that city's events count.
    /// </summary>
    public int              m_cityID                        = -1;
    public int              m_iCoinRewards;
    public int              m_iGemRewards;
    public int              m_iXPRewards;
    /// <summary>
    /// -1 marks that no configuration entry is chosen; ResetDailyQuestData writes -1 back here and
    /// into the sub-array index.
    /// </summary>
    public int              m_iDailyQuestArrayID            = -1;
    public int              m_iDailyQuestSubArrayID         = -1;
    public int              m_iRepeatCount;
    /// <summary>
    /// An empty string means no player-pref key is attached; reset restores that.
    /// </summary>
    public string           m_sPlayerPrefToChange           = string.Empty;
    public List<int>        m_iLevelNumberForContinuousLevelCount;


    /// <summary>
    /// The title and description keys, m_iQuestID and the analytics title are left untouched, so
    /// the quest keeps its identity and only its picked state is cleared. The level-number list is
    /// emptied in place rather than replaced.
    /// </summary>
    public void ResetDailyQuestData()
    {
        m_iTarget                   = 0;
        m_iProgression              = 0;
        m_bIsCitySpecific           = false;
        m_bIsLocked                 = true;
        m_bIsCompleted              = false;
        m_bIsClaimed                = false;
        m_bIsGemReward              = false;
        m_bIsCoinReward             = false;
        m_cityID                    = -1;
        mDailyQuestType             = e_QUEST_TYPE.none;
        mDailyQuestSubType          = e_QUEST_SUB_TYPE.None;
        m_iCoinRewards              = 0;
        m_iGemRewards               = 0;
        m_iXPRewards                = 0;
        m_iDailyQuestArrayID        = -1;
        m_iDailyQuestSubArrayID     = -1;
        m_iRepeatCount              = 0;
        m_sPlayerPrefToChange       = string.Empty;
        m_iLevelNumberForContinuousLevelCount.Clear();
    }

}
#endregion


#region class DailyQuestPBSaveData
[System.Serializable]
public class DailyQuestPBSaveData
{
    /// <summary>
    /// All three lists start empty rather than null, so a fresh save object can be filled with Add
    /// straight away.
    /// </summary>
    public DailyQuestPBSaveData()
    {
        m_Quest     = new List<DailyQuest>();
        mKeys       = new List<string>();
        mValues     = new List<DailyQuestPlayerPrefData>();
    }

    public List<DailyQuest>                 m_Quest;
    public List<string>                     mKeys;
    public List<DailyQuestPlayerPrefData>   mValues;
}
#endregion


#region class DailyQuestPlayerPrefData
[System.Serializable]
public class DailyQuestPlayerPrefData
{
    public e_DailyQuest_PlayerPrefType  mType;
    /// <summary>
    /// The value is kept as a string whatever mType says; turning it back into another type happens
    /// outside this class.
    /// </summary>
    public string                       str_SavedValue = string.Empty;
}
#endregion


#region DailyQuestDataFromServer
[Serializable]
public class DailyQuestDataFromServer
{
    /// <summary>
    /// Every candidate-value list starts empty, never null.
    /// </summary>
    public DailyQuestDataFromServer()
    {
        arr_iTargetCount                    = new List<int>();
        arr_iLevelCountForStars             = new List<int>();
        arr_iCoinReward                     = new List<int>();
        arr_iGemReward                      = new List<int>();
        arr_iABVariantMultiplier            = new List<int>();
    }

    public string           str_Title;
    public string           str_Description;
    public string           str_AnalyticsTitle;
    public bool             m_bIsCitySpecific;
    public e_QUEST_TYPE     mDailyQuestType;
    public e_QUEST_SUB_TYPE mDailyQuestSubType;
    public List<int>        arr_iTargetCount;
    public List<int>        arr_iLevelCountForStars;
    public List<int>        arr_iCoinReward;
    public List<int>        arr_iGemReward;
    public List<int>        arr_iABVariantMultiplier;
}
#endregion
