/*
 * Exercises upgrades and refills by calling menu-state handlers directly or by scripting the host
 * with command strings. Each test then checks coins (TC), gems (TG), upgrade levels, Global flags
 * and which panels are active. OpenUpgradeScreen is the shared entry: main menu, city selection,
 * city 0's stat screen, then the interior upgrade screen, waiting for the state change. Tests that
 * Restart and boot again show that a purchase is read back from storage. The RunHost tests feed
 * toUpgradeScreen plus more commands and inspect the printed lines. A line starting "no button"
 * reports a command whose button was not showing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Upgrades and refills: the interior upgrade screen's rows, the auto-cooker, gem refills and the exterior screen.</summary>
public class UpgradeTests : GameTest
{
    /// <summary>From the map, the first city straight into its upgrade screen, as the stats screen's upgrade entry does.</summary>
    static UpgradeMenuState OpenUpgradeScreen()
    {
        BootToMainMenu();
        MenuSystem.instance.changeState(StateID.CitySelectionState, false);
        CitySelectionState.instance.SetStatScreen(0);
        CitySelectionState.instance.LoadInteriorUpgradeScreen();
        // Waits up to 30 loop steps for the state switch; the load request flag is expected to be
        // cleared once the screen is up.
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance.CurrentStateID == StateID.UpgradeMenuState, 30));
        Assert.False(Global.loadInteriorUpgradeScreen);
        return MenuSystem.instance.GetComponent<UpgradeMenuState>();
    }

    [Fact]
    public void InteriorUpgradeTakesItsCoinsRaisesTheLevelAndSurvivesARestartAndIsRefusedWithoutThem()
    {
        UpgradeMenuState screen = OpenUpgradeScreen();
        ApplianceUpgrade oven = UpgradeManager.applianceUpgradePerCity[0].applianceUpgrade[2];
        // Coins set to exactly the level-1 cost, so a successful buy leaves 0 and the second click
        // cannot afford level 2.
        GameManager.TC = oven.upgradeCostCoins[1];

        screen.OnClickUpgradeAppliance(2);
        Assert.Equal(1, oven.upgradeLevel);
        Assert.Equal(0, GameManager.TC);
        // Experience equals xpRewarded[1] exactly, so the buy adds that level's reward to a
        // starting total of zero.
        Assert.Equal(oven.xpRewarded[1], PlayerExperience.PX);

        screen.OnClickUpgradeAppliance(2);                   // the next level's coins are not there
        Assert.Equal(1, oven.upgradeLevel);
        // A refused buy opens the mini store background instead of changing the level.
        Assert.True(MenuSystem.instance.miniStoreOuterBG.activeSelf);

        Restart();
        BootToMainMenu();
        // Re-read through UpgradeManager rather than the old reference, so the value checked is
        // the one loaded after the restart.
        Assert.Equal(1, UpgradeManager.applianceUpgradePerCity[0].applianceUpgrade[2].upgradeLevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LockedRowIsNotSoldAndTheGemUnlockOpensTheSpecialItem()
    {
        UpgradeMenuState screen = OpenUpgradeScreen();
        ProductUpgrade cheeseCake = UpgradeManager.productUpgradePerCity[0].productUpgrade[5];
        // Plenty of coins and exactly the unlock's gem cost: coins can't be why the row is
        // refused, and the unlock must spend every gem.
        GameManager.TC = 10000;
        GameManager.TG = cheeseCake.upgradeCostGolds[0];

        screen.OnClickUpgradeProduct(5);                     // its level is not reached yet
        Assert.Equal(0, cheeseCake.upgradeLevel);
        // Coins are unchanged, so the refused row charged nothing.
        Assert.Equal(10000, GameManager.TC);

        screen.OnClickUnlockSpecialItem();
        Assert.Equal(1, Global.IsSpecialItem_2_Unlocked);
        Assert.Equal(0, GameManager.TG);
    }

    [Fact]
    public void UpgradeTutorialMovesOnFromTheScreenToTheFirstUpgrade()
    {
        EnterCity(0);
        // The tutorial is forced into its upgrade step, so entering the upgrade state must advance
        // it to the next message.
        OnBoarding.instance.onBoardingPlaying = true;
        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapHereForUpgrade);
        MenuSystem.instance.changeState(StateID.UpgradeMenuState, false);
        Assert.Equal(InGameBoardingIDs.withMoneyYouCanUpgrade, OnBoarding.instance.currentBoardingID);

        // Waiting past maxWaitTime moves the tutorial on to the upgrade-button step without input.
        RunSeconds(OnBoarding.instance.maxWaitTime + 1);
        Assert.Equal(InGameBoardingIDs.tapOnTheUpgradeBtn, OnBoarding.instance.currentBoardingID);
        GameManager.TC = 10000;
        MenuSystem.instance.GetComponent<UpgradeMenuState>().OnClickUpgradeIngredient(0);
        // With coins available, the first ingredient upgrade ends the tutorial: default ID, not
        // playing, flag saved.
        Assert.Equal(InGameBoardingIDs.defaultID, OnBoarding.instance.currentBoardingID);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        Assert.True(Global.isUpgradeScreenOnBoardingDone);
    }

    [Fact]
    public void AutoCookerBoughtWithGemsCooksFromTheNextLevelStartAndIsRefusedWithout()
    {
        UpgradeMenuState screen = OpenUpgradeScreen();
        int cost = UpgradeMenuState.AutoCookerCost();
        // One gem short: the purchase is refused and no gems are taken.
        GameManager.TG = cost - 1;
        screen.OnClickUnlockAutoCooker();
        Assert.False(Global.isAutoCookerPurchased);
        Assert.Equal(cost - 1, GameManager.TG);

        GameManager.TG = cost;
        screen.OnClickUnlockAutoCooker();
        Assert.True(Global.isAutoCookerPurchased);
        Assert.Equal(0, GameManager.TG);

        screen.OnClickNextButton();
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(4);
        // Four seconds into level 1, the bought auto-cooker has put a cooked ingredient on its red
        // sauce pan without any tap.
        Assert.Equal("Ingredient1_Cooked0", AutoCookerManager.instance.autoCookerPan.redSaucePan.GetChild(0).name);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void MiniStoreShownShortOfGemsClosesAndTheKitchenTakesTapsAgain()
    {
        // The pasta and coffee tutorials are marked done, so level 1 takes the test's taps
        // directly.
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        UpgradeMenuState screen = OpenUpgradeScreen();
        screen.OnClickUnlockAutoCooker();                     // no gems: the mini store
        Assert.True(MiniStoreScript.instance.miniStorePanel.activeSelf);

        // Closing the store must hide both its panel and the outer background, or the kitchen tap
        // below would not reach Plate1.
        MainMenuState.instance.DisableMiniStore();
        Assert.False(MiniStoreScript.instance.miniStorePanel.activeSelf);
        Assert.False(MenuSystem.instance.miniStoreOuterBG.activeSelf);
        screen.OnClickNextButton();
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        Tap(GameObject.Find("Ingredient0_0"));
        RunSeconds(1);
        Assert.False(GameObject.Find("Plate1").GetComponent<PlateDetails>().isEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void RefillInALevelWithTheGemsFillsTheSpecialItemsTrayAndTakesThemAndIsRefusedWithout()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        // Special item 2 is unlocked with an empty stock, so a refill has room for the full
        // maximum.
        Global.IsSpecialItem_2_Unlocked = 1;
        Global.SI_2_Count = 0;
        EnterCity(0);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        UpgradeMenuState refill = MenuSystem.instance.GetComponent<UpgradeMenuState>();
        // The refill price is indexed by the cheesecake row's (productUpgrade[5]) current upgrade
        // level.
        int cost = UpgradeManager.refillCostSI2[UpgradeManager.productUpgradePerCity[0].productUpgrade[5].upgradeLevel];
        GameManager.TG = cost - 1;
        refill.RefillSI2();
        Assert.Equal(0, Global.SI_2_Count);
        Assert.Equal(cost - 1, GameManager.TG);
        Assert.Equal(0, Time.timeScale);                      // play waits behind the not-enough popup

        // The refused refill paused play, so time is restarted by hand before the paid attempt.
        Time.timeScale = 1;
        GameManager.TG = cost;
        refill.RefillSI2();
        Assert.Equal(UpgradeManager.maxCountSI2, Global.SI_2_Count);
        Assert.Equal(0, GameManager.TG);
        Transform tray = SpecialItem2.instance.transform;
        Assert.Equal(UpgradeManager.maxCountSI2, tray.childCount);
        // The tray gets one child per unit of maxCountSI2, each with ProductDetails ID 11.
        for (int i = 0; i < tray.childCount; i++) Assert.Equal(11, tray.GetChild(i).GetComponent<ProductDetails>().ID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ExteriorItemBoughtThenInstalledAtOnceForGemsRaisesItsLevel()
    {
        EnterCity(0);
        MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, false);
        ExteriorUpgradeState screen = ExteriorUpgradeState.instance;
        InteriorUpgrade table = UpgradeManager.exteriorUpgradePerCity[0].interiorUpgrade[3];
        GameManager.TC = table.upgradeCostCoins[1];
        // Gems are the item's gold cost plus the instant-install cost minus one, so after buying
        // the install is exactly one gem short.
        GameManager.TG = table.upgradeCostGolds[1] + table.instantInstallGolds[1] - 1;

        screen.OnClickItemSelect(3);
        screen.OnClickBuyItem();
        // Buying takes the coins but leaves the level at 0 until installed; the pending install
        // sets the notification time to installTime[1].
        Assert.Equal(0, GameManager.TC);
        Assert.Equal(0, table.upgradeLevel);
        UpgradeManager.CalculateUpgradeNotificationTime();
        Assert.Equal(table.installTime[1], Global.upgradeNotificationTime);

        screen.OnClickInstantInstall();                      // one gem short
        Assert.Equal(0, table.upgradeLevel);
        GameManager.TG++;
        screen.OnClickInstantInstall();
        Assert.Equal(1, table.upgradeLevel);
        Assert.Equal(0, GameManager.TG);
        UpgradeManager.CalculateUpgradeNotificationTime();
        // With the install done, nothing is pending, so the notification time drops to 0.
        Assert.Equal(0, Global.upgradeNotificationTime);

        Restart();
        BootToMainMenu();
        Assert.Equal(1, UpgradeManager.exteriorUpgradePerCity[0].interiorUpgrade[3].upgradeLevel);
    }

    /// <summary>
    /// Host commands to open the interior upgrade screen of city 0, with the integer arguments each
    /// handler takes.
    /// </summary>
    static readonly string[] toUpgradeScreen = { "MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 0", "CitySelectionState.LoadInteriorUpgradeScreen" };

    [Fact]
    public void AnIngredientUpgradeIsBoughtOnTheUpgradeScreenFromTheProgramsStart()
    {
        // Set before Restart; 700 coins less one upgrade leaves the 600 asserted below.
        GameManager.TC = 700;
        Restart();
        string[] printed = RunHost(toUpgradeScreen.Append("UpgradeMenuState.OnClickUpgradeIngredient 0").ToArray());
        Assert.Contains(printed, l => l.Contains("ingredients 1000000"));
        Assert.Equal(1, UpgradeManager.ingredientUpgardePerCity[0].ingredientUpgrade[0].upgradeLevel);
        Assert.Equal(600, GameManager.TC);
    }

    [Fact]
    public void ARefillIsBoughtOnTheUpgradeScreenFromTheProgramsStartWhileItsPanelShows()
    {
        PlayerPrefs.SetInt("latestLevelUnlocked0", Global.Shuffle(13));   // the cheesecake's row is open
        Global.SI_2_Count = 0;
        GameManager.TG = 15;
        Restart();
        // The second RefillSI2 runs after the first has filled the stock, so only one refill is
        // charged.
        string[] printed = RunHost(toUpgradeScreen.Concat(new[] { "UpgradeMenuState.RefillChocolateTruffle", "UpgradeMenuState.RefillSI2", "UpgradeMenuState.RefillSI2" }).ToArray());
        Assert.Equal(UpgradeManager.maxCountSI2, Global.SI_2_Count);
        Assert.Equal(15 - UpgradeManager.refillCostSI2[0], GameManager.TG);
        // Pizza street's refill is on no panel of Pasta street; a full stock hides the panel
        Assert.Equal(new[] { "no button showing for UpgradeMenuState.RefillChocolateTruffle", "no button showing for UpgradeMenuState.RefillSI2" },
            printed.Where(l => l.StartsWith("no button")));
    }

    [Fact]
    public void TheUpgradeScreensBackLeadsToTheCityMapItWasOpenedFrom()
    {
        RunHost(toUpgradeScreen.Append("UpgradeMenuState.OnClickBackButton").ToArray());
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
    }

    [Fact]
    public void TheTraysRefillButtonOpensTheRefillPopupInALevelAndItsCloseClosesIt()
    {
        // All three tutorials are marked done, so none of them intercepts the scripted taps.
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        Global.isRanOutOfCheeseOnBoardingDone = true;
        Global.IsSpecialItem_2_Unlocked = 1;
        Global.SI_2_Count = 0;
        Restart();
        string[] printed = RunHost(ToLevel1(0, "wait 3", "tap Ingredient0_0", "tap CheeseCakeRefillButton", "InGameState.DisableRefillPopupNotPurchased"));
        Assert.DoesNotContain(printed, l => l.StartsWith("no button showing"));             // the popup showed, and its close was pressed
        Assert.False(InGameState.instance.refillPopup.activeSelf);
        // Closing the popup without buying leaves the stock at 0.
        Assert.Equal(0, Global.SI_2_Count);
    }

    [Fact]
    public void TacoStreetsTrayRefillButtonOpensTheRefillPopupWhoseRefillFillsTheFlanTray()
    {
        // City 16 is unlocked, both taco tutorials are done, and the flan tray is unlocked and
        // empty with 15 gems to pay.
        PlayerPrefsX.SetBool("CUL16", true);
        Global.isTacoStreetLevel1TacoOnBoardingDone = true;
        Global.isTacoStreetLevel1ChipsOnBoardingDone = true;
        Global.TacoFlanUnlocked = 1;
        Global.TacoFlanCount = 0;
        GameManager.TG = 15;
        Restart();
        string[] printed = RunHost(ToLevel1(16, "wait 3", "tap HardShellTacoMaker1", "tap RefillFlanButton", "UpgradeMenuState.RefillTacoFlan"));
        Assert.Contains("shown: InGameState.refillPopup", printed);
        Assert.DoesNotContain(printed, l => l.StartsWith("script error") || l.StartsWith("command failed") || l.StartsWith("no button showing"));
        Assert.Equal(UpgradeManager.maxCountFlan, Global.TacoFlanCount);
        // Exactly one refill is charged, at the first flan refill price.
        Assert.Equal(15 - UpgradeManager.refillCostTaco_Flan[0], GameManager.TG);
    }

    [Fact]
    public void IcecreamStreetsUpgradeScreenShowsTheCakePopsRefillButtonWhichBuysTheRefill()
    {
        PlayerPrefsX.SetBool("CUL9", true);
        Global.CakePopUnlock = 1;
        Global.CakePopCount = 0;
        GameManager.TG = 15;
        Restart();
        // City 9's stat screen leads to its upgrade screen, where the cake-pop refill is bought by
        // handler name.
        string[] printed = RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 9", "CitySelectionState.LoadInteriorUpgradeScreen", "UpgradeMenuState.RefillCakePop");
        Assert.DoesNotContain(printed, l => l.StartsWith("script error") || l.StartsWith("command failed"));
        Assert.Equal(UpgradeManager.maxCountCakePop, Global.CakePopCount);
        Assert.Equal(15 - UpgradeManager.refillCostCakePop[0], GameManager.TG);
    }

    [Fact]
    public void IcecreamStreetsCakePopsRefillPanelShowsWhenTheCakePopsRunOutWhateverTheCupcakesLeft()
    {
        PlayerPrefsX.SetBool("CUL9", true);
        PlayerPrefs.SetInt("latestLevelUnlocked9", Global.Shuffle(7));   // the cake pops' row is open
        Global.CakePopUnlock = 1;
        Global.CakePopCount = 0;
        Restart();
        RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 9", "CitySelectionState.LoadInteriorUpgradeScreen");
        UpgradeMenuState screen = Object.FindObjectOfType<UpgradeMenuState>();
        // Cupcakes are left in stock, so the showing panel depends on the empty cake pops alone.
        Assert.NotEqual(0, Global.CupCakeCount);
        Assert.True(screen.productUpgradeDetails[0].upgradeDetailsForProduct[3].gemForRefill.transform.parent.gameObject.activeSelf);
    }
}
