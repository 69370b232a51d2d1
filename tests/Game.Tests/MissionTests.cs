using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Missions (J28): reached in a city through the check the kitchens run, claimed from their row in the quest panel.</summary>
public class MissionTests : GameTest
{
    static UIForAchievement Row(GameObject grid, int id) =>
        grid.GetComponentsInChildren<UIForAchievement>(true).Single(r => r.achievementUI.id == id);

    [Fact]
    public void MissionReachedInPlayIsClaimedFromItsRowOnceAndKeptOverARestart()
    {
        BootToMainMenu();
        Global.cityID = 0;
        SceneManager.LoadScene("City1");
        PlayerLoop.RunFrames(5);
        NewMissionManager.MissionUI red = NewMissionManager._newMissionLIst[0][0];

        // the kitchen's count of red pasta served, then the check it runs after a serve
        Global.totalNoOfRedPastaServed = red.targetProgress;
        MissionSystemManager.instance.CheckMissions();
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
}
