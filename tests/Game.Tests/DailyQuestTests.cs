using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Daily quests: turned on by the A/B answer, done through the events the kitchens send, claimed from the quest panel, and the milestone.</summary>
public class DailyQuestTests : GameTest
{
    [Fact]
    public void QuestsOfTheDayAreClaimedFromThePanelOnceAndTheMilestonePays()
    {
        // the A/B answer ON asks the quest server for the day's quests; the quest tutorial done
        WithQuestsOn(BootToMainMenu);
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
    public void ADoneQuestsClaimAndTheMilestonesShowOnlyInTheOpenPanel()
    {
        WithQuestsOn(BootToMainMenu);
        Global.isDailyQuestGeneralOnBoardingDone = true;
        DailyQuest quest = DailyQuestManager.list_DailyQuest[0];
        DailyQuestManager.OnEventForQuest(quest.mDailyQuestType, quest.mDailyQuestSubType, quest.m_iTarget);

        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(5);
        UIForDailyQuest row = panel.questUIObjects[0].GetComponent<UIForDailyQuest>();
        Assert.True(Scenes.ButtonShows("UIForDailyQuest.OnClaimQuestButtonClick", row));
        // closed, the panel's rows keep their claim buttons active, out of sight
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(30);
        Assert.True(row.claimButton.activeInHierarchy);
        Assert.False(Scenes.ButtonShows("UIForDailyQuest.OnClaimQuestButtonClick", row));
        panel.go_HUDClaimButton_Gray.SetActive(false);                 // as when the milestone can be claimed
        Assert.False(Scenes.ButtonShows("DailyQuestUIHandler.OnHUDClaim", panel));
    }

    [Fact]
    public void LevelOneTappedAsThePanelClosesOnLevelSelectionPlaysItsCustomers()
    {
        Global.isDailyQuestGeneralOnBoardingDone = true;
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        WithQuestsOn(() => EnterCity(0));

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

    [Fact]
    public void QuestsTurnedOnSwitchThePartyBusAndTheCasinoOffSoTheCityMapShowsTheBussApology()
    {
        Global.IsPartyBusOnBoardingDone = true;
        string[] printed = RunHost(false, "MainMenuState.OnClickPlayButton 0", "wait 10");
        Assert.Contains("shown: DailyQuestUIHandler.go_partyBusRewardpopUp", printed);
        Assert.False(Global.isCasinoEnabled);
    }

    /// <summary>The program's start with the quests turned on by the A/B answer (and no network, if asked), the commands pressed; the lines it printed.</summary>
    string[] RunHost(bool offline, params string[] commands)
    {
        string[] printed = null;
        WithQuestsOn(() => printed = RunHost(commands), offline);
        return printed;
    }

    /// <summary>The game started with the quests turned on by the A/B answer (and no network, if asked).</summary>
    void WithQuestsOn(Action start, bool offline = false)
    {
        string file = Path.Combine(dataDir, "ab.json");
        File.WriteAllText(file, "{\"51d9f6a8-3820-4b2c-a8cc-0ce2cd646392\": {\"DailyQuestVariant\": \"ON\"}}");
        Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", file);
        Environment.SetEnvironmentVariable("GAME_OFFLINE", offline ? "1" : null);
        try { start(); }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", null);
            Environment.SetEnvironmentVariable("GAME_OFFLINE", null);
        }
    }

    static void QuestTutorialDone()
    {
        Global.isAchievementOnBoardingDone = true;
        Global.isDailyQuestGeneralOnBoardingDone = true;
        Global.isDailyQuestClaimOnBoardingDone = true;
        Global.isDailyQuestClaimProgressReward = true;
        Global.isDailyQuestAfterClaimInstructionOnBoardingDone = true;
    }

    [Fact]
    public void TheQuestPanelsMilestoneBoxBackAndAQuestsGoToRunByShownButtonsAndAnUnfinishedQuestsClaimsAreRefused()
    {
        QuestTutorialDone();
        Restart();
        string[] output = RunHost(false, "DailyQuestUIHandler.OnBack", "DailyQuestUIHandler.OnClickShowUIButton",
            // milestone 0/3: its claim, its popup's OK and an unfinished quest's claim show no button
            "DailyQuestUIHandler.OnHUDClaim", "DailyQuestUIHandler.OnGrandRewardOkClick", "UIForDailyQuest.OnClaimQuestButtonClick 1",
            "DailyQuestUIHandler.OnGrandRewardBoxClick", "UIForDailyQuest.OnGoToButtonClick 2", "DailyQuestUIHandler.OnBack", "DailyQuestUIHandler.OnBack");
        Assert.Equal(new[] { "no button showing for DailyQuestUIHandler.OnBack", "no button showing for DailyQuestUIHandler.OnHUDClaim",
            "no button showing for DailyQuestUIHandler.OnGrandRewardOkClick", "no button showing for UIForDailyQuest.OnClaimQuestButtonClick" },
            output.Where(l => l.StartsWith("no button") || l.StartsWith("command failed")));
        Assert.Equal(0, GameManager.TC);

        // the second quest's Go-to opened its city's stats screen (Pasta street, the one unlocked); the first back closed the
        // milestone box's rewards, the second the panel
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
        Assert.True(CitySelectionState.instance.statScreen.activeInHierarchy);
        Assert.Equal(0, Global.cityID);
        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        Assert.False(panel.go_MilestoneNotificationWithReward.activeSelf);
        Assert.False(panel.isUIActive);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheUnlockedQuestPopupOfANewDayClosesByItsButtonAndStartsNoStepOfTheQuestTutorialDone()
    {
        // yesterday a quest was completed and not claimed, two more claimed towards the milestone of 3
        QuestTutorialDone();
        PlayerPrefs.SetString("DailyQuestPBSaveData", "{\"m_Quest\": [{\"m_bIsCompleted\": true, \"m_iQuestID\": 1, \"mDailyQuestType\": 1, "
            + "\"m_iTarget\": 1, \"m_iProgression\": 1, \"m_iCoinRewards\": 50, \"m_iDailyQuestArrayID\": 0}], "
            + "\"mKeys\": [\"isQuestPickedAfterRefresh\", \"iTotalQuestClaimedOverAll\", \"strNextQuestRefreshTime\"], \"mValues\": [{\"mType\": 0, \"str_SavedValue\": \"1\"}, "
            + "{\"mType\": 0, \"str_SavedValue\": \"2\"}, {\"mType\": 1, \"str_SavedValue\": \"" + DateTime.Today.ToString("o") + "\"}]}");
        Restart();

        string[] output = RunHost(false, "DailyQuestUIHandler.CloseUnlockedQuestUI", "DailyQuestUIHandler.CloseUnlockedQuestUI");
        Assert.Equal(new[] { "no button showing for DailyQuestUIHandler.CloseUnlockedQuestUI" }, output.Where(l => l.StartsWith("no button") || l.StartsWith("command failed")));
        // the new day claimed the quest for the player, so the popup told of it; closed, it leaves the milestone to be claimed
        Assert.Equal(50, GameManager.TC);
        Assert.False(DailyQuestUIHandler.Instance.go_UnClaimedQuestUI.activeSelf);
        Assert.Equal(3, DailyQuestManager.iTotalQuestClaimedOverAll);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        Assert.Equal(InGameBoardingIDs.defaultID, OnBoarding.instance.currentBoardingID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheMilestonesClaimStepOfTheQuestTutorialOutlastsATapOnThePanelAndEndsAtItsClaim()
    {
        // the quest tutorial done up to the milestone's claim, which yesterday's quests reached
        Global.isAchievementOnBoardingDone = true;
        Global.isDailyQuestGeneralOnBoardingDone = true;
        Global.isDailyQuestClaimOnBoardingDone = true;
        Global.isDailyQuestAfterClaimInstructionOnBoardingDone = true;
        PlayerPrefs.SetString("DailyQuestPBSaveData", "{\"m_Quest\": [{\"m_bIsCompleted\": true, \"m_iQuestID\": 1, \"mDailyQuestType\": 1, "
            + "\"m_iTarget\": 1, \"m_iProgression\": 1, \"m_iCoinRewards\": 50, \"m_iDailyQuestArrayID\": 0}], "
            + "\"mKeys\": [\"isQuestPickedAfterRefresh\", \"iTotalQuestClaimedOverAll\", \"strNextQuestRefreshTime\"], \"mValues\": [{\"mType\": 0, \"str_SavedValue\": \"1\"}, "
            + "{\"mType\": 0, \"str_SavedValue\": \"2\"}, {\"mType\": 1, \"str_SavedValue\": \"" + DateTime.Today.ToString("o") + "\"}]}");
        Restart();

        // the step points at the milestone's claim in the open panel; a tap beside it leaves it there
        string[] output = RunHost(false, "DailyQuestUIHandler.CloseUnlockedQuestUI", "DailyQuestUIHandler.OnClickShowUIButton", "wait 1",
            "DailyQuestUIHandler.OnBoardingClick", "DailyQuestUIHandler.OnHUDClaim");
        Assert.Contains("onboarding step: dailyQuestProgressRewardClaim", output);
        Assert.True(Global.isDailyQuestClaimProgressReward);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheNoInternetPagesRetryShowsTheLoadingScreenAndBuildsThePageAgain()
    {
        // offline, the quest tutorial not begun: the quest page shows the no-internet page
        Global.isAchievementOnBoardingDone = true;
        Restart();
        string[] output = RunHost(true, "DailyQuestUIHandler.OnRetryInternetConnection", "DailyQuestUIHandler.OnClickShowUIButton",
            "DailyQuestUIHandler.OnRetryInternetConnection");
        Assert.Equal(new[] { "no button showing for DailyQuestUIHandler.OnRetryInternetConnection" }, output.Where(l => l.StartsWith("no button") || l.StartsWith("command failed")));
        Assert.Contains("quest panel open on DailyQuest: go_NoInternet", output);
        GameObject loading = InAppPurchaseScript.instance.thanksGivingEvent.loadingScreen;
        Assert.True(loading.activeSelf);
        RunSeconds(1);
        Assert.False(loading.activeSelf);
        Assert.True(DailyQuestUIHandler.Instance.go_NoInternet.activeSelf);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
