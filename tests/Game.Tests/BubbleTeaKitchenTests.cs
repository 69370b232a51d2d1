/*
 * Drives the Bubble Tea kitchen of city 10 through simulated taps and drags, as a player would
 * make its orders. It checks three things: that drinks built up in a glass carry the expected
 * product id, that served customers leave coins worth their bill and tip, and that the dustbin
 * charges what is thrown away. Each test starts a level through StartFirstLevel or StartLevel,
 * which restart the engine first. Each then runs seconds of frames so that customers can be seated
 * and blenders can finish before the drags. Every test ends by requiring that
 * PlayerLoop.Exceptions is empty.
 */
using UnityEngine;
using Xunit;

/// <summary>Bubble Tea street (City11): its first level's orders blended, steamed, topped and served by taps.</summary>
public class BubbleTeaKitchenTests : GameTest
{
    [Fact]
    public void LimeMatchaTeaWithBobaAndCreamIsBlendedFilledServedAndPaid()
    {
        Global.Islevel_1_BubbleteaOnboardingDone = true;        // the street's tutorial seen
        StartFirstLevel(10);                                     // the first customer wants lime matcha with boba and cream (480)
        RunSeconds(4);
        Tap(GameObject.Find("Lime_Matcha_0"));
        Tap(GameObject.Find("GlassChunk_0"));
        RunSeconds(6);
        Drag(GameObject.Find("Lime_Matcha_Juice"), GameObject.Find("Glass1"));
        RunSeconds(1);
        // With the same object as start and end, Drag keeps the finger pressed on the steamer
        // through its six mouse updates before lifting it, then runs seven frames.
        Drag(GameObject.Find("BobaSteamer"), GameObject.Find("BobaSteamer"));   // held down
        RunSeconds(1);
        Drag(GameObject.Find("Boba_1"), GameObject.Find("Glass1"));
        RunSeconds(1);
        Drag(GameObject.Find("WhippedCream_0"), GameObject.Find("Glass1"));
        RunSeconds(1);
        // The glass's first child holds the ProductManager of the assembled drink, so its
        // productID shows whether juice, boba and cream combined into the ordered product.
        Assert.Equal(480, GameObject.Find("Glass1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(GameObject.Find("Glass1"), Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void BalloonIsRefusedByATeaOrderAndTheDustbinTakesItAndAJuiceForTheirPrices()
    {
        Global.Islevel_1_BubbleteaOnboardingDone = true;
        StartFirstLevel(10);
        RunSeconds(4);
        Tap(GameObject.Find("Lime_Matcha_0"));
        Drag(GameObject.Find("Baloon_0"), Seated(0));
        RunSeconds(1);
        AssertRefused(0);
        // Named takes the collider that is active in the hierarchy, so the balloon thrown away is
        // the visible one and not an inactive object with the same name.
        Drag(Named("Baloon_0"), GameObject.Find("DustBin"));        // thrown away for its price, the kitchen free again
        // The expected loss is the price on the ProductDetails of the balloon chunk's second
        // object.
        Assert.Equal(BubbleTeaKitchenManager.instance.baloonChunk[0].obj[1].GetComponent<ProductDetails>().price, GameManager.coinsLost);
        RunSeconds(10);                                            // the second customer wants a balloon (524)
        Drag(GameObject.Find("Baloon_0"), Seated(1));
        RunSeconds(1);
        Assert.True(CustomerHandler.instance.customerDetails[1].IsServed);

        // This is the lime matcha tapped at the start, still waiting in the kitchen; it makes the
        // second of the two discards counted below.
        Drag(GameObject.Find("Lime_Matcha_Juice"), GameObject.Find("DustBin"));
        RunSeconds(1);
        // The juice is the city's second ingredient upgrade, and its cost is read at its current
        // upgradeLevel.
        IngredientUpgrade juice = UpgradeManager.ingredientUpgardePerCity[10].ingredientUpgrade[1];
        Assert.Equal(juice.price[juice.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(2, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LaterLevelServesTeasWithCreamAndWithFruitGarnish()
    {
        Global.Islevel_1_BubbleteaOnboardingDone = true;
        StartLevel(10, 10);  // the fourth customer wants 477 and 478
        RunSeconds(20);
        Tap(Named("Lime_Matcha_0"));
        Tap(Named("GlassChunk_0"));
        // The second tap on the glass stack puts out a second glass, Glass2, beside Glass1.
        Tap(Named("GlassChunk_0"));
        RunSeconds(6);
        Drag(Named("Lime_Matcha_Juice"), Named("Glass1"));
        Drag(Named("WhippedCream_0"), Named("Glass1"));
        Tap(Named("Lime_Matcha_0"));
        RunSeconds(6);
        Drag(Named("Lime_Matcha_Juice"), Named("Glass2"));
        Drag(Named("Fruit_Garnish_0"), Named("Glass2"));
        Assert.Equal(478, Named("Glass2").transform.GetChild(0).GetComponent<ProductManager>().productID);

        // The figure is looked up once, so both glasses are dropped on the same seated customer.
        GameObject customer = Seated(3);
        Drag(Named("Glass1"), customer);
        Drag(Named("Glass2"), customer);
        RunSeconds(1);
        AssertServedAndPaid(3);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
