using UnityEngine;
using Xunit;

/// <summary>Ramen street's kitchen (City16): its level's orders cooked and served by taps.</summary>
public class RamenStreetKitchenTests : GameTest
{
    /// <summary>Level 1 of Ramen street, entered from the menus with the city unlocked and its tutorial done.</summary>
    static void StartLevel()
    {
        Global.isRamenStreetLevel1OnBoardingDone = true;
        StartFirstLevel(15);
    }

    /// <summary>A bowl of broth from the pot with noodles boiled on a pan.</summary>
    static GameObject RamenBowl()
    {
        Tap(GameObject.Find("Broth Pot"));
        Tap(GameObject.Find("NoodlesRaw_0"));
        RunSeconds(6);
        Drag(GameObject.Find("Noodles_Cooked"), GameObject.Find("Bowl1"));
        return GameObject.Find("Bowl1");
    }

    [Fact]
    public void RamenOfBrothAndNoodlesIsServedAndPaid()
    {
        StartLevel();
        GameObject bowl = RamenBowl();
        Assert.Equal(675, bowl.transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(bowl, Seated(0));
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ChocolateSticksAreRefusedByTheRamenCustomerAndTheDustbinTakesThemAndRamenForTheirPrices()
    {
        StartLevel();
        Drag(Named("ChocolateSticks_0"), Seated(0));
        RunSeconds(2);
        AssertRefused(0);
        Drag(Named("ChocolateSticks_0"), GameObject.Find("DustBin"));   // thrown away for their price, the hand free again
        Assert.Equal(RamenStreetKitchenManager.instance.chocolateSticksPicker[0].GetComponent<ProductDetails>().price, GameManager.coinsLost);

        GameObject bowl = RamenBowl();
        int price = bowl.transform.GetChild(0).GetComponent<ProductManager>().productPrice;
        Drag(bowl, GameObject.Find("DustBin"));
        Assert.Equal(price, GameManager.coinsLost);
        Assert.Equal(-1, bowl.transform.GetChild(0).GetComponent<ProductManager>().productID);
        Assert.True(bowl.GetComponent<PlateDetails>().isEmpty);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void KombuchaTeaGyozaFromTheOvenAndRamenWithKatsuServeLevel25sLastCustomers()
    {
        Global.isRamenStreetLevel1OnBoardingDone = true;
        StartLevel(15, 25, 36);                            // the fifth customer (34 s) orders 679, the sixth (42 s) 680 and 681
        Drag(Named("Main Beverage"), Seated(4));
        AssertServedAndPaid(4);
        Tap(Named("Gyoza_Oven"));
        GameObject bowl = RamenBowl();
        Drag(Named("Katsu_0"), bowl);
        GameObject customer = Seated(5);
        Drag(Named("Gyoza_Plate"), customer);
        Assert.Equal(new[] { 681 }, CustomerHandler.instance.customerDetails[5].ItemID);
        Drag(bowl, customer);
        RunSeconds(1);
        AssertServedAndPaid(5);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ACustomerServedInTimeWithTheKombuchaTeaAloneCountsForTheMissionOfTipsFromEveryCustomer()
    {
        Global.isRamenStreetLevel1OnBoardingDone = true;
        StartLevel(15, 25, 36);                            // the fifth customer orders the kombucha tea (679) alone
        Global.noOfCustomersGaveTipInALevel = CustomerHandler.instance.customerDetails.Count - 1;   // every other customer served in time to tip
        Drag(Named("Main Beverage"), Seated(4));
        Assert.True(NewMissionManager._newMissionLIst[15][1].isUnlocked);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
