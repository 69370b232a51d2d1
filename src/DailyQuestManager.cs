/*
 * Serializable data holders: three integer lists of milestone targets, coin rewards and gem
 * rewards, and a reward type with coin and gem amounts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DailyQuestMilestoneData {
    public List<int> arr_iTargetCount = new List<int>();
    public List<int> arr_iCoinRewards = new List<int>();
    public List<int> arr_iGemRewards = new List<int>();
}

[Serializable]
public class DailyQuestHUDUIHandler {
    public string strRewardType = string.Empty;
    public int iCoinReward;
    public int iGemReward;
}
