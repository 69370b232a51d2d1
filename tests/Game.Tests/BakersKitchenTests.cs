using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Bakers street (J10, City4, BakeryKitchenManager): a cake put together on a plate, baked in the oven (PizzaOven) and served by drags.</summary>
public class BakersKitchenTests : GameTest
{
    /// <summary>Level 1 of the street past its tutorial, its first customer sitting (a square cake with butter cream, then a hot chocolate).</summary>
    static void StartLevel(float seconds)
    {
        UnlockCity(3);
        Global.isBakerFirstOrderOnBoardingDone = true;
        Global.isBakerGlazeButterCakeOnBoardingDone = true;
        EnterCity(3);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(seconds);
    }

    static GameObject Customer(int id) => CustomerHandler.instance.Customers.First(c => c.gameObject.activeSelf && c.GetComponent<MoveCustomer>().customerID == id).gameObject;

    [Fact]
    public void CakeCoatedBakedAndDraggedFromTheOvenToItsCustomerIsServedAndItsCoinCollected()
    {
        StartLevel(4);
        Tap(Named("Ingredient_CakeBaseSquare_0"));
        RunSeconds(0.2f);
        Drag(Named("ButterCream_0"), Named("Plate1"));
        Drag(Named("Plate1"), Named("Slot1"));
        RunSeconds(6);                                     // the oven's baking time
        Drag(Named("Item"), Customer(0));
        RunSeconds(1);

        CustomerDetail served = CustomerHandler.instance.customerDetails[0];
        Assert.True(served.IsServed);
        Assert.True(Named("Slot1").GetComponent<PizzaOven>().IsEmpty);
        Tap(Named("Coin_Gold"));
        RunSeconds(0.2f);
        Assert.Equal(served.BillAmount + served.TipAmount, GameManager.coinsCollected);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AWrongDrinkGoesBackUnderItsDispenserAndCreamDroppedInTheDustbinIsLost()
    {
        StartLevel(6);
        Drag(Named("Main Beverage"), Customer(0));         // a hot chocolate for the one who wants cake
        RunSeconds(3);                                     // the glass goes back
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(0, CustomerHandler.instance.customerDetails[0].BillAmount);
        Assert.True(Named("Main Beverage").GetComponent<SpriteRenderer>().enabled);

        Drag(Named("ButterCream_0"), Named("DustBin"));
        IngredientUpgrade cream = UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade[2];
        Assert.Equal(cream.price[cream.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
