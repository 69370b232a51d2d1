using UnityEngine;
using Xunit;

/// <summary>Oriental street (J12, City6): a level's plated tofu dishes cooked, plated and served by taps and drags.</summary>
public class AsianKitchenTests : GameTest
{
    /// <summary>Level 1 of the street, up to its first customer waiting: customers order 189 (tofu), 190 (tofu and bok choy), 189.</summary>
    static void StartLevel()
    {
        UnlockCity(5);
        EnterCity(5);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(4);
    }

    /// <summary>Raw tofu into a pan and a plate onto the first free slab, then the cooked tofu onto Plate1.</summary>
    static void TofuOnPlate1()
    {
        Tap(GameObject.Find("Ingredient_Tofu_Raw_0"));
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(6);
        Drag(GameObject.Find("Tofu"), GameObject.Find("Plate1"));
        RunSeconds(1);
    }

    [Fact]
    public void TofuCookedPlatedAndDraggedToItsCustomerIsPaidAndItsCoinCollected()
    {
        StartLevel();
        TofuOnPlate1();
        Drag(GameObject.Find("Plate1"), Seated(0));
        RunSeconds(1);
        CustomerDetail first = CustomerHandler.instance.customerDetails[0];
        Assert.True(first.IsServed);
        Assert.True(first.BillAmount > 0);
        CollectCoinOf(first);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AWrongDishIsRefusedAndGoesBackAndTheDustbinCostsTheDishsPrice()
    {
        StartLevel();
        TofuOnPlate1();
        RunSeconds(8);                                   // the second customer, who wants tofu with bok choy, waits
        Drag(GameObject.Find("Plate1"), Seated(1));
        RunSeconds(2);
        ProductManager dish = GameObject.Find("Plate1").transform.Find("Item").GetComponent<ProductManager>();
        Assert.False(CustomerHandler.instance.customerDetails[1].IsServed);
        Assert.Equal(189, dish.productID);

        ThrowAway(GameObject.Find("Plate1"), dish);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
