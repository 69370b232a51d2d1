using UnityEngine;
using Xunit;

/// <summary>BBQ street (J13, City7): pork chops grilled and plated through the street's tutorial, side trays built from the counter.</summary>
public class BBQKitchenTests : GameTest
{
    /// <summary>Level 1 of the street with its first customer waiting: customers order 216 (pork chops), 225 (mashed potato and hush puppies), 216.</summary>
    static void StartLevel()
    {
        UnlockCity(6);
        EnterCity(6);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(12);
    }

    [Fact]
    public void PorkChopGrilledPlatedAndServedThroughTheTutorialIsPaidAndEndsIt()
    {
        StartLevel();
        Assert.Equal(InGameBoardingIDs.tapOnPorkChop, OnBoarding.instance.currentBoardingID);
        Tap(GameObject.Find("PorkChopsRaw_0"));
        RunSeconds(7);                                   // grilled: the tutorial asks for a plate
        Tap(GameObject.Find("PorkChopsPlatesChunk"));
        RunSeconds(1);
        Drag(GameObject.Find("PorkChops_Cooked"), GameObject.Find("plate1"));
        RunSeconds(1);
        Drag(GameObject.Find("plate1"), Seated(0));
        RunSeconds(1);
        CustomerDetail first = CustomerHandler.instance.customerDetails[0];
        Assert.True(first.IsServed);
        Assert.True(Global.isMashPotatoOnBoardingDone);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        CollectCoinOf(first);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ASideTrayIsRefusedByAPorkChopCustomerAndTheDustbinCostsItsPrice()
    {
        Global.isMashPotatoOnBoardingDone = true;
        StartLevel();
        Drag(GameObject.Find("MashedPotato_0"), GameObject.Find("Tray1"));
        RunSeconds(1);
        Drag(GameObject.Find("HushPuppies_0"), GameObject.Find("Tray1"));
        RunSeconds(1);
        ProductManager tray = GameObject.Find("Tray1").transform.GetChild(0).GetComponent<ProductManager>();
        Assert.Equal(225, tray.productID);

        Drag(GameObject.Find("Tray1"), Seated(0));        // the first customer wants pork chops
        RunSeconds(3);
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(225, tray.productID);

        ThrowAway(GameObject.Find("Tray1"), tray);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
