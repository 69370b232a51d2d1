using System;
using UnityEngine;

/// <summary>
/// Upgrade data of every city: for each city, its ingredients, appliances, side products and
/// exterior (interior decoration) items, each with its current upgrade level and per-level tables,
/// and the purchase that the upgrade screens share (Buy).
/// Index [city] is Global.cityID; the item index follows the UMIngredientsID, UMApplianceID,
/// UMProductID and UMInteriorID groups of that city. Upgrade levels are kept in PlayerPrefs under
/// the keys listed in the *UpgradeLevel tables ("CITY{city}{kind}{item}", written through
/// Global.Shuffle like Global's other guarded values) and are read when the tables are first used
/// and again when the game's start loads the saved game.
///
/// The per-level numbers here (prices, costs, capacities, times, XP, unlock levels, tips, refill
/// costs, exterior costs and install times, level rewards) are placeholders for the design data, which is not in the code: plain
/// ascending tables. The refill maximum of 8 matches the fresh stock Global gives every special
/// item, and the level caps match the ones the upgrade screen applies.
/// </summary>
public static class UpgradeManager
{
    [Serializable]
    public class CityIngredientUpgrades
    {
        public IngredientUpgrade[] ingredientUpgrade;
    }

    [Serializable]
    public class CityApplianceUpgrades
    {
        public ApplianceUpgrade[] applianceUpgrade;
    }

    [Serializable]
    public class CityProductUpgrades
    {
        public ProductUpgrade[] productUpgrade;
    }

    [Serializable]
    public class CityExteriorUpgrades
    {
        public InteriorUpgrade[] interiorUpgrade;
    }

    /// <summary>
    /// Coins and gems paid on reaching a player level; entry L - 2 belongs to level L.
    /// </summary>
    [Serializable]
    public class PlayerXPRewards
    {
        public int[] rewardedCoins;
        public int[] rewardedGolds;
    }

    static readonly int cityCount = Global.totalCitiesImplemented + 1;

    static readonly string[][] ingredientNames = new string[][]
    {
        new string[] { "Pasta", "Red Sauce", "Cheese", "Olive", "White Pasta", "White Sauce", "Basil" },
        new string[] { "Round Pizza Base", "Square Pizza Base", "Triangle Pizza Base", "Cheese", "Olive", "Peperoni", "Jalapeno" },
        new string[] { "Quesadilla", "Chicken Steak", "Chimichanga", "Sour Cream", "Salad", "Rice", "Ingredient 7" },
        new string[] { "Square Cake Base", "Round Cake Base", "Butter Cream", "Glaze", "Strawberry", "Pineapple", "Cherry", "Kiwi" },
        new string[] { "Bread", "Cheese", "Avocado", "Tomato", "Lettuce", "Ham", "Onion" },
        new string[] { "Tofu", "Fish", "Steak", "Bok Choy", "Soy Gravy", "Noodles" },
        new string[] { "Pork Chops", "Mashed Potato", "Hush Puppies", "Grilled Corn", "Root Beer", "Grilled Zucchhini", "Mac Cheese", "Artisan Bread", "Baked Beans", "Corn Dog" },
        new string[] { "Egg", "Fried Tomatoes", "Toast", "Bacon", "Sausage", "Baked Beans", "Ingredient 7" },
        new string[] { "Waffle", "Chocolate Syrup", "Banana", "Strawberry", "Blackberries", "Strawberry Syrup", "Maple Syrup", "Icecream", "Blueberry Syrup" },
        new string[] { "Candy Floss Cone", "Lavender Icecream", "Sour Patch", "Raspberry Icecream", "Toffee Popcorn", "Caramel Icecream", "Wafer Cigar", "Matcha Icecream", "Chocotale Candy", "Crystalized Flower" },
        new string[] { "Whipped Cream", "Lime And Matcha", "Taro And Lavender", "Coconut And Vanilla", "Mango And Passion Fruit", "Fruit Garnish", "Blackberry And Blueberry", "Strawberry And Raspberry" },
        new string[] { "Ketchup", "Cod", "Hand Cut Chips", "Mustard", "Mushy Beans" },
        new string[] { "Sausage", "Pretzel Bun", "Potato Skin", "Ketchup", "Mustard Sauce", "Sauerkraut", "Rosti", "Cheese", "Curry Sauce" },
        new string[] { "Calamari", "Patatas Bravas", "Marinated Olive", "Lemon Slice", "Chorizo", "Padron Pepper", "Chilli Aioli", "Bechamel Sauce", "Croquette" },
        new string[] { "Star Steak", "Grilled Space Crab", "Astro Burrito", "Rance Sauce", "Space Salad", "White Rice With Chop Stick" },
        new string[] { "Noodles", "Onigiri", "Egg Rolls", "Boiled Egg", "Kombucha Tea", "Nori", "Gyoza", "Katsu", "Soy Sauce", "Takoyaki" },
        new string[] { "Plain Tortilla", "Guacamole", "Cheese", "Salsa", "Mexican Rice", "Empanada", "Refried Beans" },
    };

