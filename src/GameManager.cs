using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-wide state of a city scene, and the player's wallet. TC (coins) and TG (gems) live in
/// PlayerPrefs like Global's other guarded values: written as Global.Shuffle(value) and read back
/// through Global.GetSecureInt2 (the counters' reader), so every read sees the saved balance.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance = null;

    /// <summary>
    /// The sprites that make up one customer character, so the kitchens can move all of them to
    /// another sorting layer together.
    /// </summary>
    [Serializable]
    public class CustomerSpriteHandler
    {
        public SpriteRenderer[] sprites;
    }

    /// <summary>
    /// Total coins. A new game starts with 0.
    /// </summary>
    public static int TC
    {
        get { return Global.GetSecureInt2("TC", 0); }
        set { PlayerPrefs.SetInt("TC", Global.Shuffle(value)); }
    }

    /// <summary>
    /// Total gems. A new game starts with 0.
    /// </summary>
    public static int TG
    {
        get { return Global.GetSecureInt2("TG", 0); }
        set { PlayerPrefs.SetInt("TG", Global.Shuffle(value)); }
    }

    /// <summary>
    /// Coins picked up in the level being played; a tapped coin adds its amount.
    /// </summary>
    public static int coinsCollected;

    /// <summary>
    /// Price of the last dish thrown in the dustbin.
    /// </summary>
    public static int coinsLost;

    /// <summary>
    /// False until the shop is open for the level; until then the kitchens only let gold coins
    /// be tapped.
    /// </summary>
    public static bool canGoInside;

    /// <summary>
    /// Overall number of the level being played (normal or challenge), counted across cities.
    /// </summary>
    public static int levelNumber;
    public static int challangeLevelNumber;

    /// <summary>
    /// One entry per customer slot, indexed by MoveCustomer.customerNumber.
    /// </summary>
    public CustomerSpriteHandler[] customerSpriteHandler;

    /// <summary>
    /// Set once every customer of the level has been served or has left.
    /// </summary>
    public bool allCustDone;

    public Text currentEarnLabel;

    /// <summary>
    /// Seconds played in the current level.
    /// </summary>
    public float levelTimeCounter;

    /// <summary>
    /// Gold (stars) earned in the level just finished.
    /// </summary>
    public int noOfGoldAchieved;

    /// <summary>
    /// The level being played, from LevelHandler; null outside a level.
    /// </summary>
    LevelDetailList level;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Starts the level chosen in level selection (Global.levelNumber, 1 for the city's first),
    /// unless one is running: the kitchen is cleared and opens what the level has reached, the
    /// level's counters start from zero, the shop opens and the customer flow starts now, with the
    /// level's customers (CustomerSpawnHandler sends each in at its time), and the city's
    /// auto-cooker, where it is on.
    /// </summary>
    public void StartLevel()
    {
        if (level != null)
            return;
        ResetKitchen(Global.levelNumber);
        level = LevelHandler.instance.levelDetails[Global.levelNumber - 1];

        coinsCollected = 0;
        coinsLost = 0;
        levelTimeCounter = 0;
        allCustDone = false;
        noOfGoldAchieved = 0;
        currentEarnLabel.text = "0";
        Global.noOfCustomersServedInCurrentLevel = 0;
        Global.tipEarnedInCurrentLevel = 0;
        Global.totalTipRecievedInALevel = 0;
        Global.noOfCustomerWhoPayedTipInALevel = 0;
        Global.noOfCustomersGaveTipInALevel = 0;
        Global.noOfCustomersLostInALevel = 0;
        Global.discardDishesIntoDustbinInALevel = 0;
        Global.isCustomerLost = false;
        Global.isCustomerWentSad = false;

        canGoInside = true;
        CustomerHandler.instance.startTime = Time.time;
        CustomerSpawnHandler.instance.SetCustomers(level.customerDetails);
        // a bought auto-cooker that is switched on starts cooking with the level
        AutoCookerManager.instance.StartBoth();
    }

    /// <summary>
    /// The city's kitchen before a level: its ResetProgress (the cooking table and the
    /// customers) and the items the level has unlocked, for the kitchens that have either; a
    /// kitchen whose Start pours its main beverage pours it again after the reset emptied it.
    /// </summary>
    void ResetKitchen(int levelNo)
    {
        switch (Global.cityID)
        {
            // the coffee pours from the start once its tutorial, which pours it for its customer, is done
            case 0: KitchenManager.instance.ResetProgress(); PrepareMainBeverage(Global.isCoffeeOnBoardingDone); break;
            case 1: PizzaKitchenManager.instance.ResetProgress(); PrepareMainBeverage(true); break;
            case 2: LorraraKitchenManager.instance.ResetProgress(); break;
            case 3: BakeryKitchenManager.instance.ResetProgress(); BakeryKitchenManager.instance.CheckForItemUnlocking(levelNo); BakeryKitchenManager.instance.StartPreparingMainBeverage(); break;
            case 4: SandwichKitchenManager.instance.ResetProgress(); SandwichKitchenManager.instance.CheckForItemUnlocking(levelNo); SandwichKitchenManager.instance.StartPreparingMainBeverage(); break;
            // the green tea is the street's product 0, priced by its upgrade
            case 5: AsianKitchenManager.instance.ResetProgress(); AsianKitchenManager.instance.CheckForItemUnlocking(levelNo); PrepareMainBeverage(true); break;
            case 6: BBQKitchenManager.instance.ResetProgress(); BBQKitchenManager.instance.StartPreparingMainBeverage(); break;
            // the orange juice, whose glass the reset hid, pours again
            case 7: BreakfastKitchenManager.instance.ResetProgress(); BreakfastKitchenManager.instance.CheckForItemUnlocking(levelNo); BeverageManager.instance.StartNow(0); break;
            case 8:
                // the prices and sprites of what the level unlocks (the milkshakes), as for Alpine street
                WaffleKitchenManager.instance.ResetProgress(); WaffleKitchenManager.instance.CheckForItemUnlocking(levelNo);
                WaffleKitchenManager.instance.ChangeItemSpriteAccordingToUpgradeLevel(); break;
            case 10:
                // the prices of the merchandise the level unlocks
                BubbleTeaKitchenManager.instance.ResetProgress(); BubbleTeaKitchenManager.instance.CheckForItemUnlocking(levelNo);
                BubbleTeaKitchenManager.instance.ChangeItemSpriteAccordingToUpgradeLevel(); break;
            case 12:
                // the prices and sprites of what the level unlocks, which Start sets for the items unlocked when the street opens;
                // the sausage pans that ResetProgress locks open again, as many as the pan upgrade (appliance 0) gives
                AlpineKitchenManager.instance.ResetProgress(); AlpineKitchenManager.instance.CheckForItemUnlocking(levelNo);
                AlpineKitchenManager.instance.ChangeItemSpriteAccordingToUpgradeLevel();
                ApplianceUpgrade sausagePans = UpgradeManager.applianceUpgradePerCity[12].applianceUpgrade[0];
                for (int i = 0; i < sausagePans.capacity[sausagePans.upgradeLevel]; i++) AlpineKitchenManager.instance.fryingPan[i].GetComponent<FryingPanDetails>().isUnlocked = true;
                break;
            case 13: TapasKitchenManager.instance.ResetProgress(); TapasKitchenManager.instance.CheckForItemUnlocking(levelNo); break;
            case 14: SpaceStreetKitchenManager.instance.ResetProgress(); SpaceStreetKitchenManager.instance.CheckForItemUnlocking(levelNo); PrepareMainBeverage(true); break;
            case 15:
                // the kitchen set up again for what the level unlocks, as its Start does, and the kombucha tea, whose glasses the
                // reset hid, pours again
                RamenStreetKitchenManager.instance.ResetProgress(); RamenStreetKitchenManager.instance.CheckForItemUnlocking(levelNo);
                RamenStreetKitchenManager.instance.StartGameplay(); RamenStreetKitchenManager.instance.StartPreparingMainBeverage(); break;
            case 16: TacoKitchenManager.instance.CheckForItemUnlocking(levelNo); break;
        }
    }

    /// <summary>
    /// The kitchen's main drink (dispenser 0, its product upgrade 0: Pasta street's coffee, Pizza street's lemon iced tea,
    /// Oriental street's green tea, Space street's neutron zing)
    /// sells at its upgrade's price; it pours from the start of the level when asked.
    /// </summary>
    void PrepareMainBeverage(bool pour)
    {
        ProductUpgrade drink = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];
        BeverageManager.instance.colaDispencer[0].GetComponent<ProductDetails>().price = drink.price[drink.upgradeLevel];
        if (pour) BeverageManager.instance.StartNow(0);
    }

    /// <summary>
    /// While a level is played: its time counts (it stands still while a tutorial step holds the
    /// timers) and the earnings label shows the coins picked up; the shop closes once no customer
    /// of the level is still to come or in the kitchen, which leaves only coins to pick up, and once
    /// every customer has left and paid the level ends on the result screen.
    /// </summary>
    void Update()
    {
        if (level == null || MenuSystem.instance.CurrentStateID != StateID.InGameState)
            return;
        if (!OnBoarding.instance.disableTimer)
            levelTimeCounter += Time.deltaTime;
        currentEarnLabel.text = coinsCollected.ToString();
        CustomerHandler customers = CustomerHandler.instance;
        if (canGoInside && customers.customerDetails.TrueForAll(c => c.IsSpawned) && !System.Array.Exists(customers.Customers, c => c.gameObject.activeSelf))
        {
            canGoInside = false;
        }
        if (CustomerSpawnHandler.instance.AllCustomersDone())
        {
            EndLevel();
        }
    }

    /// <summary>
    /// Every customer has left and paid: the stars the coins earn against the level's target,
    /// failed without a star, then the result screen.
    /// </summary>
    void EndLevel()
    {
        allCustDone = true;
        canGoInside = false;
        noOfGoldAchieved = StarsFor(coinsCollected, level.levelTarget);
        level = null;
        MenuSystem.instance.GetComponent<LevelResultState>().isLevelFailed = noOfGoldAchieved == 0;
        MenuSystem.instance.changeState(StateID.LevelResultState, false);
    }

    /// <summary>
    /// Stars for the coins of a level: one at its target, two at one and a half times it, three
    /// at twice it (placeholder thresholds; the code holds none).
    /// </summary>
    public static int StarsFor(int coins, int target)
    {
        if (coins >= 2 * target) return 3;
        if (2 * coins >= 3 * target) return 2;
        if (coins >= target) return 1;
        return 0;
    }

    /// <summary>
    /// A coin toss, used by the kitchens to pick one of two equal choices.
    /// </summary>
    public bool RandomBoolean()
    {
        return UnityEngine.Random.Range(0, 2) == 1;
    }
}
