using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MissionTests : GameTest
{
    // the mission data the game is given (first street only)
    const string missionJson = "{\"Missions\":[" +
        "{\"mission_number\":1,\"mission_title\":\"Red pasta\",\"mission_value\":3,\"mission_description\":\"Serve 3 red pasta\",\"mission_xp\":5,\"mission_coins\":100}," +
        "{\"mission_number\":2,\"mission_title\":\"White pasta\",\"mission_value\":5,\"mission_description\":\"Serve 5 white pasta\",\"mission_xp\":5,\"mission_coins\":150}]}";

    [Fact]
    public void MissionProgressAndUnlockSurviveARestart()
    {
        PlayerLoop.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Splash");
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));
        NewMissionManager._newMissionLIst.Clear();
        NewMissionManager.ParsingJsonMissionData(missionJson);
        MissionSystemManager missions = new GameObject("MissionSystemManager").AddComponent<MissionSystemManager>();
        PlayerLoop.RunFrames(1);

        // the kitchen's serve counts, then the check the kitchens run
        Global.cityID = 0;
        Global.totalNoOfRedPastaServed = 3;
        Global.totalNoOfWhitePastaServed = 1;
        missions.CheckMissions();
        NewMissionManager.MissionUI red = NewMissionManager._newMissionLIst[0][0];
        Assert.True(red.isUnlocked);
        Assert.Equal(3, red.currentProgress);
        Assert.Contains("event:mission_cleared", AnalyticsManager.instance.sentEvents);
        Assert.False(NewMissionManager._newMissionLIst[0][1].isUnlocked);

        // a restart parses the mission data again and reads the saved state back
        Restart();
        NewMissionManager._newMissionLIst.Clear();
        NewMissionManager.ParsingJsonMissionData(missionJson);
        red = NewMissionManager._newMissionLIst[0][0];
        NewMissionManager.MissionUI white = NewMissionManager._newMissionLIst[0][1];
        Assert.True(red.isUnlocked);
        Assert.False(red.isClaimed);
        Assert.Equal(3, red.currentProgress);
        Assert.Equal(100, red.coins);
        Assert.False(white.isUnlocked);
        Assert.Equal(1, white.currentProgress);
        Assert.Equal(5, white.targetProgress);
    }
}
