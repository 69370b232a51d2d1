/*
 * Tests the city map, level selection and the stats screen's upgrade entries, mostly through the
 * host program. The program prints a "state: " line for each menu change and a "no button showing"
 * line for each command whose button is not on screen. Refused and States filter those lines from
 * the output. Tests then check that no command was refused, or that exactly the expected ones
 * were, and which menu state and city or level were reached.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The city map and level selection: the map's popups' close, and the stats screen's upgrade entries and where they lead.</summary>
public class CityMapTests : GameTest
{
    static string[] Refused(string[] printed) => printed.Where(l => l.StartsWith("no button")).ToArray();

    static string[] States(string[] printed) => printed.Where(l => l.StartsWith("state: ")).ToArray();

    [Fact]
    public void TheUpgradeScreensNextOpensTheLevelListWhereLevel10IsPlayed()
    {
        // The level is stored through Global.Shuffle, as the game stores it, and Restart follows
        // so that the engine re-reads the prefs.
        PlayerPrefs.SetInt("latestLevelUnlocked0", Global.Shuffle(10));
        Restart();
        // Restart resets only Global's fields, so this flag on CitySelectionState must be cleared
        // by hand.
        CitySelectionState.isPlayButtonClicked = false;          // as a new process starts it: no Play pressed in the run
        string[] printed = RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 0", "CitySelectionState.LoadInteriorUpgradeScreen",
            "UpgradeMenuState.OnClickNextButton", "LevelSelection.OnClickLevel 10");
        // An empty list means that each command found its button showing when it ran.
        Assert.Empty(Refused(printed));
        Assert.Equal(StateID.InGameState, MenuSystem.instance.CurrentStateID);
        Assert.Equal(10, Global.levelNumber);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheQuestPanelClosedOnLevelSelectionAfterTheUpgradeScreensNextShowsTheLevelListAgain()
    {
        CitySelectionState.isPlayButtonClicked = false;
        BootToMainMenu();
        MainMenuState.instance.StartCoroutine(MainMenuState.instance.OnClickPlayButton(0));
        PlayerLoop.RunFrames(5);
        CitySelectionState.instance.SetStatScreen(0);
        CitySelectionState.instance.LoadInteriorUpgradeScreen();
        // The assertion fails the test if the upgrade menu is not reached within 30 frames.
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance.CurrentStateID == StateID.UpgradeMenuState, 30));
        MenuSystem.instance.GetComponent<UpgradeMenuState>().OnClickNextButton();

        // The quest panel is opened and then closed again over level selection before the level
        // list is checked.
        DailyQuestUIHandler.Instance.OnClickShowUIButton();
        PlayerLoop.RunFrames(10);
        DailyQuestUIHandler.Instance.OnClickShowUIButton();
        RunSeconds(1);
        LevelSelection levels = MenuSystem.instance.GetComponent<LevelSelection>();
        Assert.True(levels.levelSelectScreen.activeSelf);
        Assert.False(levels.levelSelectChallangeScreen.activeSelf);
    }

    [Fact]
    public void TheLockedCitysPopupClosesOnBackAndPastaStreetsLevel1Starts()
    {
        // City 1 is still locked, so its Play opens the locked-city popup. OnBack closes it before
        // city 0 is chosen and its level 1 started.
        string[] printed = RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 1", "CitySelectionState.SetIsPlayButtonClicked True",
            "CitySelectionState.OnClickStatPlayButton", "CitySelectionState.OnBack", "CitySelectionState.SetStatScreen 0",
            "CitySelectionState.SetIsPlayButtonClicked True", "CitySelectionState.OnClickStatPlayButton", "LevelSelection.OnClickLevel 1");
        Assert.Contains(printed, l => l.StartsWith("locked city popup: "));
        Assert.Empty(Refused(printed));
        Assert.Equal(StateID.InGameState, MenuSystem.instance.CurrentStateID);
        // A city id of 0 shows that the level started belongs to the first city and not to the
        // locked one.
        Assert.Equal(0, Global.cityID);
        Assert.Equal(1, Global.levelNumber);
    }

    [Fact]
    public void TheLockedCitysUnlockGoesWithItsPopupClosedOnBack()
    {
        PlayerExperience.PL = 8;                                  // Pizza street's unlock level: its popup shows the green unlock
        Restart();
        string[] printed = RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 1", "CitySelectionState.SetIsPlayButtonClicked True",
            "CitySelectionState.OnClickStatPlayButton", "CitySelectionState.OnBack", "CitySelectionState.OnClickUnlockCity");
        // OnBack closed the popup, so its unlock button is no longer showing and this command is
        // the only one refused.
        Assert.Equal(new[] { "no button showing for CitySelectionState.OnClickUnlockCity" }, Refused(printed));
        // The refused unlock opened no popup and no mini store.
        Assert.DoesNotContain(printed, l => l.StartsWith("popup: ") || l.StartsWith("shown: MiniStoreScript"));
    }

    [Fact]
    public void TheExteriorScreenLeavesByItsBackForTheCityMapWhoseBackGoesToTheMainMenu()
    {
        string[] printed = RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 0", "CitySelectionState.LoadExteriorUpgradeScreen",
            "ExteriorUpgradeState.OnClickBackButton", "CitySelectionState.OnBack");
        Assert.Empty(Refused(printed));
        // Only the last three state lines are compared: the exterior screen, the map reached by
        // its back, and the main menu reached by the map's back.
        Assert.Equal(new[] { "state: ExteriorUpgradeState", "state: CitySelectionState", "state: MainMenuState" }, States(printed).TakeLast(3));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
