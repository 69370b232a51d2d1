using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The player's level-up and its tutorial, the casino's wheel and a holiday offer, from the main menu the game's own start opens.</summary>
public class LevelUpCasinoOfferTests : GameTest
{
    [Fact]
    public void TheFirstLevelUpShowsItsRewardAndItsStepsMoveOnByTapAndTimeoutUntilItClosesAndIsSaved()
    {
        PlayerExperience.PX = 50;                         // a new player's experience reaches level 2
        Restart();

        BootToMainMenu();
        MainMenuState menu = MainMenuState.instance;
        OnBoarding onBoarding = OnBoarding.instance;
        Assert.True(menu.playerLevelUpScreen.activeSelf);
        Assert.Equal(UpgradeManager.playerXP.rewardedCoins[0].ToString(), menu.levelUpCoinRewardText.text);
        Assert.Equal(UpgradeManager.playerXP.rewardedCoins[0], GameManager.TC);

        // the first step comes after 1.5 s; it does not end without a tap before its time, nor lets the screen close
        PlayerLoop.RunFrames(50);
        Assert.Equal(InGameBoardingIDs.levelUpMsg1, onBoarding.currentBoardingID);
        PlayerLoop.RunFrames(40);
        menu.DisableLevelUpButton();
        Assert.True(menu.playerLevelUpScreen.activeSelf);
        Assert.Equal(InGameBoardingIDs.levelUpMsg1, onBoarding.currentBoardingID);

        // a tap moves it on; the second step ends by itself after its time
        menu.OnTapOnBoarding();
        PlayerLoop.RunFrames(2);
        Assert.Equal(InGameBoardingIDs.levelUpMsg2, onBoarding.currentBoardingID);
        PlayerLoop.RunFrames((int)(onBoarding.maxWaitTime * 30) - 10);
        Assert.Equal(InGameBoardingIDs.levelUpMsg2, onBoarding.currentBoardingID);
        PlayerLoop.RunFrames(20);
        Assert.Equal(InGameBoardingIDs.defaultID, onBoarding.currentBoardingID);

        menu.DisableLevelUpButton();
        Assert.False(menu.playerLevelUpScreen.activeSelf);
        Assert.Empty(PlayerLoop.Exceptions);
        Restart();
        Assert.True(Global.isLevelUpOnBoardingDone);
    }

    [Fact]
    public void FromTheStartTheFirstLevelUpsTutorialMovesOnByItsTapsAndItsScreenClosesByItsButton()
    {
        PlayerExperience.PX = 50;                         // saved experience that reaches level 2 as the game starts
        Restart();
        string[] printed = RunHost("MainMenuState.OnTapOnBoarding", "wait 1", "MainMenuState.OnTapOnBoarding", "MainMenuState.DisableLevelUpScreen");
        // each tap moves the tutorial on before its time is up, and the close hides the screen
        Assert.Equal(new[] { "> MainMenuState.OnTapOnBoarding", "onboarding step: levelUpMsg2", "> wait 1", "> MainMenuState.OnTapOnBoarding",
            "onboarding step: defaultID", "> MainMenuState.DisableLevelUpScreen", "hidden: MainMenuState.playerLevelUpScreen" },
            printed.SkipWhile(l => !l.StartsWith("> ")).Where(l => l != ""));
        Assert.True(Global.isLevelUpOnBoardingDone);
    }

