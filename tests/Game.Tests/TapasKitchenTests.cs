using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Tapas street (J18, City14): calamari fried, plated and served by taps; a wrong dish and the dustbin.</summary>
public class TapasKitchenTests : GameTest
{
    [Fact]
    public void FriedCalamariIsPlatedServedByTapsAndItsCoinCollected()
    {
        StartLevel1();
        TapasKitchenManager kitchen = TapasKitchenManager.instance;
        Transform plate = kitchen.slab[0];
        Tap(GameObject.Find("PlateChunk_0"));
        Drag(FryCalamari(kitchen), plate.gameObject);
        RunSeconds(0.5f);
        Assert.Equal(593, plate.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(plate.gameObject, CustomerHandler.instance.Customers[0].gameObject);   // the first customer ordered the calamari
        RunSeconds(3);
        CustomerDetail order = CustomerHandler.instance.customerDetails[0];
        Assert.True(order.IsServed);
        Tap(CustomerSpawnHandler.instance.coinObj.First(c => c.activeSelf));
        RunSeconds(0.5f);
        Assert.True(order.IsCoinCollected);
        Assert.Equal(order.BillAmount + order.TipAmount, GameManager.coinsCollected);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WrongDishIsRefusedAndADishInTheDustbinIsThrownAwayAtItsPrice()
    {
        StartLevel1();
        TapasKitchenManager kitchen = TapasKitchenManager.instance;
        Transform plate = kitchen.slab[0];
        Tap(GameObject.Find("PlateChunk_0"));
        Drag(FryCalamari(kitchen), plate.gameObject);
        Drag(kitchen.marinatedOlive[0], plate.gameObject);
        RunSeconds(0.5f);
        Assert.Equal(594, plate.GetChild(0).GetComponent<ProductManager>().productID);
        Drag(plate.gameObject, CustomerHandler.instance.Customers[0].gameObject);   // calamari with olives for the calamari order
        RunSeconds(2);                                                               // it travels back
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(0, CustomerHandler.instance.customerDetails[0].BillAmount);

        Drag(FryCalamari(kitchen), kitchen.dustbin);
        RunSeconds(0.5f);
        IngredientUpgrade calamari = UpgradeManager.ingredientUpgardePerCity[13].ingredientUpgrade[0];
        Assert.Equal(calamari.price[calamari.upgradeLevel], GameManager.coinsLost);
        Assert.True(kitchen.fryingPan[0].GetComponent<FryingPanDetails>().IsEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>Tapas street unlocked, entered and its first level started, the first customer seated.</summary>
    static void StartLevel1()
    {
        PlayerPrefsX.SetBool("CUL13", true);
        Restart();
        EnterCity(13);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(5);
    }

    /// <summary>Raw calamari into the first free pan, fried: the calamari ready to plate.</summary>
    static GameObject FryCalamari(TapasKitchenManager kitchen)
    {
        Tap(GameObject.Find("Ingredient_Calamari_Raw_0"));
        RunSeconds(6);
        GameObject calamari = kitchen.fryingPan[0].GetChild(0).gameObject;
        Assert.Equal("Calamari", calamari.name);
        return calamari;
    }
}
