using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Daily quests (J29): completed through the event the kitchens send, claimed from the quest panel, and the milestone.</summary>
public class DailyQuestTests : GameTest
{
    [Fact]
    public void QuestCompletedInPlayIsClaimedFromThePanelOnceAndTheMilestonePays()
    {
        BootToMainMenu();

        // the quest server's answer, the A/B answer ON, the quest tutorial done
        DailyQuestDataFromServer dishes = new DailyQuestDataFromServer();
        dishes.mDailyQuestType = e_QUEST_TYPE.Dishes;
        dishes.str_Title = "questType1";
        dishes.str_Description = "questType1Desc1";
        dishes.arr_iTargetCount = new List<int> { 2 };
        dishes.arr_iCoinReward = new List<int> { 50 };
        DailyQuestMilestoneData milestone = new DailyQuestMilestoneData();
        milestone.arr_iTargetCount = new List<int> { 1 };
        milestone.arr_iCoinRewards = new List<int> { 300 };
        milestone.arr_iGemRewards = new List<int> { 7 };
        DailyQuestServerHandler.Instance.lis_dailyQuestDataFromServer = new List<DailyQuestDataFromServer> { dishes };
        DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData = new List<DailyQuestMilestoneData> { milestone };
        Global.isDailyQuestEnabledFromSwrve = true;
        Global.isDailyQuestGeneralOnBoardingDone = true;
        PlayerLoop.RunFrames(2);

        // another kind of event does not move the quest; two dishes served complete it
        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages);
        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes);
        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes);

        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(5);
        Assert.Equal(DailyQuestUIHandler.eQuestPage.DailyQuest, panel.mCurrentPage);
        UIForDailyQuest row = panel.questUIObjects[0].GetComponent<UIForDailyQuest>();
        Assert.True(row.claimButton.activeSelf);

        // the coins pay when they have flown in; a second tap pays nothing
        row.OnClaimQuestButtonClick();
        row.OnClaimQuestButtonClick();
        PlayerLoop.RunFrames(60);
        Assert.Equal(50, GameManager.TC);
        Assert.True(row.claimedButton.activeSelf);
        Assert.Equal(1, DailyQuestManager.iTotalQuestClaimedOverAll);

        // the milestone is reached: its coins and gems
        panel.OnHUDClaim();
        PlayerLoop.RunFrames(5);
        panel.OnGrandRewardOkClick();
        PlayerLoop.RunFrames(120);
        Assert.Equal(350, GameManager.TC);
        Assert.Equal(7, GameManager.TG);
        Assert.Equal(0, DailyQuestManager.iTotalQuestClaimedOverAll);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
