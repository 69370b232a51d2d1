using UnityEngine;
using Xunit;

/// <summary>Bakers street (City4, BakeryKitchenManager): a cake put together on a plate, baked in the oven (PizzaOven) and served by drags.</summary>
public class BakersKitchenTests : GameTest
{
    // level 1 past its tutorial: a square cake with butter cream (66), then a hot chocolate (130)
    public BakersKitchenTests()
    {
        Global.isBakerFirstOrderOnBoardingDone = true;
        Global.isBakerGlazeButterCakeOnBoardingDone = true;
    }

    [Fact]
    public void CakeCoatedBakedAndDraggedFromTheOvenToItsCustomerIsServedAndItsCoinCollected()
    {
        StartFirstLevel(3, 4);
        Tap(Named("Ingredient_CakeBaseSquare_0"));
        RunSeconds(0.2f);
        Drag(Named("ButterCream_0"), Named("Plate1"));
        Drag(Named("Plate1"), Named("Slot1"));
        RunSeconds(6);                                     // the oven's baking time
        Drag(Named("Item"), Seated(0));
        RunSeconds(1);
        Assert.True(Named("Slot1").GetComponent<PizzaOven>().IsEmpty);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AWrongDrinkGoesBackUnderItsDispenserAndCreamDroppedInTheDustbinIsLost()
    {
        StartFirstLevel(3, 6);
        Drag(Named("Main Beverage"), Seated(0));         // a hot chocolate for the one who wants cake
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

    [Fact]
    public void AStrawberryCakeBakesInTheSecondOvenOnlyOnceItsUpgradeIsBoughtAndServesLevel10sSecondCustomer()
    {
        PlayerPrefs.SetInt("latestLevelUnlocked3", Global.Shuffle(10));
        PlayerPrefs.SetInt("CITY3AUL2", Global.Shuffle(1));    // the ovens at level 1: two of the four open
        PlayerPrefsX.SetBool("CUL3", true);
        Restart();
        EnterCity(3);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(10);
        RunSeconds(5);
        Tap(Named("Ingredient_CakeBaseSquare_0"));
        RunSeconds(0.2f);
        Drag(Named("ButterCream_0"), Named("Plate1"));
        Drag(Named("Raspberry_0"), Named("Plate1"));
        ProductManager cake = Named("Plate1").transform.GetChild(0).GetComponent<ProductManager>();
        Assert.Equal(68, cake.productID);
        Drag(Named("Plate1"), Named("Slot3"));             // still locked: the cake stays on its plate
        RunSeconds(1);
        Assert.Equal(68, cake.productID);
        Drag(Named("Plate1"), Named("Slot2"));
        GameObject customer = Seated(1);                   // due at 10 s, orders 67 and 68
        Drag(Named("Slot2").transform.Find("Item").gameObject, customer);
        Assert.Equal(new[] { 67 }, CustomerHandler.instance.customerDetails[1].ItemID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ADonutTakenFromItsTrayAndLetGoGoesBackToItsSlot()
    {
        Global.DonutUnlocked = 1;
        StartFirstLevel(3, 3);
        Transform tray = Named("Donut Parent").transform;
        Tap(tray.gameObject);
        RunSeconds(1);
        Assert.Empty(PlayerLoop.Exceptions);
        Assert.True(tray.GetChild(0).GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(8, Global.DonutCount);
    }
}
