using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Daily quests (J29): turned on by the A/B answer, done through the events the kitchens send, claimed from the quest panel, and the milestone.</summary>
public class DailyQuestTests : GameTest
{
    [Fact]
    public void QuestsOfTheDayAreClaimedFromThePanelOnceAndTheMilestonePays()
    {
        // the A/B answer ON asks the quest server for the day's quests; the quest tutorial done
        string file = Path.Combine(dataDir, "ab.json");
        File.WriteAllText(file, "{\"51d9f6a8-3820-4b2c-a8cc-0ce2cd646392\": {\"DailyQuestVariant\": \"ON\"}}");
        Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", file);
        try { BootToMainMenu(); }
        finally { Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", null); }
        Global.isDailyQuestGeneralOnBoardingDone = true;
        Assert.NotEmpty(DailyQuestManager.list_DailyQuest);

        // each quest is done by its kind of event
        foreach (DailyQuest quest in DailyQuestManager.list_DailyQuest)
            DailyQuestManager.OnEventForQuest(quest.mDailyQuestType, quest.mDailyQuestSubType, quest.m_iTarget);

        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(5);
        UIForDailyQuest[] rows = panel.questUIObjects.Select(q => q.GetComponent<UIForDailyQuest>()).ToArray();
        Assert.All(rows, row => Assert.True(row.claimButton.activeSelf));

        // each pays when its reward has flown in; a second tap pays nothing
        foreach (UIForDailyQuest row in rows)
        {
            row.OnClaimQuestButtonClick();
            row.OnClaimQuestButtonClick();
        }
        PlayerLoop.RunFrames(60);
        int coins = rows.Sum(row => row._questAssigned.m_iCoinRewards), gems = rows.Sum(row => row._questAssigned.m_iGemRewards);
        Assert.Equal(coins, GameManager.TC);
        Assert.Equal(gems, GameManager.TG);
        Assert.All(rows, row => Assert.True(row.claimedButton.activeSelf));

        // the milestone is reached: its coins and gems
        DailyQuestMilestoneData milestone = DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0];
        panel.OnHUDClaim();
        PlayerLoop.RunFrames(5);
        panel.OnGrandRewardOkClick();
        PlayerLoop.RunFrames(120);
        Assert.Equal(coins + milestone.arr_iCoinRewards[0], GameManager.TC);
        Assert.Equal(gems + milestone.arr_iGemRewards[0], GameManager.TG);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LevelOneTappedAsThePanelClosesOnLevelSelectionPlaysItsCustomers()
    {
        string file = Path.Combine(dataDir, "ab.json");
        File.WriteAllText(file, "{\"51d9f6a8-3820-4b2c-a8cc-0ce2cd646392\": {\"DailyQuestVariant\": \"ON\"}}");
        Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", file);
        Global.isDailyQuestGeneralOnBoardingDone = true;
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        try { EnterCity(0); }
        finally { Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", null); }

        DailyQuestUIHandler.Instance.OnClickShowUIButton();
        PlayerLoop.RunFrames(10);
        DailyQuestUIHandler.Instance.OnClickShowUIButton();
        RunSeconds(0.3f);                                     // closed; its level-selection check waits 0.45 s more
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(1);                                        // the panel's level-selection check has run
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        Assert.NotNull(Seated(0));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
