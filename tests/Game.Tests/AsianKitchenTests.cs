using UnityEngine;
using Xunit;

/// <summary>Oriental street (City6): a level's plated tofu dishes cooked, plated and served by taps and drags.</summary>
public class AsianKitchenTests : GameTest
{
    /// <summary>Level 1 (customers order 189 tofu, 190 tofu and bok choy, 189): raw tofu into a pan, a plate onto the first free slab, the cooked tofu onto Plate1.</summary>
    static void TofuOnPlate1()
    {
        StartFirstLevel(5, 4);
        Tap(Named("Ingredient_Tofu_Raw_0"));
        Tap(Named("PlateChunk_0"));
        RunSeconds(6);
        Drag(Named("Tofu"), Named("Plate1"));
        RunSeconds(1);
    }

    [Fact]
    public void TofuCookedPlatedAndDraggedToItsCustomerIsPaidAndItsCoinCollected()
    {
        TofuOnPlate1();
        Drag(Named("Plate1"), Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AWrongDishIsRefusedAndGoesBackAndTheDustbinCostsTheDishsPrice()
    {
        TofuOnPlate1();
        Drag(Named("Plate1"), Seated(1));                  // the second customer wants tofu with bok choy
        RunSeconds(2);
        ProductManager dish = Named("Plate1").transform.Find("Item").GetComponent<ProductManager>();
        AssertRefused(1);
        Assert.Equal(189, dish.productID);

        ThrowAway(Named("Plate1"), dish);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TofuWithBokChoyAndSoyGravyAndTofuWithNoodlesServeLevel10sFourthCustomer()
    {
        StartLevel(5, 10);
        RunSeconds(20);                                    // level 10's fourth customer, due at 26 s, orders 192 and 193
        Tap(Named("Ingredient_Tofu_Raw_0"));
        Tap(Named("Ingredient_Tofu_Raw_0"));
        Tap(Named("PlateChunk_0"));
        Tap(Named("PlateChunk_0"));
        RunSeconds(6);
        Drag(Named("Tofu"), Named("Plate1"));
        Drag(Named("BokChoy_0"), Named("Plate1"));
        Drag(Named("SoyGravy_0"), Named("Plate1"));
        Drag(Named("Tofu"), Named("Plate2"));
        Drag(Named("Noodles_0"), Named("Plate2"));
        GameObject customer = Seated(3);
        Drag(Named("Plate1"), customer);
        Assert.Equal(new[] { 193 }, CustomerHandler.instance.customerDetails[3].ItemID);
        Drag(Named("Plate2"), customer);
        RunSeconds(1);
        AssertServedAndPaid(3);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