    static readonly string[][] productNames = new string[][]
    {
        new string[] { "Coffee", "Garlic Bread", "Lemon Iced Tea", "Peach Iced Tea", "Bruschetta", "Cheese Cake" },
        new string[] { "Lemon Iced Tea", "Chicken Wings", "Chocolate Truffle" },
        new string[] { "Strawberry Smoothie", "Corn", "Churros" },
        new string[] { "Hot Chocolate", "Waffles", "Donuts" },
        new string[] { "Cola", "Soup", "Cookies" },
        new string[] { "Green Tea", "Dumpling", "Pudding" },
        new string[] { "Mini Key Lime Pie", "Lollipop", "Mugs", "Cotton Candy", "Caps" },
        new string[] { "Danish Pastry", "Pan Cake", "Orangejuice" },
        new string[] { "Red Velvet Hot Chocolate", "Vanilla Milkshake", "Chocolate Milkshake", "Cupcake" },
        new string[] { "Spearmint Smootie", "Rose Smoothie", "Forest Berry Smoothie", "Cake Pop" },
        new string[] { "Balloon", "Cups", "Lollipop", "Pretzel", "Popcorn", "Fortune Cookies" },
        new string[] { "Cider", "Crumpets", "Cherry Bakewell Tarts" },
        new string[] { "Shorle", "Fondue", "Black Forest Cake" },
        new string[] { "Cucumber Fresca", "Pineaple Fresca", "Tamarind Fresca", "Watermelon Fresca", "Tres Leches Cake" },
        new string[] { "Neutron Zing", "Space Kabab", "Tessaract Churros" },
        new string[] { "Mochi", "Chocolatesticks", "Kitsune Mask", "Kawaii Plushies", "Japanese Fan" },
        new string[] { "Flan" },
    };

