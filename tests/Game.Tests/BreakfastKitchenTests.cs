using UnityEngine;
using Xunit;

/// <summary>Breakfast street (City8): its levels' orders cooked, plated and served by taps.</summary>
public class BreakfastKitchenTests : GameTest
{
    /// <summary>A raw egg on the first pan, a plate from the stack, the cooked egg on the plate.</summary>
    static void PlateAnEgg()
    {
        Tap(GameObject.Find("Ingredient_Egg_Raw_0"));
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(6);
        Drag(GameObject.Find("Eggs"), GameObject.Find("Plate1"));
        RunSeconds(1);
    }

    [Fact]
    public void FriedEggIsCookedPlatedServedAndPaid()
    {
        StartFirstLevel(7);                                      // the first customer wants a fried egg (245)
        RunSeconds(4);
        PlateAnEgg();
        Drag(GameObject.Find("Plate1"), Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WrongDishGoesBackToItsPlateAndTheDustbinTakesAnEggForItsPrice()
    {
        StartFirstLevel(7);
        RunSeconds(4);
        PlateAnEgg();
        RunSeconds(8);                                           // the second customer wants egg and toast (251)
        Drag(GameObject.Find("Plate1"), Seated(1));
        RunSeconds(2);                                           // the plate slides back
        AssertRefused(1);
        Assert.Equal(245, GameObject.Find("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Tap(GameObject.Find("Ingredient_Egg_Raw_0"));
        RunSeconds(6);
        Drag(GameObject.Find("Eggs"), GameObject.Find("DustBin"));
        RunSeconds(1);
        IngredientUpgrade egg = UpgradeManager.ingredientUpgardePerCity[7].ingredientUpgrade[0];
        Assert.Equal(egg.price[egg.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.True(BreakfastKitchenManager.instance.fryingPan[0].GetComponent<FryingPanDetails>().IsEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void SausageFromItsPanAndOrangeJuiceFromItsDispenserServeALaterLevelsCustomer()
    {
        StartLevel(7, 10);   // the fourth customer wants a sausage (247) and an orange juice (248)
        RunSeconds(20);
        Tap(GameObject.Find("Ingredient_Sausage_Raw_0"));
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(6);
        Drag(GameObject.Find("Sausage"), GameObject.Find("Plate1"));
        Drag(GameObject.Find("Plate1"), Seated(3));
        Drag(GameObject.Find("Main Beverage"), Seated(3));
        RunSeconds(1);
        AssertServedAndPaid(3);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void OneOrangeJuiceServesOneOfTwoOrangeJuicesOrdered()
    {
        PlayerPrefsX.SetBool("CUL7", true);
        PlayerPrefs.SetInt("latestLevelUnlocked7", Global.Shuffle(10));
        Restart();
        EnterCity(7);
        OrderTwice(10, 0, 248);                            // level 10's first customer orders two orange juices
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(10);
        GameObject customer = Seated(0);
        RunSeconds(5);                                     // the juice pours
        GameObject juice = GameObject.Find("Main Beverage");
        int price = juice.GetComponent<ProductDetails>().price;
        Drag(juice, customer);
        AssertOneOfTwoServed(0, 248, price);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
