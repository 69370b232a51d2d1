using UnityEngine;
using Xunit;

/// <summary>Bubble Tea street (J16, City11): its first level's orders blended, steamed, topped and served by taps.</summary>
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
        Drag(GameObject.Find("BobaSteamer"), GameObject.Find("BobaSteamer"));   // held down
        RunSeconds(1);
        Drag(GameObject.Find("Boba_1"), GameObject.Find("Glass1"));
        RunSeconds(1);
        Drag(GameObject.Find("WhippedCream_0"), GameObject.Find("Glass1"));
        RunSeconds(1);
        Assert.Equal(480, GameObject.Find("Glass1").transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(GameObject.Find("Glass1"), Seated(0));
        RunSeconds(1);
        AssertServedAndPaid(0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void BalloonIsRefusedByATeaOrderAndTheDustbinTakesAJuiceForItsPrice()
    {
        Global.Islevel_1_BubbleteaOnboardingDone = true;
        StartFirstLevel(10);
        RunSeconds(4);
        Tap(GameObject.Find("Lime_Matcha_0"));
        Drag(GameObject.Find("Baloon_0"), Seated(0));
        RunSeconds(1);
        AssertRefused(0);
        RunSeconds(10);                                            // the second customer wants a balloon (524)
        Drag(GameObject.Find("Baloon_0"), Seated(1));
        RunSeconds(1);
        Assert.True(CustomerHandler.instance.customerDetails[1].IsServed);

        Drag(GameObject.Find("Lime_Matcha_Juice"), GameObject.Find("DustBin"));
        RunSeconds(1);
        IngredientUpgrade juice = UpgradeManager.ingredientUpgardePerCity[10].ingredientUpgrade[1];
        Assert.Equal(juice.price[juice.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
