using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Achievements and the quest panel that lists them.</summary>
public class AchievementTests : GameTest
{
    [Fact]
    public void AchievementReachedInPlayIsClaimedOnceForItsCoinsAndXPAndShowsThePanelInTheMenu()
    {
        BootToMainMenu();
        Assert.False(DailyQuestUIHandler.Instance.go_DailyQuestSystem.activeSelf);
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);

        // one dish short of the level's discards, then a pasta thrown in the dustbin: the kitchen counts it and checks
        int id = System.Array.IndexOf(CustomAchievementsManager.achIDs, "discard10DishesIntoTheRecycleBinInOneLevel");
        CustomAchievementsManager.CustomAchievement discard = CustomAchievementsManager.customAchievements[id];
        Global.discardDishesIntoDustbinInALevel = discard.targetProgress - 1;
        Tap(GameObject.Find("Ingredient0_0"));
        RunSeconds(1);
        Assert.False(discard.isUnlocked);
        Drag(GameObject.Find("Plate1"), GameObject.Find("DustBin"));
        Assert.True(discard.isUnlocked);

        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        panel.OnClickShowUIButton();
        PlayerLoop.RunFrames(5);
        Assert.Equal(DailyQuestUIHandler.eQuestPage.Achievements, panel.mCurrentPage);
        UIForAchievement[] rows = panel.go_AchievementsGrid.GetComponentsInChildren<UIForAchievement>(true);
        Assert.Equal(CustomAchievementsManager.noOfAchievements, rows.Length);
        UIForAchievement row = rows.Single(r => r.achievementUI.id == id);
        Assert.True(row.achievementUI.claimButtonObject.activeSelf);

        // a locked one pays nothing; the reached one pays once
        rows.Single(r => r.achievementUI.id == 0).OnClickClaimButton();
        row.OnClickClaimButton();
        row.OnClickClaimButton();
        Assert.Equal(discard.coins, GameManager.TC);
        Assert.Equal(discard.xp, PlayerExperience.PX);
        Assert.True(row.achievementUI.tickObject.activeSelf);

        // back in the menu the panel is there without quest data, and opens, closes and opens again
        SceneManager.LoadScene("MainMenu");
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 600));
        panel = DailyQuestUIHandler.Instance;
        Assert.True(panel.go_DailyQuestSystem.activeSelf);
        Assert.True(CustomAchievementsManager.customAchievements[id].isClaimed);
        for (int i = 0; i < 3; i++)
        {
            panel.OnClickShowUIButton();
            PlayerLoop.RunFrames(30);
            Assert.Equal(i % 2 == 0, panel.isUIActive);
        }
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
