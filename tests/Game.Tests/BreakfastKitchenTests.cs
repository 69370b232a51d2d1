using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Breakfast street (J14, City8): its first level's orders cooked, plated and served by taps.</summary>
public class BreakfastKitchenTests : GameTest
{
    /// <summary>Level 1 of Breakfast street, unlocked and downloaded, with its first customer waiting for a fried egg (245).</summary>
    static void StartLevel()
    {
        PlayerPrefsX.SetBool("CUL7", true);
        PlayerPrefsX.SetBool("citiesDownloaded7", true);
        EnterCity(7);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(4);
    }

    static GameObject Named(string name) => GameObject.Find(name);

    static Transform Customer(int id) => CustomerHandler.instance.Customers.First(c => c.gameObject.activeSelf && c.GetComponent<MoveCustomer>().customerID == id);

    /// <summary>A raw egg on the first pan, a plate from the stack, the cooked egg on the plate.</summary>
    static void PlateAnEgg()
    {
        Tap(Named("Ingredient_Egg_Raw_0"));
        Tap(Named("PlateChunk_0"));
        RunSeconds(6);
        Drag(Named("Eggs"), Named("Plate1"));
        RunSeconds(1);
    }

    [Fact]
    public void FriedEggIsCookedPlatedServedAndPaid()
    {
        StartLevel();
        PlateAnEgg();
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
    public void WrongDishGoesBackToItsPlateAndTheDustbinTakesAnEggForItsPrice()
    {
        StartLevel();
        PlateAnEgg();
        RunSeconds(8);                                           // the second customer wants egg and toast (251)
        Drag(Named("Plate1"), Customer(1).gameObject);
        RunSeconds(2);                                           // the plate slides back
        Assert.False(CustomerHandler.instance.customerDetails[1].IsServed);
        Assert.Equal(245, Named("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Tap(Named("Ingredient_Egg_Raw_0"));
        RunSeconds(6);
        Drag(Named("Eggs"), Named("DustBin"));
        RunSeconds(1);
        IngredientUpgrade egg = UpgradeManager.ingredientUpgardePerCity[7].ingredientUpgrade[0];
        Assert.Equal(egg.price[egg.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.True(BreakfastKitchenManager.instance.fryingPan[0].GetComponent<FryingPanDetails>().IsEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