    static readonly string[][] interiorNames = new string[][]
    {
        new string[] { "speaker", "table1", "table2", "table3", "beanBag1", "beanBag2", "guitarStand", "flowerPot", "fanStand", "banner", "inflatedMascot" },
        new string[] { "tables1", "tables2", "tables3", "beanbag1", "beanbag2", "flowerpotSpeaker1", "flowerpotSpeaker2", "bannerStand", "chessSet", "guitarStand", "trampoline", "hammock", "stereoSystem", "bookShelf" },
        new string[] { "sunShelter1", "sunShelter2", "sunShelter3", "woodenStool1", "woodenStool2", "surfBoard", "mTrampoline", "dartBoard", "boomBox1", "boomBox2", "cutoutBoard", "ball1", "mHammock", "bookRack", "mGuitar" },
        new string[] { "table1", "table2", "table3", "chessSet", "beanBag1", "beanBag2", "bannerStand", "airDancer", "boomBox1", "boomBox2", "flowerPot1", "flowerPot2", "guitar" },
        new string[] { "flowersPot1", "flowersPot2", "beanBag1", "beanBag2", "bonsaiPot1", "bonsaiPot2", "table1", "table2", "menuBoard", "chessBoard", "mascot" },
        new string[] { "speaker1", "speaker2", "bonsaiTree", "table1", "table2", "table3", "segway", "beanBags", "mahjong", "bannerBoard", "chineseLantern", "chineseLion", "asianGong", "mascots" },
        new string[] { "wreath", "flowerPot", "miniFoosballTable", "boomBox", "table1", "table2", "table3", "airDancer", "bannerStand", "decorationFlags", "balloonArch", "dartBoard", "photoStandIn", "toyStatue" },
        new string[] { "mascot", "flowerPot1", "flowerPot2", "table1", "table3", "menuStandee", "miniJukebox1", "miniJukebox2", "megazineRack", "gumBall", "airHockey", "table2", "guitar" },
        new string[] { "table1", "table2", "table3", "stool1", "stool2", "menuStandee", "boomBox", "pogoStick", "basketballHoop", "flowerPot", "newspaperRack", "mascot" },
        new string[] { "tables", "balloon", "cutOutBoard", "gramophone", "jetpack", "signboard", "circularSwing", "gliderPlane", "menuBoard", "mascot", "barstools", "ballPool" },
        new string[] { "tables", "bicycle", "snackVendingMachine", "barstools", "billboard", "menuBoard", "phoneBooth", "kidSwing", "speakers", "plants", "signboard", "mascot" },
        new string[] { "tables", "speakers", "jetSki", "cutOutBoard", "beachHouse", "menuBoard", "signBoard", "sandCastle", "boat", "beachLounge", "boat1", "lifeguardTower" },
        new string[] { "tables", "stools", "snackRack", "tables1", "menuBoard", "bandoneon", "ticTacToeBoard", "speakers", "plantStand", "hoverBoard", "speakers1", "nutCracker" },
        new string[] { "table1", "table2", "table3", "cycle", "liveBand", "spearker1", "spearker2", "pram", "plantPot", "binoculus1", "menuBoard", "dartBoard", "fishingRack", "binoculus2", "lampSignboard" },
        new string[] { "dejarikTables1", "dejarikTables2", "sittingPods1", "sittingPods2", "sittingPods3", "solarPanel1", "solarPanel2", "electricChargingStation1", "electricChargingStation2", "serviceDroid1", "serviceDroid2", "portalStation1", "portalStation2", "alienHoverBike", "spaceBuggy" },
        new string[] { "sakuraBonsai1", "sakuraBonsai2", "taikoDrum", "lantern", "bambooFountain", "tables1", "tables2", "tables3", "shogiTable", "toriiGate", "vendingMachine", "menuStand", "birdBath", "samuraiStatue" },
        new string[] { "tables1", "tables2", "barTables", "conditioners", "pictures", "telescope", "lights", "logo1", "firePlace", "plants", "rugs" },
    };

    static readonly int[] applianceCounts = { 7, 4, 8, 5, 4, 7, 7, 8, 5, 4, 5, 8, 6, 12, 8, 7, 8 };

    /// <summary>
    /// The special (refillable) product of each city, which the upgrade screen caps at level 2
    /// everywhere but in city 0.
    /// </summary>
    public static readonly int[] specialProductIndex = { 5, 2, 2, 2, 2, 2, 0, 0, 3, 3, 5, 2, 2, 4, 2, 0, 0 };

    const int maxLevel = 3;
    const int playerMaxLevel = 100;

    // Placeholder per-level tables, index = upgrade level (0 = base level).
    static readonly int[] ingredientPrice = { 5, 7, 9, 11 };
    static readonly int[] productPrice = { 4, 6, 8, 10 };
    static readonly int[] applianceCapacity = { 2, 3, 4, 4 };
    // Pasta street's white sauce pan is its fifth pan (index 4): the kitchen fills the pans below the white sauce
    // appliance's capacity from index 4, so the pan opens when that capacity reaches 5, at level 1.
    static readonly int[] pastaWhiteSaucePanCapacity = { 4, 5, 5, 5 };
    static readonly int[] appliancePreparationTime = { 5, 4, 3, 2 };
    static readonly int[] ingredientCostCoins = { 0, 100, 300, 600 };
    static readonly int[] applianceCostCoins = { 0, 150, 400, 800 };
    static readonly int[] productCostCoins = { 0, 120, 350, 700 };
    static readonly int[] ingredientCostGolds = { 0, 0, 0, 5 };
    static readonly int[] applianceCostGolds = { 0, 0, 3, 8 };
    static readonly int[] productCostGolds = { 0, 0, 2, 6 };
    static readonly int[] upgradeXP = { 0, 10, 20, 30 };
    static readonly int[] interiorTip = { 0, 1, 2, 3 };
    static readonly int[] exteriorCostCoins = { 0, 200, 500, 1000 };
    static readonly int[] exteriorCostGolds = { 0, 0, 2, 5 };
    static readonly int[] exteriorXP = { 0, 15, 30, 45 };
    static readonly int[] exteriorInstallSeconds = { 0, 60, 300, 900 };
    static readonly int[] exteriorInstantInstallGolds = { 0, 2, 5, 10 };
    const int specialItemUnlockGems = 10;

