using UnityEngine;
using Xunit;

/// <summary>BBQ street (City7): pork chops grilled and plated through the street's tutorial, side trays built from the counter, a corn dog from the fryer.</summary>
public class BBQKitchenTests : GameTest
{
    // level 1's customers order 216 (pork chops), 225 (mashed potato and hush puppies), 216

    [Fact]
    public void PorkChopGrilledPlatedAndServedThroughTheTutorialIsPaidAndEndsIt()
    {
        StartFirstLevel(6, 12);
        Assert.Equal(InGameBoardingIDs.tapOnPorkChop, OnBoarding.instance.currentBoardingID);
        Tap(Named("PorkChopsRaw_0"));
        RunSeconds(7);                                     // grilled: the tutorial asks for a plate
        Tap(Named("PorkChopsPlatesChunk"));
        RunSeconds(1);
        Drag(Named("PorkChops_Cooked"), Named("plate1"));
        RunSeconds(1);
        Drag(Named("plate1"), Seated(0));
        RunSeconds(1);
        Assert.True(Global.isMashPotatoOnBoardingDone);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ASideTrayIsRefusedByAPorkChopCustomerAndTheDustbinCostsItsPrice()
    {
        Global.isMashPotatoOnBoardingDone = true;
        StartFirstLevel(6, 4);
        Drag(Named("MashedPotato_0"), Named("Tray1"));
        Drag(Named("HushPuppies_0"), Named("Tray1"));
        ProductManager tray = Named("Tray1").transform.GetChild(0).GetComponent<ProductManager>();
        Assert.Equal(225, tray.productID);

        Drag(Named("Tray1"), Seated(0));                   // the first customer wants pork chops
        RunSeconds(3);
        AssertRefused(0);
        Assert.Equal(225, tray.productID);

        ThrowAway(Named("Tray1"), tray);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ACornDogFromTheFryerAndARootBeerServeLevel10sFourthCustomer()
    {
        Global.isMashPotatoOnBoardingDone = true;
        StartLevel(6, 10);
        Tap(Named("Corn Dog Fryer"));
        RunSeconds(20);                                    // level 10's fourth customer, due at 26 s, orders 219 and 220
        GameObject customer = Seated(3);
        Drag(Named("CornDogPlate"), customer);
        Assert.Equal(new[] { 220 }, CustomerHandler.instance.customerDetails[3].ItemID);
        Drag(Named("Main Beverage"), customer);
        RunSeconds(1);
        AssertServedAndPaid(3);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ARootBeerServingTheLastOfLevel10sQuickCustomersCompletesTheTipFromEveryCustomerMission()
    {
        Global.isMashPotatoOnBoardingDone = true;
        StartLevel(6, 10, 4);                              // level 10 orders 216; 217 and 218; 218; 219 and 220
        Tap(Named("PorkChopsRaw_0"));
        RunSeconds(6);
        Tap(Named("PorkChopsPlatesChunk"));
        Drag(Named("PorkChops_Cooked"), Named("plate1"));
        Drag(Named("plate1"), Seated(0));
        Drag(Named("MashedPotato_0"), Named("Tray1"));
        Drag(Named("HushPuppies_0"), Named("Tray2"));
        Drag(Named("Tray1"), Seated(1));
        Drag(Named("Tray2"), Seated(1));
        Drag(Named("HushPuppies_0"), Named("Tray1"));
        Drag(Named("Tray1"), Seated(2));
        AssertServedAndPaid(0);
        AssertServedAndPaid(1);
        AssertServedAndPaid(2);
        Tap(Named("Corn Dog Fryer"));
        GameObject customer = Seated(3);
        Drag(Named("CornDogPlate"), customer);
        Drag(Named("Main Beverage"), customer);            // the root beer, its last item, served within half its patience
        RunSeconds(1);
        Assert.True(Global.isCollectTipFromEveryCustomerInBBQ);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
