using UnityEngine;
using Xunit;

/// <summary>Tapas street (City14): calamari fried, plated and served by taps; a wrong dish and the dustbin; a later level's calamari with patatas bravas.</summary>
public class TapasKitchenTests : GameTest
{
    [Fact]
    public void FriedCalamariIsPlatedServedByTapsAndItsCoinCollected()
    {
        Transform plate = CalamariOnPlate();
        Assert.Equal(593, plate.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(plate.gameObject, CustomerHandler.instance.Customers[0].gameObject);   // the first customer ordered the calamari
        RunSeconds(3);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WrongDishIsRefusedAndADishInTheDustbinIsThrownAwayAtItsPrice()
    {
        Transform plate = CalamariOnPlate();
        TapasKitchenManager kitchen = TapasKitchenManager.instance;
        Drag(kitchen.marinatedOlive[0], plate.gameObject);
        RunSeconds(0.5f);
        Assert.Equal(594, plate.GetChild(0).GetComponent<ProductManager>().productID);
        Drag(plate.gameObject, CustomerHandler.instance.Customers[0].gameObject);   // calamari with olives for the calamari order
        RunSeconds(2);                                                               // it travels back
        AssertRefused(0);

        Drag(FryCalamari(kitchen), kitchen.dustbin);
        RunSeconds(0.5f);
        IngredientUpgrade calamari = UpgradeManager.ingredientUpgardePerCity[13].ingredientUpgrade[0];
        Assert.Equal(calamari.price[calamari.upgradeLevel], GameManager.coinsLost);
        Assert.True(kitchen.fryingPan[0].GetComponent<FryingPanDetails>().IsEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>
    /// Level 10: calamari and patatas bravas, fried in a pan of its own, make the calamari with patatas bravas (597) that the
    /// fourth customer orders beside the calamari with olives and lemon, and that customer takes it.
    /// </summary>
    [Fact]
    public void CalamariWithPatatasBravasFromTheirOwnPanIsTakenByTheCustomerWhoOrderedIt()
    {
        PlayerPrefsX.SetBool("CUL13", true);
        PlayerPrefs.SetInt("latestLevelUnlocked13", Global.Shuffle(10));
        Restart();
        EnterCity(13);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(10);
        RunSeconds(20);
        TapasKitchenManager kitchen = TapasKitchenManager.instance;
        Tap(GameObject.Find("Ingredient_PatatasBravas_Raw_0"));
        Transform plate = CalamariOnPlate(kitchen);
        Drag(GameObject.Find("PatatasBravas"), plate.gameObject);
        RunSeconds(0.5f);
        Assert.Equal(597, plate.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(plate.gameObject, Seated(3));
        Assert.Equal(new[] { 596 }, CustomerHandler.instance.customerDetails[3].ItemID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>Level 1's three customers served in time, each tipping: the mission of tips from every customer waits for the third.</summary>
    [Fact]
    public void TheTipFromEveryCustomerMissionIsCompletedOnlyWhenTheLastCustomerHasTipped()
    {
        Transform plate = CalamariOnPlate();
        TapasKitchenManager kitchen = TapasKitchenManager.instance;
        Drag(plate.gameObject, Seated(0));
        AssertServedAndPaid(0);
        plate = CalamariOnPlate(kitchen);
        Drag(kitchen.marinatedOlive[0], plate.gameObject);
        Drag(plate.gameObject, Seated(1));                 // the calamari with olives
        AssertServedAndPaid(1);
        Assert.True(CustomerHandler.instance.customerDetails[1].TipAmount > 0);
        Assert.False(Global.isCollectTipFromEveryCustomerInTapas);

        plate = CalamariOnPlate(kitchen);
        Drag(plate.gameObject, Seated(2));
        Assert.True(CustomerHandler.instance.customerDetails[2].TipAmount > 0);
        Assert.True(Global.isCollectTipFromEveryCustomerInTapas);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>The first level started, its first customer (calamari) seated, a plate taken and fried calamari put on it.</summary>
    static Transform CalamariOnPlate()
    {
        StartFirstLevel(13);
        RunSeconds(5);
        return CalamariOnPlate(TapasKitchenManager.instance);
    }

    /// <summary>A plate taken and fried calamari put on it.</summary>
    static Transform CalamariOnPlate(TapasKitchenManager kitchen)
    {
        Tap(GameObject.Find("PlateChunk_0"));
        Drag(FryCalamari(kitchen), kitchen.slab[0].gameObject);
        RunSeconds(0.5f);
        return kitchen.slab[0];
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
