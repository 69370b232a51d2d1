using UnityEngine;
using Xunit;

/// <summary>Taco street's kitchen (City17): its level's orders cooked and served by taps.</summary>
public class TacoKitchenTests : GameTest
{
    /// <summary>
    /// Level 1 of Taco street, entered from the menus with the city unlocked by its saved flag (the A/B defaults may keep its
    /// unlock level out of reach) and its tutorial done.
    /// </summary>
    static void StartLevel()
    {
        Global.isTacoStreetLevel1TacoOnBoardingDone = true;
        StartFirstLevel(16);
    }

    /// <summary>A hard shell taco: a tortilla on the maker, the maker tapped, the cooked taco on a plate from the stack.</summary>
    static GameObject HardShellTacoOnAPlate()
    {
        Drag(GameObject.Find("PlainTortilla"), GameObject.Find("HardShellTacoMaker1"));
        Tap(GameObject.Find("HardShellTacoMaker1"));
        RunSeconds(7);
        Tap(GameObject.Find("PlateChunk"));
        RunSeconds(1);
        Drag(GameObject.Find("Taco_Cooked"), GameObject.Find("Plates_1"));
        return GameObject.Find("Plates_1");
    }

    [Fact]
    public void HardShellTacoWithGuacamoleIsServedAndPaid()
    {
        StartLevel();
        GameObject plate = HardShellTacoOnAPlate();
        Drag(GameObject.Find("Guacamole"), plate);
        Assert.Equal(705, plate.transform.Find("Item").GetComponent<ProductManager>().productID);

        Drag(plate, Seated(0));
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void PlainTacoIsRefusedByTheCustomerWhoOrderedItWithGuacamoleAndThrownAway()
    {
        StartLevel();
        GameObject plate = HardShellTacoOnAPlate();
        ProductManager dish = plate.transform.Find("Item").GetComponent<ProductManager>();
        Assert.Equal(704, dish.productID);

        Drag(plate, Seated(0));
        RunSeconds(2);
        AssertRefused(0);

        ThrowAway(plate, dish);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>
    /// Level 10, where the rice cooker opens: its rice put on a plate and a taco on the rice make the taco with rice (708)
    /// that the fourth customer orders beside a salsa taco, and that customer takes it.
    /// </summary>
    [Fact]
    public void TacoOnRiceFromTheRiceCookerIsTakenByTheCustomerWhoOrderedIt()
    {
        Global.isTacoStreetLevel1TacoOnBoardingDone = true;
        StartLevel(16, 10);

        Tap(Named("MexicanRiceMaker"));
        RunSeconds(6);
        Tap(GameObject.Find("PlateChunk"));
        RunSeconds(1);
        GameObject plate = GameObject.Find("Plates_1");
        Drag(Named("MexicanRice_Picker"), plate);
        Drag(GameObject.Find("PlainTortilla"), GameObject.Find("HardShellTacoMaker1"));
        Tap(GameObject.Find("HardShellTacoMaker1"));
        RunSeconds(6);
        Drag(GameObject.Find("Taco_Cooked"), plate);
        Assert.Equal(708, plate.transform.Find("Item").GetComponent<ProductManager>().productID);

        Drag(plate, Seated(3));
        Assert.Equal(new[] { 707 }, CustomerHandler.instance.customerDetails[3].ItemID);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
