using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Sandwich street (J11, City5, SandwichKitchenManager): a sandwich put together on a plate, grilled and served by drags.</summary>
public class SandwichKitchenTests : GameTest
{
    /// <summary>Level 1 of the street, its first customer sitting (a cheese sandwich, then a cola).</summary>
    static void StartLevel(float seconds)
    {
        UnlockCity(4);
        EnterCity(4);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(seconds);
    }

    static GameObject Customer(int id) => CustomerHandler.instance.Customers.First(c => c.gameObject.activeSelf && c.GetComponent<MoveCustomer>().customerID == id).gameObject;

    [Fact]
    public void CheeseSandwichGrilledAndDraggedToItsCustomerIsServedAndItsCoinCollected()
    {
        StartLevel(4);
        Tap(Named("Ingredient_Bread_0"));
        RunSeconds(0.2f);
        Drag(Named("Ingredient_Cheese_0"), Named("Plate1"));
        Drag(Named("Plate1"), Named("Pan_01"));
        RunSeconds(6);                                     // the grill's time
        Drag(Named("Item"), Customer(0));
        RunSeconds(1);

        CustomerDetail served = CustomerHandler.instance.customerDetails[0];
        Assert.True(served.IsServed);
        Assert.True(Named("Pan_01").GetComponent<FryingPanDetails>().IsEmpty);
        Tap(Named("Coin_Gold"));
        RunSeconds(0.2f);
        Assert.Equal(served.BillAmount + served.TipAmount, GameManager.coinsCollected);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AnUngrilledSandwichIsRefusedAndCheeseDroppedInTheDustbinIsLost()
    {
        StartLevel(6);
        Tap(Named("Ingredient_Bread_0"));
        RunSeconds(0.2f);
        Drag(Named("Ingredient_Cheese_0"), Named("Plate1"));
        Drag(Named("Plate1"), Customer(0));                // the right sandwich, not grilled yet
        RunSeconds(3);
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(133, Named("Plate1").transform.Find("Item").GetComponent<ProductManager>().productID);

        Drag(Named("Ingredient_Cheese_0"), Named("DustBin"));
        IngredientUpgrade cheese = UpgradeManager.ingredientUpgardePerCity[4].ingredientUpgrade[1];
        Assert.Equal(cheese.price[cheese.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
