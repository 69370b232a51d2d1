/*
 * Checks that saved progress survives a restart. Values are saved through Global, cleared in
 * memory after Restart and read back by the load methods, so the assertions can pass only on what
 * PlayerPrefs held. A second test checks that a secure int is stored in its Global.Shuffle form
 * and read back plain by GetSecureInt.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void CityUnlockStarsAndSecureIntsSurviveARestart()
    {
        Global.LoadCityDetails();
        Global.citiesUnlocked[3] = true;
        Global.latestLevelUnlocked[3] = 7;
        Global.SaveCityDetails();
        Global.starsAchievedPerLevel[5] = 3;
        Global.SaveStarsAchievedPerLevel();

        Restart();
        // Clearing the in-memory values after the restart means the assertions below see only what
        // the loads read back.
        Global.citiesUnlocked[3] = false;
        Global.latestLevelUnlocked[3] = 0;
        Global.starsAchievedPerLevel[5] = 0;
        Global.levelAllStars.Clear();
        Global.levelAttemptCountPerCity.Clear();

        Global.LoadCityDetails();
        Global.LoadStarsAchievedPerLevel();
        Assert.True(Global.citiesUnlocked[3]);
        // City 4 was never unlocked, so the load must not mark it open.
        Assert.False(Global.citiesUnlocked[4]);
        Assert.Equal(7, Global.latestLevelUnlocked[3]);
        Assert.Equal(3, Global.starsAchievedPerLevel[5]);
        // The saves are written to playerprefs.json in the test's data directory.
        Assert.True(File.Exists(Path.Combine(dataDir, "playerprefs.json")));
    }

    [Fact]
    public void SecureIntIsStoredShuffledAndReadBackPlain()
    {
        Global.starsAchievedPerLevel[2] = 2;
        Global.SaveStarsAchievedPerLevel();

        int stored = PlayerPrefs.GetInt("starsAchievedPerLevel2");
        Assert.NotEqual(2, stored);
        // The stored value must be the shuffled form of 2, while GetSecureInt returns the plain 2.
        Assert.Equal(Global.Shuffle(2), stored);
        Assert.Equal(2, Global.GetSecureInt("starsAchievedPerLevel2", 0));
        // a stored value at or below the default reads as the default (GetSecureInt's rule)
        PlayerPrefs.SetInt("plain", -5);
        Assert.Equal(0, Global.GetSecureInt("plain", 0));
    }
}
