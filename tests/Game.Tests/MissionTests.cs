using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Missions: reached in a city through the check the kitchens run, claimed from their row in the quest panel.</summary>
public class MissionTests : GameTest
{
    static UIForAchievement Row(GameObject grid, int id) =>
        grid.GetComponentsInChildren<UIForAchievement>(true).Single(r => r.achievementUI.id == id);

    [Fact]
    public void MissionReachedInPlayIsClaimedFromItsRowOnceAndKeptOverARestart()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        NewMissionManager.MissionUI red = NewMissionManager._newMissionLIst[0][0];

        // one red pasta short of the target, then one served in play: the kitchen counts it, and checks the missions
        // when the next sauce is poured on a plate
        Global.totalNoOfRedPastaServed = red.targetProgress - 1;
        for (int i = 0; i < 2; i++)
        {
            Tap(GameObject.Find("Ingredient0_0"));
            Tap(GameObject.Find("Ingredient1_Raw0"));
        }
        RunSeconds(7);
        Drag(KitchenManager.instance.fryingPan[0].GetChild(0).gameObject, GameObject.Find("Plate1"));
        Drag(GameObject.Find("Plate1"), Seated(0));
        Assert.False(red.isUnlocked);
        Drag(KitchenManager.instance.fryingPan[1].GetChild(0).gameObject, GameObject.Find("Plate2"));
        Assert.True(red.isUnlocked);
        Assert.Contains("event:mission_cleared", AnalyticsManager.instance.sentEvents);

        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(5);
        panel.OnClickMissions();
        UIForAchievement redRow = Row(panel.go_MissionsGrid, 0), whiteRow = Row(panel.go_MissionsGrid, 1);
        Assert.True(redRow.achievementUI.claimButtonObject.activeSelf);
        Assert.True(whiteRow.achievementUI.claimButtonGray.activeSelf);

        // a locked mission pays nothing; the reached one pays its coins and XP when they land, and shows its tick
        whiteRow.OnClickClaimButton();
        redRow.OnClickClaimButton();
        Assert.Equal(0, GameManager.TC);
        PlayerLoop.RunFrames(60);
        Assert.Equal(red.coins, GameManager.TC);
        Assert.Equal(red.xp, PlayerExperience.PX);
        Assert.False(redRow.achievementUI.claimButtonObject.activeSelf);
        Assert.True(redRow.achievementUI.tickObject.activeSelf);

        // the start reads the missions again with their saved state
        Restart();
        BootToMainMenu();
        red = NewMissionManager._newMissionLIst[0][0];
        Assert.True(red.isUnlocked && red.isClaimed);
        Assert.False(NewMissionManager._newMissionLIst[0][1].isUnlocked);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void MissionProgressMadeInPlayIsTheSameAfterARestart()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        Tap(GameObject.Find("Ingredient0_0"));
        Tap(GameObject.Find("Ingredient1_Raw0"));
        RunSeconds(7);
        Drag(KitchenManager.instance.fryingPan[0].GetChild(0).gameObject, GameObject.Find("Plate1"));
        Drag(GameObject.Find("Plate1"), Seated(0));

        // the game started again: the missions page checks the red pasta mission against what was served before
        Restart();
        EnterCity(0);
        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(5);
        panel.OnClickMissions();
        NewMissionManager.MissionUI red = NewMissionManager._newMissionLIst[0][0];
        Assert.Equal(1, red.currentProgress);
        Assert.Equal("1/" + red.targetProgress, Row(panel.go_MissionsGrid, 0).achievementUI.currentProgressText.text);
    }
}
