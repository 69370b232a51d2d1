using UnityEngine;
using Xunit;

/// <summary>Taco street's kitchen (J21, City17): its level's orders cooked and served by taps.</summary>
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
    public void HardShellTacoIsServedAndPaid()
    {
        StartLevel();
        GameObject plate = HardShellTacoOnAPlate();
        Assert.Equal(705, plate.transform.Find("Item").GetComponent<ProductManager>().productID);

        Drag(plate, Seated(0));
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TacoWithGuacamoleIsRefusedByTheCustomerWhoOrderedItPlainAndThrownAway()
    {
        StartLevel();
        GameObject plate = HardShellTacoOnAPlate();
        Drag(GameObject.Find("Guacamole"), plate);
        Assert.Equal(706, plate.transform.Find("Item").GetComponent<ProductManager>().productID);

        Drag(plate, Seated(0));
        RunSeconds(2);
        AssertRefused(0);

        int price = plate.transform.Find("Item").GetComponent<ProductManager>().productPrice;
        Drag(plate, GameObject.Find("DustBin"));
        Assert.Equal(price, GameManager.coinsLost);
        Assert.Equal(-1, plate.transform.Find("Item").GetComponent<ProductManager>().productID);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