    /// <summary>
    /// PlayerPrefs keys of city 0's item levels, one per item.
    /// </summary>
    public static string[] ingredientUpgradeLevel = CityLevelKeys("IUL", 0, ingredientNames[0].Length);
    public static string[] applianceUpgradeLevel = CityLevelKeys("AUL", 0, applianceCounts[0]);
    public static string[] productUpgradeLevel = CityLevelKeys("PUL", 0, productNames[0].Length);
    public static string[] interiorUpgradeLevel = CityLevelKeys("EUL", 0, interiorNames[0].Length);

    /// <summary>
    /// PlayerPrefs keys of the later cities' item levels, [city - 1, item]. The second dimension
    /// is the largest item count of those cities; a smaller city leaves the rest of its row null.
    /// </summary>
    public static string[,] newCitiesIngredientUpgradeLevel = NewCitiesLevelKeys("IUL", ItemCounts(ingredientNames));
    public static string[,] newCitiesApplianceUpgradeLevel = NewCitiesLevelKeys("AUL", applianceCounts);
    public static string[,] newCitiesProductUpgradeLevel = NewCitiesLevelKeys("PUL", ItemCounts(productNames));

    public static CityIngredientUpgrades[] ingredientUpgardePerCity = BuildIngredientUpgrades();
    public static CityApplianceUpgrades[] applianceUpgradePerCity = BuildApplianceUpgrades();
    public static CityProductUpgrades[] productUpgradePerCity = BuildProductUpgrades();
    public static CityExteriorUpgrades[] exteriorUpgradePerCity = BuildExteriorUpgrades();

    public static PlayerXPRewards playerXP = BuildPlayerXPRewards();

    /// <summary>
    /// Gem price of refilling a special item, indexed by the item's upgrade level.
    /// </summary>
    public static int[] refillCostSI2 = { 5, 10, 15, 20 };
    public static int[] refillCostChoclateTruffle = { 5, 10, 15, 20 };
    public static int[] refillCostChurros = { 5, 10, 15, 20 };
    public static int[] refillCostDonuts = { 5, 10, 15, 20 };
    public static int[] refillCostCookies = { 5, 10, 15, 20 };
    public static int[] refillCostAsianPudding = { 5, 10, 15, 20 };
    public static int[] refillCostBBQ_KeyLime = { 5, 10, 15, 20 };
    public static int[] refillCostDanishPastry = { 5, 10, 15, 20 };
    public static int[] refillCostCupcake = { 5, 10, 15, 20 };
    public static int[] refillCostCakePop = { 5, 10, 15, 20 };
    public static int[] refillBubbleTeaFortuneCookies = { 5, 10, 15, 20 };
    public static int[] refillCostCherryTrat = { 5, 10, 15, 20 };
    public static int[] refillCostBlackForestCake = { 5, 10, 15, 20 };
    public static int[] refillCostTresLechesCake = { 5, 10, 15, 20 };
    public static int[] refillCostTessaractChurros = { 5, 10, 15, 20 };
    public static int[] refillCostRamen_Mochi = { 5, 10, 15, 20 };
    public static int[] refillCostTaco_Flan = { 5, 10, 15, 20 };

    /// <summary>
    /// Stock a refill restores: the same 8 a new game starts with.
    /// </summary>
    public static int maxCountCookies = 8;
    public static int maxCountDonuts = 8;
    public static int maxCountPudding = 8;
    public static int maxCountKeyLime = 8;
    public static int maxCountDanishPastry = 8;
    public static int maxCountCupcake = 8;
    public static int maxCountCakePop = 8;
    public static int maxCountFortuneCookie = 8;
    public static int maxCountCherryTrat = 8;
    public static int maxBlackForestCake = 8;
    public static int maxTresLechesCake = 8;
    public static int maxTessaractChurros = 8;
    public static int maxCountMochi = 8;
    public static int maxCountFlan = 8;
    public static int maxCountSI2 = 8;
    public static int maxCountChocolateTruffle = 8;
    public static int maxCountChurros = 8;

    /// <summary>
    /// Coins the current city's exterior items add to every tip, set by CalculateUpgradeAffected.
    /// </summary>
    public static int extraTipAmount;

