/*
 * Boots the game with its start services set up from outside the game. The A/B answers come from a
 * file named by GAME_SWRVE_RESOURCES, and the cloud save goes through GameData and
 * GoogleCloudSave. Each test checks a flag or list in Global after BootToMainMenu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>The services the game's start runs: the Swrve A/B answers and the cloud save.</summary>
public class ServiceTests : GameTest
{
    [Fact]
    public void AnABFileTurnsTheDailyQuestsOn()
    {
        string file = Path.Combine(dataDir, "ab.json");
        File.WriteAllText(file, "{\"51d9f6a8-3820-4b2c-a8cc-0ce2cd646392\": {\"DailyQuestVariant\": \"ON\"}}");
        // The flag is cleared first, so only the answer file can turn it on.
        Global.isDailyQuestEnabledFromSwrve = false;
        Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", file);
        try { BootToMainMenu(); }
        finally { Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", null); }
        Assert.True(Global.isDailyQuestEnabledFromSwrve);
    }

    [Fact]
    public void TheCloudSaveRunsAndACitysPushIsLoadedBackAfterARestart()
    {
        BootToMainMenu();
        GameData.instance.ResetAndSavePBGameDataToCloud();
        Assert.Contains("appData", Miveria.Events.PBManager.Posted);
        Assert.All(GameData.instance.pBGameData.latestChallangeLevelUnlocked, level => Assert.Equal(1, level));

        GoogleCloudSave.instance.SaveCityDataOnCloud(3);
        Restart();
        // The list is emptied before the second boot, so the 3 found after it can only come from
        // the saved push of city 3.
        Global.listOfKeysToBePushedtoCloud = new List<int>();
        BootToMainMenu();
        Assert.Equal(new[] { 3 }, Global.listOfKeysToBePushedtoCloud);
    }
}
