/*
 * Boots the game to the main menu and works its menus. It checks the HUD texts after a restart,
 * state changes through MenuSystem, the text popup and the store, and the play button's coroutine.
 * Scripted runs through RunHost print lines that report buttons not showing and panels shown.
 * MenuSystem.changeState moves between screens, and each test checks CurrentStateID after a call
 * or after running frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The game's start as the host runs it: Splash, the game's own conductor, then the main menu.</summary>
public class StartTests : GameTest
{
    [Fact]
    public void BootReachesTheMainMenuWithTheSavedCoinsGemsAndLevel()
    {
        GameManager.TC = 1234;
        GameManager.TG = 56;
        PlayerExperience.PL = 7;
        // The three values are set before Restart, so the HUD texts checked below must come from
        // what was saved and read back.
        Restart();

        BootToMainMenu();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal("1234", MainMenuState.instance.menuHudTotalCoins.text);
        Assert.Equal("56", MainMenuState.instance.menuHudTotalGolds.text);
        Assert.Equal("7", MainMenuState.instance.menuHudPlayerXpLevel.text);
    }

    [Fact]
    public void BootRunsWithNoScriptError()
    {
        BootToMainMenu();
        // The 300 extra frames after reaching the menu let later start work raise any script
        // error.
        PlayerLoop.RunFrames(300);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void NotEnoughCoinsPopupClosesWithItsTapSoundAndTheStoreOpensAndGoesBack()
    {
        BootToMainMenu();
        SessionHandler.isMiniStoreEnabled = false;                // the A/B group without the mini store
        MainMenuState menu = MainMenuState.instance;
        menu.DisplayTextPopUp(true, Localization.Get("notEnoughCoins"), true);
        Assert.True(menu.textPopUpOkButtons[0].activeSelf);
        menu.DisableTextPopUp();                                  // asks each holiday offer whether it pitches
        // Closing the popup plays audioClips[12] on the shared sfxSource.
        Assert.Contains(SoundManager.instance.audioClips[12], SoundManager.instance.sfxSource.OneShots);
        Assert.False(menu.textPopUpOkButtons[0].activeSelf);

        StoreMenuState store = MenuSystem.instance.GetComponent<StoreMenuState>();
        store.OnClickStoreState();
        Assert.Equal(StateID.StoreMenuState, MenuSystem.instance.CurrentStateID);
        store.OnBack();
        // OnBack needs frames to run before the state is back at the main menu.
        PlayerLoop.RunFrames(10);
        Assert.Equal(StateID.MainMenuState, MenuSystem.instance.CurrentStateID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ChangeStateLeavesTheOldScreenEntersTheNewAndGoesBack()
    {
        BootToMainMenu();
        MainMenuState menu = MainMenuState.instance;
        Assert.True(menu.enabled);

        MenuSystem.instance.changeState(StateID.CitySelectionState, false);
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
        Assert.False(menu.enabled);                       // MainMenuState.OnExit ran
        Assert.False(menu.mainMenuScreen.activeSelf);
        MenuState city = MenuSystem.instance.GetComponent<CitySelectionState>();
        // CitySelectionState's backID points at the main menu, and the call below uses it to go
        // back.
        Assert.Equal(StateID.MainMenuState, city.backID);

        MenuSystem.instance.changeState(city.backID, true);
        Assert.Equal(StateID.MainMenuState, MenuSystem.instance.CurrentStateID);
        Assert.True(menu.enabled);                        // MainMenuState.OnEnter ran
        Assert.True(menu.mainMenuScreen.activeSelf);
    }

    [Fact]
    public void PlayButtonTakesANewPlayerToCitySelection()
    {
        BootToMainMenu();
        // OnClickPlayButton is a coroutine, so it is started on the menu and the loop runs up to
        // 30 frames until the state changes.
        MainMenuState.instance.StartCoroutine(MainMenuState.instance.OnClickPlayButton(0));
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance.CurrentStateID != StateID.MainMenuState, 30));
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
    }

    [Fact]
    public void TheHostPressesOnlyAButtonThatShowsSoAHiddenPopupsRewardAndAPurchasesRewardPayNothing()
    {
        // the party bus switched off, its apology's tutorial done: the apology popup shows on the city map
        string file = System.IO.Path.Combine(dataDir, "ab.json");
        System.IO.File.WriteAllText(file, "{\"4cd53305-71f2-4c4b-8180-a0efa42e0013\": {\"PartyBusType\": \"type4\"}}");
        System.Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", file);
        Global.IsPartyBusOnBoardingDone = true;
        string[] printed;
        try
        {
            // The first two commands run before any popup or purchase shows, so the host prints
            // that no button shows for them. After play and ten waits, the last close finds its
            // button and pays the apology.
            printed = RunHost("DailyQuestUIHandler.CloseAutoRewardForPartyBus", "InAppPurchaseScript.UpdateCoinsAndGoldAfterAnim gempack6",
                "MainMenuState.OnClickPlayButton 0", "wait 10", "DailyQuestUIHandler.CloseAutoRewardForPartyBus");
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", null);
        }
        Assert.Equal(new[] { "no button showing for DailyQuestUIHandler.CloseAutoRewardForPartyBus", "no button showing for InAppPurchaseScript.UpdateCoinsAndGoldAfterAnim" },
            System.Linq.Enumerable.Where(printed, l => l.StartsWith("no button")));
        // the gems of the apology, once, from its shown popup
        Assert.Equal(10, GameManager.TG);
    }
}