    /// <summary>
    /// Works out what the current city's upgrades change in play: the extra tip is the sum of the
    /// tip each exterior item gives at its level.
    /// </summary>
    public static void CalculateUpgradeAffected()
    {
        InteriorUpgrade[] items = exteriorUpgradePerCity[Global.cityID].interiorUpgrade;
        int tip = 0;
        for (int i = 0; i < items.Length; i++)
        {
            tip += items[i].tipValue[items[i].upgradeLevel];
        }
        extraTipAmount = tip;
    }

    /// <summary>
    /// Sets Global.upgradeNotificationTime to the seconds until the first pending exterior
    /// installation (of any city) finishes, 0 when none is pending.
    /// </summary>
    public static void CalculateUpgradeNotificationTime()
    {
        int soonest = 0;
        for (int c = 0; c < exteriorUpgradePerCity.Length; c++)
        {
            for (int i = 0; i < exteriorUpgradePerCity[c].interiorUpgrade.Length; i++)
            {
                int left = (int)Math.Ceiling(InstallSecondsLeft(c, i));
                if (left > 0 && (soonest == 0 || left < soonest))
                {
                    soonest = left;
                }
            }
        }
        Global.upgradeNotificationTime = soonest;
    }

    /// <summary>
    /// Takes the price of a purchase on the upgrade screens (coins and gems, either may be 0) when
    /// the wallet holds it, and reports the spend as the refills do (currency_sunk). Short of
    /// either, nothing is taken: the not-enough popup opens and the store is set to the missing
    /// currency's page.
    /// </summary>
    public static bool Buy(int coins, int gems, string itemName, int level, string sinkType)
    {
        if (coins > GameManager.TC || gems > GameManager.TG)
        {
            bool coinsShort = coins > GameManager.TC;
            MainMenuState.instance.xForLooping = 0;
            MainMenuState.instance.DisplayTextPopUp(true, Localization.Get(coinsShort ? "notEnoughCoins" : "notEnoughGems"), true);
            CitySelectionState.instance.storeID = coinsShort ? 0 : 1;
            Global.ctaSource = itemName + "_";
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
            return false;
        }
        GameManager.TC -= coins;
        GameManager.TG -= gems;
        Global.totalGemsSpent += gems;
        Global.sinkType = sinkType;
        Global.gcSunk = coins.ToString();
        Global.pcSunk = gems.ToString();
        Global.gcSunkDouble = coins;
        Global.pcSunkDouble = gems;
        Global.upgradeName = itemName;
        Global.itemCurrentUpgradeLevel = level;
        Global.currencySunkNameForSwrve = "upgrade." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + "." + itemName;
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
        return true;
    }

    /// <summary>
    /// Saves an item level of the current city where the tables read it ("CITY{city}{kind}{item}").
    /// </summary>
    public static void SaveLevel(string kind, int item, int level)
    {
        PlayerPrefs.SetInt(LevelKey(kind, Global.cityID, item), Global.Shuffle(level));
    }

    /// <summary>
    /// Seconds until the installation of an exterior item ends: 0 once it has ended, -1 when none
    /// is pending. The end time is saved when the item is bought ("CITY{city}EIT{item}").
    /// </summary>
    public static double InstallSecondsLeft(int city, int item)
    {
        string end = PlayerPrefs.GetString(LevelKey("EIT", city, item), string.Empty);
        if (end == string.Empty)
        {
            return -1;
        }
        return Math.Max(0, (DateTime.FromBinary(long.Parse(end)) - DateTime.Now).TotalSeconds);
    }

    /// <summary>
    /// An exterior item of the current city is bought: its next level installs for that level's
    /// install time.
    /// </summary>
    public static void StartInstall(int item)
    {
        InteriorUpgrade upgrade = exteriorUpgradePerCity[Global.cityID].interiorUpgrade[item];
        DateTime end = DateTime.Now.AddSeconds(upgrade.installTime[upgrade.upgradeLevel + 1]);
        PlayerPrefs.SetString(LevelKey("EIT", Global.cityID, item), end.ToBinary().ToString());
    }

    /// <summary>
    /// The installation of an exterior item of the current city ends: its level goes up and is
    /// saved, and nothing is pending for it any more.
    /// </summary>
    public static void FinishInstall(int item)
    {
        InteriorUpgrade upgrade = exteriorUpgradePerCity[Global.cityID].interiorUpgrade[item];
        upgrade.upgradeLevel++;
        SaveLevel("EUL", item, upgrade.upgradeLevel);
        PlayerPrefs.DeleteKey(LevelKey("EIT", Global.cityID, item));
    }

