using UnityEngine;
using Xunit;

/// <summary>Tex-Mex street (City3, LorraraKitchenManager): a quesadilla cooked in a pan, plated and served by drags.</summary>
public class TexMexKitchenTests : GameTest
{
    // level 1: a plain quesadilla (39), then one with sour cream (40)

    static void TapAndRun(string name)
    {
        Tap(Named(name));
        RunSeconds(0.2f);
    }

    [Fact]
    public void QuesadillaCookedPlatedAndDraggedToItsCustomerIsServedAndItsCoinCollected()
    {
        StartFirstLevel(2, 4);
        TapAndRun("PlateChunk_0");
        TapAndRun("Ingredient_Quesadilla_Raw_0");
        RunSeconds(6);                                     // the pan's cooking time
        Drag(Named("Quesadilla"), Named("Plate1"));
        Drag(Named("Plate1"), Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AWrongDishGoesBackToItsPlateAndADishDroppedInTheDustbinIsLost()
    {
        StartFirstLevel(2, 13);
        TapAndRun("PlateChunk_0");
        TapAndRun("Ingredient_Quesadilla_Raw_0");
        TapAndRun("Ingredient_Quesadilla_Raw_0");
        RunSeconds(6);
        Drag(Named("Quesadilla"), Named("Plate1"));
        Drag(Named("Plate1"), Seated(1));                // a plain quesadilla for the one who wants sour cream on it
        RunSeconds(1);
        Assert.False(CustomerHandler.instance.customerDetails[1].IsServed);
        Assert.Equal(0, CustomerHandler.instance.customerDetails[1].BillAmount);
        Assert.Equal(39, Named("Plate1").transform.Find("Item").GetComponent<ProductManager>().productID);

        GameObject pan = Named("Quesadilla").transform.parent.gameObject;
        Drag(Named("Quesadilla"), Named("DustBin"));
        IngredientUpgrade quesadilla = UpgradeManager.ingredientUpgardePerCity[2].ingredientUpgrade[0];
        Assert.Equal(quesadilla.price[quesadilla.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.True(pan.GetComponent<FryingPanDetails>().IsEmpty);

        Drag(Named("SourCream_0"), Named("DustBin"));      // a topping thrown away, and the hand is free again
        Assert.Equal(2, Global.discardDishesIntoDustbinInALevel);
        TapAndRun("Ingredient_Quesadilla_Raw_0");
        Assert.False(LorraraKitchenManager.instance.fryingPan[0].GetComponent<FryingPanDetails>().IsEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void QuesadillasWithSourCreamAndRiceAndWithSaladAndUpgradedRiceServeLevel25sLastCustomer()
    {
        PlayerPrefs.SetInt("CITY2IUL5", Global.Shuffle(1));     // the rice's first upgrade, on the counter as Rice_1
        StartLevel(2, 25);
        RunSeconds(38);                                    // level 25's sixth customer, due at 42 s, orders 44 and 45
        TapAndRun("PlateChunk_0");
        TapAndRun("PlateChunk_0");
        TapAndRun("Ingredient_Quesadilla_Raw_0");
        TapAndRun("Ingredient_Quesadilla_Raw_0");
        RunSeconds(6);
        Drag(Named("Quesadilla"), Named("Plate1"));
        Drag(Named("SourCream_0"), Named("Plate1"));
        Drag(Named("Rice_1"), Named("Plate1"));
        Drag(Named("Quesadilla"), Named("Plate2"));
        Drag(Named("Salad_0"), Named("Plate2"));
        Drag(Named("Rice_1"), Named("Plate2"));
        GameObject customer = Seated(5);
        Drag(Named("Plate1"), customer);
        Assert.Equal(new[] { 45 }, CustomerHandler.instance.customerDetails[5].ItemID);
        Drag(Named("Plate2"), customer);
        RunSeconds(1);
        AssertServedAndPaid(5);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
