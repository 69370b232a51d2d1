using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Waffle street (J15, City9): its first level's orders made on the waffle maker and the slab, and served by taps.</summary>
public class WaffleKitchenTests : GameTest
{
    /// <summary>Level 1 of Waffle street, unlocked and downloaded, its tutorial seen, with its first customer waiting for a waffle with chocolate syrup (272).</summary>
    static void StartLevel()
    {
        PlayerPrefsX.SetBool("CUL8", true);
        PlayerPrefsX.SetBool("citiesDownloaded8", true);
        Global.isLevel_1_OnboardingInWaffleStreetDone = true;
        EnterCity(8);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(4);
    }

    static GameObject Named(string name) => GameObject.Find(name);

    static Transform Customer(int id) => CustomerHandler.instance.Customers.First(c => c.gameObject.activeSelf && c.GetComponent<MoveCustomer>().customerID == id);

    [Fact]
    public void WaffleWithChocolateSyrupIsBakedStackedPlatedServedAndPaid()
    {
        StartLevel();
        Tap(Named("WaffleMaker"));
        RunSeconds(6);
        Drag(Named("Waffle_0"), Named("WaffleSlab"));
        RunSeconds(1);
        Drag(Named("ChocolateSyrup_0"), Named("WaffleSlab"));
        RunSeconds(1);
        Tap(Named("PlateChunk_0"));
        RunSeconds(1);
        Drag(Named("WaffleSlab"), Named("Plate1"));
        RunSeconds(1);
        Assert.Equal(272, Named("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(Named("Plate1"), Customer(0).gameObject);
        RunSeconds(1);
        Assert.True(CustomerHandler.instance.customerDetails[0].IsServed);
        Tap(CustomerSpawnHandler.instance.coinObj.First(c => c.activeSelf));
        RunSeconds(1);
        CustomerDetail paid = CustomerHandler.instance.customerDetails[0];
        Assert.True(paid.BillAmount > 0);
        Assert.Equal(paid.BillAmount + paid.TipAmount, GameManager.coinsCollected);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void MilkshakeIsRefusedByAWaffleOrderAndTheDustbinTakesASyrupForItsPrice()
    {
        StartLevel();
        Drag(Named("VanilaMilkShake_0"), Customer(0).gameObject);  // the first customer wants a waffle
        RunSeconds(1);
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        RunSeconds(10);                                            // the second customer wants the milkshake (369)
        Drag(Named("VanilaMilkShake_0"), Customer(1).gameObject);
        RunSeconds(1);
        Assert.True(CustomerHandler.instance.customerDetails[1].IsServed);
        Assert.True(CustomerHandler.instance.customerDetails[1].BillAmount > 0);

        Drag(Named("ChocolateSyrup_0"), Named("DustBin"));
        RunSeconds(1);
        IngredientUpgrade syrup = UpgradeManager.ingredientUpgardePerCity[8].ingredientUpgrade[1];
        Assert.Equal(syrup.price[syrup.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
