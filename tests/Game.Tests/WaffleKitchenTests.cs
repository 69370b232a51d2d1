/*
 * Waffle street tests drive the kitchen through taps, drags and simulated seconds, then check the
 * plated dish's product ID, whether a customer is served and pays or refuses, and the coins lost
 * in the dustbin. Each test marks the street's tutorial done before starting a level, and ends by
 * asserting that the player loop recorded no exceptions.
 */
using UnityEngine;
using Xunit;

/// <summary>Waffle street (City9): its first level's orders made on the waffle maker and the slab, and served by taps.</summary>
public class WaffleKitchenTests : GameTest
{
    [Fact]
    public void WaffleWithChocolateSyrupIsBakedStackedPlatedServedAndPaid()
    {
        Global.isLevel_1_OnboardingInWaffleStreetDone = true;   // the street's tutorial seen
        StartFirstLevel(8);                                      // the first customer wants a waffle with chocolate syrup (272)
        RunSeconds(4);
        // Six seconds run after the tap before Waffle_0 is dragged, so the test relies on the
        // waffle being ready by then.
        Tap(GameObject.Find("WaffleMaker"));
        RunSeconds(6);
        Drag(GameObject.Find("Waffle_0"), GameObject.Find("WaffleSlab"));
        RunSeconds(1);
        Drag(GameObject.Find("ChocolateSyrup_0"), GameObject.Find("WaffleSlab"));
        RunSeconds(1);
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(1);
        // The slab's waffle and syrup go onto Plate1 together, so the plate's first child carries
        // the combined dish, checked as 272 below.
        Drag(GameObject.Find("WaffleSlab"), GameObject.Find("Plate1"));
        RunSeconds(1);
        Assert.Equal(272, GameObject.Find("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(GameObject.Find("Plate1"), Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void MilkshakeIsRefusedByAWaffleOrderAndTheDustbinTakesItAndASyrupForTheirPrices()
    {
        Global.isLevel_1_OnboardingInWaffleStreetDone = true;
        StartFirstLevel(8);
        RunSeconds(4);
        Drag(Named("VanilaMilkShake_0"), Seated(0));
        RunSeconds(1);
        AssertRefused(0);
        Drag(Named("VanilaMilkShake_0"), GameObject.Find("DustBin"));   // thrown away for its price, the hand free again
        // After one discard, coinsLost is expected to equal the milkshake's own price from its
        // ProductDetails.
        Assert.Equal(WaffleKitchenManager.instance.vanilaMilkShake[0].GetComponent<ProductDetails>().price, GameManager.coinsLost);
        RunSeconds(10);                                            // the second customer wants the milkshake (369)
        Drag(Named("VanilaMilkShake_0"), Seated(1));
        RunSeconds(1);
        Assert.True(CustomerHandler.instance.customerDetails[1].IsServed);

        Drag(GameObject.Find("ChocolateSyrup_0"), GameObject.Find("DustBin"));
        RunSeconds(1);
        IngredientUpgrade syrup = UpgradeManager.ingredientUpgardePerCity[8].ingredientUpgrade[1];
        // The assertion expects coinsLost to hold the syrup's price at its current upgrade level
        // alone, not the sum with the milkshake, while the discard count reaches 2.
        Assert.Equal(syrup.price[syrup.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(2, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LaterLevelServesAWaffleWithBananaBesideItsMilkshake()
    {
        Global.isLevel_1_OnboardingInWaffleStreetDone = true;
        StartLevel(8, 6);   // the second customer wants a milkshake and 273
        Tap(GameObject.Find("WaffleMaker"));
        GameObject customer = Seated(1);
        // The milkshake goes to the customer first; the waffle with banana follows to the same
        // customer, and payment is checked only after both.
        Drag(Named("VanilaMilkShake_0"), customer);
        Drag(GameObject.Find("Waffle_0"), GameObject.Find("WaffleSlab"));
        Drag(GameObject.Find("ChocolateSyrup_0"), GameObject.Find("WaffleSlab"));
        Tap(GameObject.Find("PlateChunk_0"));
        RunSeconds(1);
        Drag(GameObject.Find("WaffleSlab"), GameObject.Find("Plate1"));
        // Banana added to the plated waffle with chocolate syrup turns the dish into 273.
        Drag(GameObject.Find("Banana_0"), GameObject.Find("Plate1"));
        Assert.Equal(273, GameObject.Find("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(GameObject.Find("Plate1"), customer);
        RunSeconds(1);
        AssertServedAndPaid(1);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
