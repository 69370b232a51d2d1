/*
 * Drives the real menus and kitchen frame by frame to test entering a city, unlocking a locked
 * city, starting a level and finishing it. Each test sets saved values, then uses the GameTest
 * helpers to boot, tap, drag and run time. PlayerLoop steps the frames and collects exceptions,
 * which most tests assert are empty at the end. Where a test calls Restart and then Global's load
 * methods before asserting, those asserts check what was kept across the restart, not what is
 * still in memory.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Into a city and through a level: city map, level selection, the level's customers and its result.</summary>
public class LevelTests : GameTest
{
    [Fact]
    public void ChosenCityLoadsItsSceneAndOpensLevelSelection()
    {
        EnterCity(0);
        // City indices count from zero while scene names count from one, so city 0 is expected to
        // load the scene City1.
        Assert.Equal("City1", SceneManager.GetActiveScene().name);
        Assert.Equal(StateID.LevelSelectionState, MenuSystem.instance.CurrentStateID);
        // The flag that asked for level selection is expected to be reset once that state has
        // opened.
        Assert.False(Global.loadLevelSelectionScreen);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LockedCityUnlocksForItsPriceOnlyWithTheLevelAndTheCoins()
    {
        // Balances set to exactly city 1's coin and gem prices let the final payment be checked
        // against zero on both.
        int price = Global.unlockCityCoinsRequired[1], gems = Global.unlockCityGemsRequired[1];
        GameManager.TC = price;
        GameManager.TG = gems;
        // One experience level below city 1's requirement, so the first unlock attempt fails on
        // the level alone.
        PlayerExperience.PL = Global.unlockCityExperienceLevel[1] - 1;
        // The balances and level are set before Restart so that the boot that follows starts from
        // them.
        Restart();
        BootToMainMenu();
        CitySelectionState city = MenuSystem.instance.GetComponent<CitySelectionState>();
        MenuSystem.instance.changeState(StateID.CitySelectionState, false);
        city.SetStatScreen(1);
        city.OnClickStatPlayButton();
        // Pressing play on the stat screen of locked city 1 opens the locked popup instead of
        // entering the city.
        Assert.True(city.cityUnlockInfoObjects.cityLockedPopUp.activeSelf);

        city.OnClickUnlockCity();                          // the price is there, the player's level is not
        Assert.False(Global.citiesUnlocked[1]);
        // A refused unlock leaves the coins untouched.
        Assert.Equal(price, GameManager.TC);

        // The level now meets the requirement exactly, so only the coin shortfall can block this
        // attempt.
        PlayerExperience.PL++;
        GameManager.TC = price - 1;
        city.OnClickUnlockCity();                          // one coin short
        Assert.False(Global.citiesUnlocked[1]);
        Assert.Equal(price - 1, GameManager.TC);
        Assert.True(MenuSystem.instance.miniStoreOuterBG.activeSelf);   // the not-enough popup, the mini store while the store's switch is on

        // With exactly the price in hand, the unlock takes all coins and gems, leaving both at 0.
        GameManager.TC = price;
        city.OnClickUnlockCity();
        Assert.Equal(0, GameManager.TC);
        Assert.Equal(0, GameManager.TG);
        Restart();
        Global.LoadCityDetails();
        // The unlock is read back from the saved city details after the restart.
        Assert.True(Global.citiesUnlocked[1]);
    }

    [Fact]
    public void LevelStartedFromLevelSelectionSpawnsItsCustomers()
    {
        Global.isPastaOnBoardingDone = true;               // past the first level's tutorial, which holds the second customer back
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        // Level numbers passed to OnClickLevel count from one, while levelDetails is indexed from
        // zero, so level 1 is levelDetails[0].
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        Assert.Equal(StateID.InGameState, MenuSystem.instance.CurrentStateID);
        CustomerDetails[] level = LevelHandler.instance.levelDetails[0].customerDetails;
        // One queued detail is expected for each customer the level configures.
        Assert.Equal(level.Length, CustomerHandler.instance.customerDetails.Count);

        // Running one second past the last spawn time gives every configured customer time to
        // appear.
        RunSeconds(level.Last().spawnTime + 1);
        MoveCustomer[] seated = CustomerHandler.instance.Customers.Where(c => c.gameObject.activeSelf).Select(c => c.GetComponent<MoveCustomer>()).ToArray();
        Assert.Equal(level.Length, seated.Length);
        foreach (MoveCustomer customer in seated)
        {
            // Assert.Same checks by reference: each customer's detail is the handler's entry at
            // its id, and its target is its place's transform.
            Assert.Same(CustomerHandler.instance.customerDetails[customer.customerID], customer.customerDetail[0]);
            Assert.Same(CustomerSpawnHandler.instance.placeDetails[customer.placeID].PlaceTransform, customer.target);
        }
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LevelEndSavesStarsNextLevelAndCoinsWhenTheTargetIsReachedAndOnlyTheAttemptOtherwise()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        LevelSelection levels = MenuSystem.instance.GetComponent<LevelSelection>();

        // served through the kitchen's taps and drags: two pastas cooked at once, the coffee from its dispenser, and each
        // coin picked up with a tap
        levels.OnClickLevel(1);
        // Tapping the two ingredients twice in this order fills both frying pans.
        foreach (string name in new[] { "Ingredient0_0", "Ingredient1_Raw0", "Ingredient0_0", "Ingredient1_Raw0" })
            Tap(GameObject.Find(name));
        RunSeconds(7);
        GameObject[] plates = { GameObject.Find("Plate1"), GameObject.Find("Plate2") };
        // The cooked item is the first child of each pan and is dragged onto its own plate.
        Drag(KitchenManager.instance.fryingPan[0].GetChild(0).gameObject, plates[0]);
        Drag(KitchenManager.instance.fryingPan[1].GetChild(0).gameObject, plates[1]);
        // The bound is 60 seconds of frames at the capture framerate, for example 1800 frames at
        // 30 fps, and the loop ends early once the level leaves InGameState.
        for (int i = 0; i < 60 * Time.captureFramerate && MenuSystem.instance.CurrentStateID == StateID.InGameState; i++)
        {
            // After each frame, every customer who is seated and still has an order is served: an
            // order with ItemID 4 gets the beverage, and any other order gets the plate holding
            // product 0.
            PlayerLoop.Frame();
            foreach (MoveCustomer customer in CustomerHandler.instance.Customers.Select(c => c.GetComponent<MoveCustomer>())
                .Where(m => m.gameObject.activeSelf && !m.isComing && !m.isGoing && m.customerDetail[0].ItemID.Count > 0).ToArray())
                Drag(customer.customerDetail[0].ItemID[0] == 4 ? GameObject.Find("Main Beverage")
                    : plates.First(p => p.transform.GetChild(0).GetComponent<ProductManager>().productID == 0), customer.gameObject);
            // Each active coin is tapped, with two frames after each tap for the pickup to run.
            foreach (GameObject coin in CustomerSpawnHandler.instance.coinObj.Where(c => c.activeSelf))
            {
                Tap(coin);
                PlayerLoop.RunFrames(2);
            }
        }
        Assert.Equal(StateID.LevelResultState, MenuSystem.instance.CurrentStateID);
        // The coins held at the result are kept so they can be compared after the restart.
        int earned = GameManager.TC;
        Assert.True(earned >= LevelHandler.instance.levelDetails[0].levelTarget);
        // Reaching the target unlocks level 2 in city 0 and stores stars for level 1.
        Assert.Equal(2, Global.latestLevelUnlocked[0]);
        Assert.True(Global.starsAchievedPerLevel[0] > 0);

        // the second level left to its customers: only the attempt counts
        MenuSystem.instance.GetComponent<LevelResultState>().OnClickLevelSelectionButton();
        levels.OnClickLevel(2);
        // Left alone for 60 seconds, level 2 ends failed.
        RunSeconds(60);
        Assert.Equal(StateID.LevelResultState, MenuSystem.instance.CurrentStateID);
        Assert.True(MenuSystem.instance.GetComponent<LevelResultState>().isLevelFailed);

        Restart();
        Global.LoadCityDetails();
        Global.LoadStarsAchievedPerLevel();
        Assert.Equal(earned, GameManager.TC);
        Assert.Equal(2, Global.latestLevelUnlocked[0]);
        Assert.True(Global.starsAchievedPerLevel[0] > 0);
        // The failed level keeps zero stars, but both levels record one attempt each.
        Assert.Equal(0, Global.starsAchievedPerLevel[1]);
        Assert.Equal(1, Global.levelAttemptCountPerCity[0][0]);
        Assert.Equal(1, Global.levelAttemptCountPerCity[0][1]);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void FromTheStartTheResultScreensButtonGoesBackToTheLevelsWhereTheNextLevelIsPlayedAndTheirBackGoesToTheMap()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        // Pasta street's row of the README, which serves level 2 as well (the same orders)
        string[] served = { "wait 3", "tap Ingredient0_0", "tap Ingredient1_Raw0", "wait 5", "drag Ingredient1_Cooked0 Plate1", "drag Plate1 Customer1",
            "tap Coin_Gold", "wait 5", "drag Main Beverage Customer2", "tap Coin_Gold", "tap Ingredient0_0", "tap Ingredient1_Raw0", "wait 8",
            "drag Ingredient1_Cooked0 Plate1", "drag Plate1 Customer1", "tap Coin_Gold" };
        // Level 1 is played with the served script, then the result screen returns to the levels,
        // level 2 is played with the same script, and the last back leads to the city map.
        string[] commands = ToLevel1(0, served)
            .Concat(new[] { "LevelResultState.OnClickLevelSelectionButton", "LevelSelection.OnClickLevel 2" }).Concat(served)
            .Concat(new[] { "LevelResultState.OnClickLevelSelectionButton", "LevelSelection.OnBack" }).ToArray();
        string[] lines = RunHost(commands);
        // Host output lines starting with these prefixes mark a button not found or a failed
        // command or script.
        Assert.DoesNotContain(lines, l => l.StartsWith("no button") || l.StartsWith("command failed") || l.StartsWith("script error"));
        Assert.Equal(2, lines.Count(l => l.StartsWith("result screen:") && l.EndsWith("level passed")));
        // Passing level 2 moves the latest unlocked level in city 0 to 3.
        Assert.Equal(3, Global.latestLevelUnlocked[0]);
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
    }
}
