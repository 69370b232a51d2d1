/*
 * Plays Pizza street's kitchen with taps and drags. A base is tapped out, toppings are dragged
 * onto Plate1 and the plate goes to an oven slot. After the bake, the item is dragged from the
 * slot's Item child to a seated customer. Each test opens city 1 with its first-order tutorial
 * marked done. The tests check served flags, bills and tips on CustomerHandler, coin totals on
 * GameManager and the dustbin counter in Global.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Pizza street (PizzaKitchenManager and PizzaOven): pizzas built, baked and served by taps and drags.</summary>
public class PizzaKitchenTests : GameTest
{
    /// <summary>Pizza street unlocked, past its first pizza's tutorial, at level 1 (a round cheese pizza, another, an iced tea).</summary>
    static void StartLevelOne()
    {
        Global.citiesUnlocked[1] = true;
        // Saving right after setting the flag puts the city 1 unlock into the stored city details
        // as well as into memory.
        Global.SaveCityDetails();
        Global.isPizzaFirstOrderOnBoardingDone = true;
        EnterCity(1);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
    }

    [Fact]
    public void RoundCheesePizzaIsBakedInTheOvenAndServed()
    {
        StartLevelOne();
        Tap(GameObject.Find("Ingredient_PizzaBaseRound_0"));
        RunSeconds(1);
        Drag(GameObject.Find("PizzaCheese_0"), GameObject.Find("Plate1"));
        // Cheese dragged onto a round base makes product 12 on the plate.
        Assert.Equal(12, GameObject.Find("Plate1").transform.GetChild(0).GetComponent<ProductManager>().productID);
        Drag(GameObject.Find("Plate1"), GameObject.Find("Slot1"));
        RunSeconds(7);                                     // baked
        // The baked pizza sits in a child named Item under its oven slot.
        Drag(GameObject.Find("Slot1").transform.Find("Item").gameObject, Seated(0));
        Assert.True(CustomerHandler.instance.customerDetails[0].IsServed);

        RunSeconds(2);
        Tap(CustomerSpawnHandler.instance.coinObj.First(c => c.activeSelf));
        RunSeconds(1);
        // Only one coin is tapped, so the coins collected must equal exactly the first customer's
        // bill plus tip.
        Assert.Equal(CustomerHandler.instance.customerDetails[0].BillAmount + CustomerHandler.instance.customerDetails[0].TipAmount, GameManager.coinsCollected);
        Assert.True(GameManager.coinsCollected > 0);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void IcedTeaForAPizzaIsRefusedAndAToppingInTheDustbinIsLost()
    {
        StartLevelOne();
        GameObject customer = Seated(0);                   // the pizza customer, the iced tea poured meanwhile
        GameObject tea = GameObject.Find("Main Beverage");
        Drag(tea, customer);
        RunSeconds(3);
        Assert.False(CustomerHandler.instance.customerDetails[0].IsServed);
        Assert.True(tea.activeSelf && tea.GetComponent<SpriteRenderer>().enabled);

        Drag(GameObject.Find("PizzaCheese_0"), GameObject.Find("DustBin"));
        // The cheese is priced from the city's ingredient upgrade at index 3, at its current
        // upgrade level, and the drop counts as one discard.
        IngredientUpgrade cheese = UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[3];
        Assert.Equal(cheese.price[cheese.upgradeLevel], GameManager.coinsLost);
        Assert.Equal(1, Global.discardDishesIntoDustbinInALevel);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void LevelTensLastCustomerIsServedAnOliveAndPepperoniPizzaAndAJalapenoPizza()
    {
        PlayerPrefsX.SetBool("CUL1", true);
        // The unlock flag and the latest level are written straight into PlayerPrefs, the level
        // through Global.Shuffle. The Restart that follows reads them, so level 10 can be picked.
        PlayerPrefs.SetInt("latestLevelUnlocked1", Global.Shuffle(10));
        Global.isPizzaFirstOrderOnBoardingDone = true;
        Global.isPizzaBakeWithOliveOnBoardingDone = true;
        Restart();
        EnterCity(1);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(10);
        GameObject customer = Seated(3);                   // comes at 26 s for 15 and 16
        // Each array names the oven slot first and the toppings after it. Cheese is put in front
        // of every topping list, so Slot1 gets cheese, olive and pepperoni, and Slot2 gets cheese
        // and jalapeno.
        foreach (string[] pizza in new[] { new[] { "Slot1", "Olive_0", "Pepperoni_0" }, new[] { "Slot2", "Jalapeno_0" } })
        {
            Tap(GameObject.Find("Ingredient_PizzaBaseRound_0"));
            foreach (string topping in pizza.Skip(1).Prepend("PizzaCheese_0"))
                Drag(GameObject.Find(topping), GameObject.Find("Plate1"));
            Drag(GameObject.Find("Plate1"), GameObject.Find(pizza[0]));
        }
        RunSeconds(10);                                    // baked, 40 s into the level, while the customer waits
        Drag(GameObject.Find("Slot1").transform.Find("Item").gameObject, customer);
        // Both baked pizzas go to the same customer, who is checked as served and paid only after
        // both drags.
        Drag(GameObject.Find("Slot2").transform.Find("Item").gameObject, customer);
        RunSeconds(1);
        AssertServedAndPaid(3);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void OneIcedTeaServesOneOfTwoIcedTeasOrdered()
    {
        Global.citiesUnlocked[1] = true;
        Global.SaveCityDetails();
        Global.isPizzaFirstOrderOnBoardingDone = true;
        EnterCity(1);
        // Item 23 is ordered twice for the third customer before the level opens.
        OrderTwice(1, 2, 23);                              // the third customer orders two iced teas
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        GameObject customer = Seated(2);
        GameObject tea = GameObject.Find("Main Beverage");
        int price = tea.GetComponent<ProductDetails>().price;
        Drag(tea, customer);
        // One iced tea at this price must serve exactly one of the two ordered.
        AssertOneOfTwoServed(2, 23, price);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
