/*
 * Plays Pasta street's kitchen through the game's own scenes with taps, drags and timed runs of
 * the player loop. After each step it checks order state on CustomerHandler, coins on GameManager
 * and tutorial progress on OnBoarding. Each test starts a level of city 0, either directly or
 * through LevelSelection after entering the city. The order of taps, waits and drags follows the
 * kitchen's cooking times. Tests that skip the tutorial set the onboarding flags in Global before
 * starting, and every test ends by requiring that no script raised an exception.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Pasta street (KitchenManager): dishes cooked and served by taps and drags on the kitchen's colliders.</summary>
public class PastaKitchenTests : GameTest
{
    [Fact]
    public void FirstLevelTutorialServesPastaThenCoffee()
    {
        EnterCity(0);
        // The level is opened on the menu system's LevelSelection component, which is available
        // only after the city has been entered.
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        // the first customer orders pasta; the greeting step times out
        Assert.True(PlayerLoop.RunUntil(() => OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPastaMsg, 20 * Time.captureFramerate));
        Tap(GameObject.Find("Ingredient0_0"));
        RunSeconds(2);
        // The raw pasta goes on a pan and needs the seven seconds of running below to cook; the
        // onboarding ID checked next shows which step the tutorial reached.
        Tap(GameObject.Find("Ingredient1_Raw0"));
        RunSeconds(7);
        Assert.Equal(InGameBoardingIDs.tapNPourRedSauceMsg, OnBoarding.instance.currentBoardingID);
        // The first frying pan's child is the cooked pasta. Dropping it on Plate1 makes the dish
        // that is then dragged to the first seated customer.
        Drag(KitchenManager.instance.fryingPan[0].GetChild(0).gameObject, GameObject.Find("Plate1"));
        Drag(GameObject.Find("Plate1"), Seated(0));
        Assert.True(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(InGameBoardingIDs.firstEarningMsg, OnBoarding.instance.currentBoardingID);

        RunSeconds(2);
        // The coin shows after the short wait, and First picks the active one in coinObj.
        // Collecting it lets the tutorial move on to the coffee customer.
        Tap(CustomerSpawnHandler.instance.coinObj.First(c => c.activeSelf));
        // the second customer orders coffee, which pours for it
        Assert.True(PlayerLoop.RunUntil(() => OnBoarding.instance.currentBoardingID == InGameBoardingIDs.coffeeReadyTapAndHandOverMsg, 20 * Time.captureFramerate));
        Drag(GameObject.Find("Main Beverage"), Seated(1));
        Assert.True(CustomerHandler.instance.customerDetails[1].IsServed);
        Assert.True(GameManager.coinsCollected > 0);
        Assert.True(Global.isPastaOnBoardingDone && Global.isCoffeeOnBoardingDone);
        Assert.False(OnBoarding.instance.onBoardingPlaying);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WrongDishIsRefusedAndADishInTheDustbinIsLost()
    {
        // With both tutorials marked done, the level plays without waiting on its onboarding
        // messages.
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        Tap(GameObject.Find("Ingredient0_0"));
        RunSeconds(5);                                     // the pasta customer is seated, the coffee poured

        GameObject coffee = GameObject.Find("Main Beverage");
        // Coffee is the wrong dish for the pasta customer, so the order stays open and the bill
        // stays at 0.
        Drag(coffee, Seated(0));
        RunSeconds(2);
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.Equal(0, CustomerHandler.instance.customerDetails[0].BillAmount);
        Assert.True(coffee.activeSelf && coffee.GetComponent<SpriteRenderer>().enabled);   // back under its dispenser

        GameObject plate = GameObject.Find("Plate1");
        int price = plate.transform.GetChild(0).GetComponent<ProductManager>().productPrice;
        // Throwing the plated dish away costs its product price. After the drag, coinsLost equals
        // that price, the plate is empty and its product ID is reset to -1.
        Drag(plate, GameObject.Find("DustBin"));
        Assert.Equal(price, GameManager.coinsLost);
        Assert.True(price > 0 && plate.GetComponent<PlateDetails>().isEmpty);
        Assert.Equal(-1, plate.transform.GetChild(0).GetComponent<ProductManager>().productID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void SeatedCustomerIsServedAfterTheLevelsCompletionTime()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        StartLevel(0, 1);
        GameObject customer = Seated(2);                   // the third customer, the pasta, waits 30 s
        // The loop runs until the level timer passes the completion time in levelDetails[0],
        // within 30 seconds of frames at the capture rate. Serving after that point must still be
        // paid.
        Assert.True(PlayerLoop.RunUntil(() => GameManager.instance.levelTimeCounter > LevelHandler.instance.levelDetails[0].completionTime, 30 * Time.captureFramerate));
        Tap(GameObject.Find("Ingredient0_0"));
        Tap(GameObject.Find("Ingredient1_Raw0"));
        RunSeconds(6);
        Drag(KitchenManager.instance.fryingPan[0].GetChild(0).gameObject, GameObject.Find("Plate1"));
        Drag(GameObject.Find("Plate1"), customer);
        AssertServedAndPaid(2);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void WhitePastaFromTheUpgradedPlateAndPanIsServedInLevelNine()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        Global.isGarlicBreadOnBoardingDone = true;
        // Both upgrade levels are written through Global.Shuffle, the same form SaveTests shows
        // GetSecureInt reading back plain.
        PlayerPrefs.SetInt("CITY0AUL4", Global.Shuffle(2));      // the white pasta plates reach slab 3
        PlayerPrefs.SetInt("CITY0AUL5", Global.Shuffle(1));      // the white sauce pan opens
        StartLevel(0, 9);
        Tap(Named("Ingredient4_0"));
        Tap(Named("Ingredient5_Raw0"));
        RunSeconds(5);
        GameObject plate = Named("Plate4");
        Drag(Named("Ingredient5_Cooked0_1"), plate);
        // Dragging the cooked white sauce from the upgraded pan onto Plate4 makes product 5.
        Assert.Equal(5, plate.transform.GetChild(0).GetComponent<ProductManager>().productID);

        Drag(plate, Seated(3));                                  // the fourth customer orders white pasta and red pasta
        // Once the white pasta is served, only item 0 remains in the fourth customer's order.
        Assert.Equal(new[] { 0 }, CustomerHandler.instance.customerDetails[3].ItemID);
        Assert.True(CustomerHandler.instance.customerDetails[3].BillAmount > 0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void OneCoffeeServesOneOfTwoCoffeesOrdered()
    {
        Global.isPastaOnBoardingDone = true;
        Global.isCoffeeOnBoardingDone = true;
        EnterCity(0);
        // OrderTwice runs before the level opens, so the level is built with item 4 ordered twice
        // by the second customer.
        OrderTwice(1, 1, 4);                               // the second customer orders two coffees
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        GameObject customer = Seated(1);
        GameObject coffee = GameObject.Find("Main Beverage");
        int price = coffee.GetComponent<ProductDetails>().price;
        Drag(coffee, customer);
        // One coffee at this price must serve exactly one of the two items ordered.
        AssertOneOfTwoServed(1, 4, price);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
