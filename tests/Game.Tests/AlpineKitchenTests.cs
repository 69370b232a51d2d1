using UnityEngine;
using Xunit;

/// <summary>Alpine street (J17, City13): the rösti dish cooked, plated and served by taps; a wrong dish and the dustbin.</summary>
public class AlpineKitchenTests : GameTest
{
    [Fact]
    public void RostiWithMeltedCheeseIsPlatedServedByTapsAndItsCoinCollected()
    {
        StartFirstLevel(12);
        RunSeconds(5);                                                               // the first customer, who orders the rösti dish, seated
        AlpineKitchenManager kitchen = AlpineKitchenManager.instance;
        Transform plate = kitchen.slab[0];
        GameObject rosti = CookRosti(kitchen);
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(0.5f);
        Drag(rosti, plate.gameObject);
        RunSeconds(0.5f);
        Assert.Equal(550, plate.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(plate.gameObject, CustomerHandler.instance.Customers[0].gameObject);
        RunSeconds(3);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WrongDishIsRefusedAndADishInTheDustbinIsThrownAwayAtItsPrice()
    {
        StartFirstLevel(12);
        RunSeconds(5);
        AlpineKitchenManager kitchen = AlpineKitchenManager.instance;
        Drag(kitchen.schorleChunk[0], CustomerHandler.instance.Customers[0].gameObject);   // a schorle for the rösti order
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
