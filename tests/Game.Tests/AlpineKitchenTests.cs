using UnityEngine;
using Xunit;

/// <summary>Alpine street (City13): the bratwurst made and served through the street's tutorial, the rösti dish cooked, plated and served by taps; a wrong dish and the dustbin.</summary>
public class AlpineKitchenTests : GameTest
{
    // level 1's customers order 567 (the bratwurst with ketchup), 591 (the schorle), 550 (the rösti)

    [Fact]
    public void BratwurstWithKetchupMadeThroughTheTutorialIsServedPaidAndEndsIt()
    {
        StartFirstLevel(12, 7);
        Assert.Equal(InGameBoardingIDs.HelloWillTeachHowToMakeBratwurst, OnBoarding.instance.currentBoardingID);
        Tap(Named("Switch_1"));                            // the greeting
        RunSeconds(0.5f);
        Tap(Named("Switch_1"));                            // the sausage maker
        RunSeconds(5.5f);
        Tap(Named("SausageRaw_1"));                        // on a sausage pan
        RunSeconds(5.5f);                                  // roasted: the tutorial asks for a plate
        Tap(Named("PlateChunk_0"));
        RunSeconds(0.5f);
        GameObject plate = Named("Plate_0");
        Drag(Named("Pretzel bun Raw_0"), plate);
        Drag(Named("SausageCooked"), plate);
        Drag(Named("Ketchup_0"), plate);
        Assert.Equal(567, plate.transform.GetChild(0).GetComponent<ProductManager>().productID);
        RunSeconds(6);                                     // the last step ends by itself
        Assert.True(Global.TeachBratwurstDone);
        Assert.False(OnBoarding.instance.onBoardingPlaying);

        Drag(plate, Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void RostiWithMeltedCheeseIsPlatedServedByTapsAndItsCoinCollected()
    {
        Global.TeachBratwurstDone = true;
        StartFirstLevel(12, 16);
        AlpineKitchenManager kitchen = AlpineKitchenManager.instance;
        Transform plate = kitchen.slab[0];
        GameObject rosti = CookRosti(kitchen);
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(0.5f);
        Drag(rosti, plate.gameObject);
        RunSeconds(0.5f);
        Assert.Equal(550, plate.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(plate.gameObject, Seated(2));                 // the third customer orders the rösti dish
        RunSeconds(3);
        AssertServedAndPaid(2);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WrongDishIsRefusedAndADishInTheDustbinIsThrownAwayAtItsPrice()
    {
        Global.TeachBratwurstDone = true;
        StartFirstLevel(12);
        AlpineKitchenManager kitchen = AlpineKitchenManager.instance;
        Drag(kitchen.schorleChunk[0], Seated(0));                                           // a schorle for the bratwurst order
        RunSeconds(2);                                                                      // it travels back
        AssertRefused(0);

        Drag(CookRosti(kitchen), kitchen.dustbin);
        RunSeconds(0.5f);
        IngredientUpgrade rosti = UpgradeManager.ingredientUpgardePerCity[12].ingredientUpgrade[6];
        Assert.Equal(rosti.price[rosti.upgradeLevel], GameManager.coinsLost);
        Assert.True(kitchen.rostiPan[0].GetComponent<FryingPanDetails>().IsEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>Grated potato into a pan, cooked, then cheese melted on it: the rösti ready to plate.</summary>
    static GameObject CookRosti(AlpineKitchenManager kitchen)
    {
        Tap(GameObject.Find("Rosti Raw_0"));
        RunSeconds(6);
        GameObject rosti = kitchen.rostiPan[0].GetChild(0).gameObject;
        Assert.Equal("RostiCooked", rosti.name);
        Drag(kitchen.cheeseChunk[0].obj[0], rosti);
        RunSeconds(0.5f);
        Assert.Equal("RostiReady", rosti.name);
        return rosti;
    }
}