    /// <summary>
    /// Reads every city's item levels back from the save, as the game's start loads the saved
    /// game (the tables may have been read before it).
    /// </summary>
    public static void LoadUpgradeLevels()
    {
        ingredientUpgardePerCity = BuildIngredientUpgrades();
        applianceUpgradePerCity = BuildApplianceUpgrades();
        productUpgradePerCity = BuildProductUpgrades();
        exteriorUpgradePerCity = BuildExteriorUpgrades();
    }

    static string LevelKey(string kind, int city, int item)
    {
        return "CITY" + city + kind + item;
    }

    static int SavedLevel(string kind, int city, int item)
    {
        return Global.GetSecureInt2(LevelKey(kind, city, item), 0);
    }

    static string[] CityLevelKeys(string kind, int city, int count)
    {
        string[] keys = new string[count];
        for (int i = 0; i < count; i++)
        {
            keys[i] = LevelKey(kind, city, i);
        }
        return keys;
    }

    static int[] ItemCounts(string[][] names)
    {
        int[] counts = new int[names.Length];
        for (int c = 0; c < names.Length; c++)
        {
            counts[c] = names[c].Length;
        }
        return counts;
    }

    static int ItemCount(int[] counts, int city)
    {
        return city < counts.Length ? counts[city] : 0;
    }

    static string[,] NewCitiesLevelKeys(string kind, int[] counts)
    {
        int width = 0;
        for (int c = 1; c < cityCount; c++)
        {
            width = Math.Max(width, ItemCount(counts, c));
        }

        string[,] keys = new string[Math.Max(cityCount - 1, 0), width];
        for (int c = 1; c < cityCount; c++)
        {
            for (int i = 0; i < ItemCount(counts, c); i++)
            {
                keys[c - 1, i] = LevelKey(kind, c, i);
            }
        }
        return keys;
    }

    /// <summary>
    /// The first freeCount items are there from level 1; each later one opens 3 levels after the
    /// one before it.
    /// </summary>
    static int UnlockLevel(int item, int freeCount)
    {
        return item < freeCount ? 1 : (item - freeCount + 1) * 3 + 1;
    }

    /// <summary>
    /// Coin costs grow with the city: city c pays (c + 1) times the base table.
    /// </summary>
    static int[] CityCosts(int[] baseCosts, int city)
    {
        int[] costs = new int[baseCosts.Length];
        for (int l = 0; l < costs.Length; l++)
        {
            costs[l] = baseCosts[l] * (city + 1);
        }
        return costs;
    }

    static string[] Names(string[][] names, int city)
    {
        return city < names.Length ? names[city] : new string[0];
    }

    static CityIngredientUpgrades[] BuildIngredientUpgrades()
    {
        CityIngredientUpgrades[] cities = new CityIngredientUpgrades[cityCount];
        for (int c = 0; c < cities.Length; c++)
        {
            string[] names = Names(ingredientNames, c);
            cities[c] = new CityIngredientUpgrades();
            cities[c].ingredientUpgrade = new IngredientUpgrade[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                IngredientUpgrade upgrade = new IngredientUpgrade();
                upgrade.ingredientName = names[i];
                upgrade.ingredientID = i;
                upgrade.maxUpgradeLevel = maxLevel;
                upgrade.upgradeLevel = SavedLevel("IUL", c, i);
                upgrade.unlockLevel = UnlockLevel(i, 3);
                upgrade.price = (int[])ingredientPrice.Clone();
                upgrade.upgradeCostCoins = CityCosts(ingredientCostCoins, c);
                upgrade.upgradeCostGolds = (int[])ingredientCostGolds.Clone();
                upgrade.xpRewarded = (int[])upgradeXP.Clone();
                cities[c].ingredientUpgrade[i] = upgrade;
            }
        }
        return cities;
    }

