/*
 * Drives Space street's levels through the shared GameTest helpers. Each test enters a level from
 * the menus, cooks by tapping pickers and running simulated seconds, then drags dishes onto seated
 * customers, plates or the dustbin. It then checks product IDs, coins, positions or onboarding
 * flags. Every test ends by asserting that the player loop recorded no exceptions. StartLevel
 * marks the gameplay tutorial done before StartFirstLevel(14). The later-level test sets that flag
 * itself, because it unlocks the city and level 10 through saved preferences and a restart.
 */
using UnityEngine;
using Xunit;

/// <summary>Space street's kitchen (City15): its level's orders cooked and served by taps.</summary>
public class SpaceStreetKitchenTests : GameTest
{
    /// <summary>Level 1 of Space street, entered from the menus with the city unlocked and its tutorial done.</summary>
    static void StartLevel()
    {
        // Set before the level is started, so level 1 opens with the gameplay tutorial already
        // marked done.
        Global.IsSpaceStreetGamePlayBoardingDone = true;
        StartFirstLevel(14);
    }

    [Fact]
    public void StarSteakCookedOnAPanAndPlatedIsServedAndPaid()
    {
        StartLevel();
        // Tapping the plate stack first puts out a plate, so Plate1 is there when the cooked steak
        // is dragged onto it.
        Tap(GameObject.Find("PlateChunk_0"));
        Tap(GameObject.Find("Ingredient_StarSteak_Raw_0"));
        // Six simulated seconds of pan cooking turn the raw steak into the object named StarSteak
        // that the next drag looks up.
        RunSeconds(6);
        Drag(GameObject.Find("StarSteak"), GameObject.Find("Plate1"));
        // 650 is the product ID read from the plate's first child once the steak is plated.
        Assert.Equal(650, GameObject.Find("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        // Seated(1) is the customer whose order is the plain star steak; the same customer refuses
        // the kabab in the next test.
        Drag(GameObject.Find("Plate1"), Seated(1));
        AssertServedAndPaid(1);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void KababIsRefusedByTheCustomerWhoOrderedSteakAndThrownAwayInTheDustbin()
    {
        StartLevel();
        Tap(GameObject.Find("Appetizer_Raw"));
        RunSeconds(6);
        GameObject kabab = GameObject.Find("Appetizer");
        Drag(kabab, Seated(1));
        RunSeconds(3);                                            // it slides back to the stew pot
        AssertRefused(1);
        // After the refusal the kabab must still be active and drawn, or the following dustbin
        // drag would have nothing to pick up.
        Assert.True(kabab.activeSelf && kabab.GetComponent<SpriteRenderer>().enabled);

        Drag(kabab, GameObject.Find("DustBin"));
        // The loss booked is exactly the kabab's own ProductDetails price, and the dustbin
        // deactivates it.
        Assert.Equal(kabab.GetComponent<ProductDetails>().price, GameManager.coinsLost);
        Assert.False(kabab.activeSelf);
        // The appetizer station's ready flag is read from PotatoWedgesManager and must be false
        // once its kabab is thrown away.
        Assert.False(PotatoWedgesManager.instance.isReady);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void StarSteakLetGoOverThePlateStackGoesBackToItsPanAndTheNextTapPutsOutAPlate()
    {
        StartLevel();
        Tap(GameObject.Find("Ingredient_StarSteak_Raw_0"));
        RunSeconds(6);
        GameObject steak = GameObject.Find("StarSteak");
        // The pan position is recorded before the drag, so the assert below needs an exact return
        // to this spot, not merely somewhere near the pan.
        Vector3 onPan = steak.transform.position;
        Drag(steak, GameObject.Find("PlateChunk_0"));
        RunSeconds(1);
        Assert.Equal(onPan, steak.transform.position);

        // The plate stack still answers taps after the steak was dropped over it; the check reads
        // slab[0]'s isEmpty as false after this tap.
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(1);
        Assert.False(SpaceStreetKitchenManager.instance.slab[0].GetComponent<PlateDetails>().isEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ResultScreenExplainsItselfOnceAndSavesItsFlag()
    {
        StartLevel();
        // Waits for the level to end by itself, for up to 120 × captureFramerate steps, which is
        // 120 seconds of captured frames; false fails the test.
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance.CurrentStateID == StateID.LevelResultState, 120 * Time.captureFramerate));
        Assert.Equal(InGameBoardingIDs.levelResultExplanation, OnBoarding.instance.currentBoardingID);

        // One second past maxWaitTime lets the result explanation time out without input, which
        // sets and saves its done flag.
        RunSeconds(OnBoarding.instance.maxWaitTime + 1);
        Assert.True(Global.IsSpaceStreetLevelResultBoardingDone);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void StarSteaksWithSpaceSauceAndWithSaladServeALaterLevelsCustomer()
    {
        // The city unlock and the level-10 progress are written to saved preferences (the level
        // through Global.Shuffle), and Restart makes the game read them back.
        PlayerPrefsX.SetBool("CUL14", true);
        Global.IsSpaceStreetGamePlayBoardingDone = true;
        PlayerPrefs.SetInt("latestLevelUnlocked14", Global.Shuffle(10));
        Restart();
        EnterCity(14);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(10);   // the fourth customer wants a steak with sauce (651) and one with salad (652)
        RunSeconds(26);
        // Two plates and two steaks are tapped out, so both pans cook in the same six seconds.
        Tap(GameObject.Find("PlateChunk_0"));
        Tap(GameObject.Find("PlateChunk_0"));
        Tap(GameObject.Find("Ingredient_StarSteak_Raw_0"));
        Tap(GameObject.Find("Ingredient_StarSteak_Raw_0"));
        RunSeconds(6);
        // Each Find returns the StarSteak still on a pan, so this drag and the one two lines down
        // take different steaks.
        Drag(GameObject.Find("StarSteak"), GameObject.Find("Plate1"));
        Drag(Named("RanceSauce_0"), GameObject.Find("Plate1"));
        Drag(GameObject.Find("StarSteak"), GameObject.Find("Plate2"));
        Drag(Named("SpaceSalad_0"), GameObject.Find("Plate2"));
        // Both plates go to the same customer; AssertServedAndPaid comes only after the second, as
        // the order holds both dishes.
        Drag(GameObject.Find("Plate1"), Seated(3));
        Drag(GameObject.Find("Plate2"), Seated(3));
        AssertServedAndPaid(3);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
