using UnityEngine;
using Xunit;

/// <summary>Sandwich street (City5, SandwichKitchenManager): a sandwich put together on a plate, grilled and served by drags.</summary>
public class SandwichKitchenTests : GameTest
{
    // level 1: a cheese sandwich (133), then a cola (186); level 10 adds cheese with avocado (134), tomato (135), ...

    /// <summary>Bread on the first plate and cheese dragged onto it.</summary>
    static void MakeCheeseSandwich()
    {
        Tap(Named("Ingredient_Bread_0"));
        RunSeconds(0.2f);
        Drag(Named("Ingredient_Cheese_0"), Named("Plate1"));
    }

    [Fact]
    public void CheeseSandwichGrilledAndDraggedToItsCustomerIsServedAndItsCoinCollected()
    {
        StartFirstLevel(4, 4);
        MakeCheeseSandwich();
        Drag(Named("Plate1"), Named("Pan_01"));
        RunSeconds(6);                                     // the grill's time
        Drag(Named("Item"), Seated(0));
        RunSeconds(1);
        Assert.True(Named("Pan_01").GetComponent<FryingPanDetails>().IsEmpty);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AnUngrilledSandwichIsRefusedAndCheeseDroppedInTheDustbinIsLost()
    {
        StartFirstLevel(4, 6);
        MakeCheeseSandwich();
        Drag(Named("Plate1"), Seated(0));                // the right sandwich, not grilled yet
        RunSeconds(3);
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(133, Named("Plate1").transform.Find("Item").GetComponent<ProductManager>().productID);

        Drag(Named("Ingredient_Cheese_0"), Named("DustBin"));
        IngredientUpgrade cheese = UpgradeManager.ingredientUpgardePerCity[4].ingredientUpgrade[1];
        Assert.Equal(cheese.price[cheese.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void BothGrillsAfterTheGrillUpgradeGrillTheAvocadoAndTomatoSandwichesOfLevelTenInFourSeconds()
    {
        PlayerPrefs.SetInt("CITY4AUL1", Global.Shuffle(1));      // the grill (appliance 1) at level 1: 4 s
        StartLevel(4, 10, 8);                                   // the second customer orders 134 and 135
        MakeCheeseSandwich();
        Drag(Named("Ingredient_Avocado_0"), Named("Plate1"));
        Drag(Named("Plate1"), Named("Pan_01"));
        Tap(Named("Ingredient_Bread_0"));
        RunSeconds(0.2f);
        Drag(Named("Ingredient_Tomato_0"), Named("Plate1"));
        Drag(Named("Plate1"), Named("Pan_02"));
        RunSeconds(4.5f);
        foreach (string grill in new[] { "Pan_01", "Pan_02" })
            Drag(Named(grill).transform.Find("Item").gameObject, Seated(1));
        AssertServedAndPaid(1);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
