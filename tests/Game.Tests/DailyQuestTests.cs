using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DailyQuestTests : GameTest
{
    [Fact]
    public void QuestProgressesOnItsEventsAndPaysOnceWhenClaimed()
    {
        DailyQuestServerHandler server = new GameObject("DailyQuestServerHandler").AddComponent<DailyQuestServerHandler>();
        DailyQuestDataFromServer dishes = new DailyQuestDataFromServer();
        dishes.mDailyQuestType = e_QUEST_TYPE.Dishes;
        dishes.arr_iTargetCount = new List<int> { 2, 4 };
        dishes.arr_iCoinReward = new List<int> { 50, 80 };
        server.lis_dailyQuestDataFromServer = new List<DailyQuestDataFromServer> { dishes };
        DailyQuestMilestoneData milestone = new DailyQuestMilestoneData();
        milestone.arr_iTargetCount = new List<int> { 2, 5 };
        server.lis_dailyQuestMilestoneData = new List<DailyQuestMilestoneData> { milestone };

        DailyQuestManager manager = new GameObject("DailyQuestManager").AddComponent<DailyQuestManager>();
        PlayerLoop.RunFrames(2);
        Assert.Equal(1, DailyQuestManager.isDailyQuestEnabled);
        DailyQuest quest = Assert.Single(DailyQuestManager.list_DailyQuest);
        Assert.Equal(2, quest.m_iTarget);

        // another kind of event does not move it; two dishes complete it
        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages);
        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes);
        Assert.Equal(1, quest.m_iProgression);
        Assert.False(quest.m_bIsCompleted);
        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes);
        Assert.True(quest.m_bIsCompleted);

        // the quest row marks the quest claimed before its coins fly in, then claims it; a second claim pays nothing
        int coins = GameManager.TC;
        quest.m_bIsClaimed = true;
        manager.ClaimQuest(quest);
        manager.ClaimQuest(quest);
        Assert.Equal(coins + 50, GameManager.TC);
        Assert.Equal(1, DailyQuestManager.iTotalQuestClaimedOverAll);
    }
}