    [Fact]
    public void ALevelUpToACitysUnlockLevelShowsTheCityUnlockScreen()
    {
        PlayerExperience.PL = Global.unlockCityExperienceLevel[1] - 1;
        PlayerExperience.PX = 300;                        // one level's experience and a part of the next
        Restart();

        BootToMainMenu();
        MainMenuState menu = MainMenuState.instance;
        Assert.Equal(Global.unlockCityExperienceLevel[1], PlayerExperience.PL);
        Assert.True(menu.newCityUnlockLevelUpScreen.activeSelf);
        Assert.False(menu.playerLevelUpScreen.activeSelf);
        Assert.Equal(1, EnableCityBanner.index);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AWheelSpinLandsOnItsSectorAndPaysThatSectorsRewardOnce()
    {
        BootToMainMenu();
        Global.isCasinoEnabled = true;                    // the A/B answer
        PlayerExperience.PL = Global.unlockCasinoExperienceLevel;
        MainMenuState.instance.OnClickCruiseRoyale();
        Assert.Equal(StateID.SlotMachineState, MenuSystem.instance.CurrentStateID);
        PlayerLoop.RunFrames(2);
        FortuneWheelManager wheel = Object.FindObjectOfType<FortuneWheelManager>();

        // a reward sector pays its coins once, when the wheel stops on it
        wheel.slotMachine.rewardProbability = 1f;
        int coins = GameManager.TC;
        wheel.TurnWheel();
        PlayerLoop.RunFrames(90);                         // 3 s of the 4 s spin
        Assert.Equal(coins, GameManager.TC);
        PlayerLoop.RunFrames(60);
        int sector = FortuneWheelManager.indexAngle - 1;
        Assert.Contains(sector, wheel.randomrewardPosition.indexes);
        Assert.Equal(0f, Mathf.DeltaAngle(wheel.Circle.transform.eulerAngles.z, -sector * 360f / 28f), 2);
        Assert.Equal(coins + wheel.slotMachine.rewardCoins, GameManager.TC);
        Assert.Equal(GameManager.TC.ToString(), MenuSystem.instance.GetComponent<SlotMachineState>().slotMachineCoinsText.text);

        // a plain sector pays nothing
        wheel.slotMachine.rewardProbability = 0f;
        wheel.TurnWheel();
        PlayerLoop.RunFrames(150);
        Assert.DoesNotContain(FortuneWheelManager.indexAngle - 1, wheel.randomrewardPosition.indexes);
        Assert.Equal(coins + wheel.slotMachine.rewardCoins, GameManager.TC);

        MenuSystem.instance.GetComponent<SlotMachineState>().OnBack();
        Assert.Equal(StateID.MainMenuState, MenuSystem.instance.CurrentStateID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheWheelIsSpunAtPlayerLevel11FromTheStartByItsButtonPaysItsLandingAndTheCasinoIsLeftByItsBack()
    {
        PlayerExperience.PL = Global.unlockCasinoExperienceLevel;
        Restart();
        string[] printed = RunHost("FortuneWheelManager.TurnWheel", "MainMenuState.OnClickCruiseRoyale", "FortuneWheelManager.TurnWheel", "wait 5",
            "SlotMachineState.OnBack", "FortuneWheelManager.TurnWheel");
        // the wheel's button shows on the casino's screen only
        Assert.Equal(new[] { "no button showing for FortuneWheelManager.TurnWheel", "no button showing for FortuneWheelManager.TurnWheel" },
            System.Linq.Enumerable.Where(printed, l => l.StartsWith("no button") || l.StartsWith("command failed")));
        Assert.Equal(StateID.MainMenuState, MenuSystem.instance.CurrentStateID);

        // the wheel stopped on the sector it was steered to and paid what that sector pays
        FortuneWheelManager wheel = MenuSystem.instance.GetComponent<SlotMachineState>().slotMachineScreen.GetComponentInChildren<FortuneWheelManager>(true);
        int sector = FortuneWheelManager.indexAngle - 1;
        Assert.Equal(0f, Mathf.DeltaAngle(wheel.Circle.transform.eulerAngles.z, -sector * 360f / 28f), 2);
        Assert.Equal(wheel.slotMachine.isRewardSector, wheel.randomrewardPosition.indexes.Contains(sector));
        Assert.Equal(wheel.slotMachine.isRewardSector ? wheel.slotMachine.rewardCoins : 0, GameManager.TC);
        Assert.Equal(GameManager.TC.ToString(), MainMenuState.instance.menuHudTotalCoins.text);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AHolidayOfferBuyButtonAsksTheStoreWithTheStoresPackAndStaysUnpaid()
    {
        BootToMainMenu();
        Assert.True(PlayerLoop.RunUntil(() => CompleteProject.Purchaser.IsInitialized(), 300));   // the store's catalogue reaches the menu's scene
        ThanksGivingEvent offer = Object.FindObjectOfType<ThanksGivingEvent>();
        offer.DisplayThanksGivingPopUp();
        Assert.True(offer.thanksGivingOfferPopUp.activeSelf);
        // a new non-payer sees offer 2: the ten-dollar coin pack
        Assert.Equal(InAppPurchaseScript.purchaseValueForCoinPack[3].coins.ToString("N0"), offer.thanksGivingOfferPackCoinValue.text);

        int coins = GameManager.TC, gems = GameManager.TG;
        offer.PurchaseCoinItem();
        Assert.True(offer.loadingScreen.activeSelf);      // waiting for the store
        PlayerLoop.RunFrames(10);
        Assert.Equal(InAppPurchaseScript.SKU_coinpack4, InAppPurchaseScript.productSKU);
        Assert.False(offer.loadingScreen.activeSelf);     // the store declined: nobody paid
        Assert.Equal(coins, GameManager.TC);
        Assert.Equal(gems, GameManager.TG);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