    static CityApplianceUpgrades[] BuildApplianceUpgrades()
    {
        CityApplianceUpgrades[] cities = new CityApplianceUpgrades[cityCount];
        for (int c = 0; c < cities.Length; c++)
        {
            int count = ItemCount(applianceCounts, c);
            cities[c] = new CityApplianceUpgrades();
            cities[c].applianceUpgrade = new ApplianceUpgrade[count];
            for (int i = 0; i < count; i++)
            {
                ApplianceUpgrade upgrade = new ApplianceUpgrade();
                upgrade.maxUpgradeLevel = ApplianceMaxLevel(c, i);
                upgrade.upgradeLevel = SavedLevel("AUL", c, i);
                upgrade.unlockLevel = UnlockLevel(i, 4);
                upgrade.capacity = (int[])(c == 0 && i == 5 ? pastaWhiteSaucePanCapacity : applianceCapacity).Clone();
                upgrade.preprationTime = (int[])appliancePreparationTime.Clone();
                upgrade.upgradeCostCoins = CityCosts(applianceCostCoins, c);
                upgrade.upgradeCostGolds = (int[])applianceCostGolds.Clone();
                upgrade.xpRewarded = (int[])upgradeXP.Clone();
                cities[c].applianceUpgrade[i] = upgrade;
            }
        }
        return cities;
    }

    /// <summary>
    /// The caps the upgrade screen applies (UpgradeMenuState.UpdateApplianceUI): 2 for appliances
    /// 0 and 4 of city 0, 0 and 1 of city 3, 2 of city 9 and 5 of city 10; 3 for the rest.
    /// </summary>
    static int ApplianceMaxLevel(int city, int item)
    {
        if ((city == 0 && (item == 0 || item == 4)) || (city == 3 && (item == 0 || item == 1))
            || (city == 9 && item == 2) || (city == 10 && item == 5))
        {
            return 2;
        }
        return maxLevel;
    }

    static CityProductUpgrades[] BuildProductUpgrades()
    {
        CityProductUpgrades[] cities = new CityProductUpgrades[cityCount];
        for (int c = 0; c < cities.Length; c++)
        {
            string[] names = Names(productNames, c);
            int special = c < specialProductIndex.Length ? specialProductIndex[c] : -1;
            cities[c] = new CityProductUpgrades();
            cities[c].productUpgrade = new ProductUpgrade[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                ProductUpgrade upgrade = new ProductUpgrade();
                upgrade.productName = names[i];
                upgrade.maxUpgradeLevel = (i == special && c != 0) ? 2 : maxLevel;
                upgrade.upgradeLevel = SavedLevel("PUL", c, i);
                upgrade.unlockLevel = UnlockLevel(i, 2);
                upgrade.price = (int[])productPrice.Clone();
                upgrade.upgradeCostCoins = CityCosts(productCostCoins, c);
                upgrade.upgradeCostGolds = (int[])productCostGolds.Clone();
                if (i == special)
                {
                    // A special item is bought with gems before it can be used.
                    upgrade.upgradeCostGolds[0] = specialItemUnlockGems;
                }
                upgrade.xpRewarded = (int[])upgradeXP.Clone();
                cities[c].productUpgrade[i] = upgrade;
            }
        }
        return cities;
    }

    static CityExteriorUpgrades[] BuildExteriorUpgrades()
    {
        CityExteriorUpgrades[] cities = new CityExteriorUpgrades[cityCount];
        for (int c = 0; c < cities.Length; c++)
        {
            string[] names = Names(interiorNames, c);
            cities[c] = new CityExteriorUpgrades();
            cities[c].interiorUpgrade = new InteriorUpgrade[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                InteriorUpgrade upgrade = new InteriorUpgrade();
                upgrade.name = names[i];
                upgrade.maxUpgradeLevel = maxLevel;
                upgrade.upgradeLevel = SavedLevel("EUL", c, i);
                upgrade.tipValue = (int[])interiorTip.Clone();
                upgrade.upgradeCostCoins = CityCosts(exteriorCostCoins, c);
                upgrade.upgradeCostGolds = (int[])exteriorCostGolds.Clone();
                upgrade.xpRewarded = (int[])exteriorXP.Clone();
                upgrade.installTime = (int[])exteriorInstallSeconds.Clone();
                upgrade.instantInstallGolds = (int[])exteriorInstantInstallGolds.Clone();
                cities[c].interiorUpgrade[i] = upgrade;
            }
        }
        return cities;
    }

    static PlayerXPRewards BuildPlayerXPRewards()
    {
        PlayerXPRewards rewards = new PlayerXPRewards();
        rewards.rewardedCoins = new int[playerMaxLevel - 1];
        rewards.rewardedGolds = new int[playerMaxLevel - 1];
        for (int level = 2; level <= playerMaxLevel; level++)
        {
            rewards.rewardedCoins[level - 2] = 100 * (level - 1);
            rewards.rewardedGolds[level - 2] = 1 + (level - 1) / 5;
        }
        return rewards;
    }
}
