using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes the game loads, as lists of root objects and the game's components that the code shows sit on them.
/// Nothing else about a scene is written: the engine stand-in fills the remaining inspector references with placeholders.
/// </summary>
public static class Scenes
{
    static readonly Dictionary<string, string[][]> roots = new Dictionary<string, string[][]>
    {
        // root object name, then its components (game types by name; types not in the build are left out)
        ["Splash"] = new[]
        {
            new[] { "GameData", "GameData" },
            new[] { "ServerIAPHandler", "ServerIAPHandler" },
            new[] { "SwrveManager", "SwrveManager" },
            new[] { "Monetization", "Monetization" },
            new[] { "FirebaseAnalyticsEvents", "FirebaseAnalyticsEvents" },
            new[] { "SoundManagerForSplash", "SoundManagerForSplash" },
            new[] { "ServerDataHandler", "ServerDataHandler" },
            // kept across scenes: the analytics hub, the session clock and the device's notifications
            new[] { "AnalyticsManager", "AnalyticsManager" },
            new[] { "SessionHandler", "SessionHandler" },
            new[] { "AndroidNative", "AndroidNative" },
            new[] { "PBManager", "Miveria.Events.PBManager" },
            // Quests, missions, achievements, career (J05, J28-J30): kept across scenes; the quest server is also the one
            // the A/B answer asks when it turns daily quests on (store and services, J32-J41)
            new[] { "DailyQuestManager", "DailyQuestManager" },
            new[] { "DailyQuestServerHandler", "DailyQuestServerHandler" },
            new[] { "FacebookManager", "FacebookManager" },
        },
        ["MainMenu"] = new[]
        {
            // MainMenuState.Awake reads the Canvas above notificationPopUp, a child of this object
            new[] { "MenuSystem", "Canvas", "MenuSystem", "MainMenuState", "CitySelectionState", "CareerState", "StoreMenuState",
                    "AchievementsState", "SlotMachineState", "UpgradeMenuState", "LevelResultState", "ExteriorUpgradeState", "LevelSelection", "InGameState" },
            new[] { "SoundManager", "SoundManager" },
            new[] { "OnBoarding", "OnBoarding" },
            // the achievements are read (Awake) before the quest panel makes a row for each
            new[] { "CustomAchievementsManager", "CustomAchievementsManager" },
            new[] { "DailyQuestUIHandler", "DailyQuestUIHandler" },
            new[] { "NotificationManager", "NotificationManager" },
            new[] { "ThanksGivingEvent", "ThanksGivingEvent" },
            new[] { "InAppPurchaseScript", "InAppPurchaseScript" },
            new[] { "Purchaser", "CompleteProject.Purchaser" },
            new[] { "Game", "Game" },
            new[] { "ChristmasOffer", "ChristmasOffer" },
            new[] { "ChineseNewYearEvent", "ChineseNewYearEvent" },
            new[] { "GenerateCollectableCoins", "GenerateCollectableCoins" },
            new[] { "MiniStore", "MiniStoreScript" },
            new[] { "PersistentStarterPackSystem", "PersistentStarterPackSystem" },
            new[] { "GoogleCloudSave", "GoogleCloudSave" },
            // Onboarding, level-up, wheel, party bus, holiday offers (J03, J31, J35, J36)
            new[] { "DailyRewardSystem", "DailyRewardSystem" },
            new[] { "SeasonalEventManager", "SeasonalEventManager" },
            new[] { "PartyBus", "CoinToGemConverter" },
        },
    };

    /// <summary>Every city scene holds the menu system and its in-game states, the level's managers and the city's kitchen.</summary>
    static readonly string[] cityKitchens =
    {
        "KitchenManager", "PizzaKitchenManager", "LorraraKitchenManager", "BakeryKitchenManager", "SandwichKitchenManager",
        "AsianKitchenManager", "BBQKitchenManager", "BreakfastKitchenManager", "WaffleKitchenManager", "IcecreamKitchenManager",
        "BubbleTeaKitchenManager", "FishAndChipsKitchenManager", "AlpineKitchenManager", "TapasKitchenManager",
        "SpaceStreetKitchenManager", "RamenStreetKitchenManager", "TacoKitchenManager",
    };

    /// <summary>
    /// Scene data of the first kind: the length of an inspector array or list that the code indexes, by "Type.field", or by
    /// "Scene:Type.field" where one scene's array is longer than another's (a city's items).
    /// </summary>
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        ["SoundManager.audioClips"] = 158,
        ["OnBoarding.inGameOnBoardingObjs"] = 343,
        ["MainMenuState.textPopUpOkButtons"] = 1,
        ["StoreMenuState.storePanels"] = 2,
        // the store's slots: as many extra slots as the catalogue's longest slot list, seven coin and gem packs
        ["IAPMenuUIElements.elementExtraSlot"] = 5,
        ["IAPMenuUIElements.coinElements"] = 7,
        ["IAPMenuUIElements.gemElements"] = 7,
        // the notification texts, each as long as its highest index
        ["NotificationManager.EventReminderNotification"] = 7,
        ["NotificationManager.autoCookerNotification"] = 1,
        ["NotificationManager.challengeNotification"] = 1,
        ["NotificationManager.christmasOfferAnnouncementNotification"] = 2,
        ["NotificationManager.christmasOfferReminderNotification"] = 10,
        ["NotificationManager.converterNotification"] = 3,
        ["NotificationManager.cyberMondayAnnouncementNotification"] = 2,
        ["NotificationManager.dailyRewardNotification"] = 1,
        ["NotificationManager.incompleteOnboardingNotification"] = 1,
        ["NotificationManager.seasonalEventNotification"] = 2,
        ["NotificationManager.thanksgivingEventAnnouncementNotification"] = 3,
        ["NotificationManager.thanksgivingEventReminderNotification"] = 4,
        ["NotificationManager.upgradeNotification"] = 1,
        // Into a city and through a level (issue 7): the city map's per-city texts and unlock popup art (cities 0 to 16),
        // a truck per level and challenge level, nine customers (Customer1..Customer9) and their sprite sets, four seats,
        // the exits a customer picks from (Random.Range(0, 2)), its three bar colours and six voices
        ["CitySelectionState.cityKeys"] = 17,
        ["CitySelectionState.unlockPopUpText"] = 17,
        ["CityUnlockInfoObjects.downloadingTextString"] = 17,
        ["CityUnlockInfoObjects.bGIngredientImages"] = 17,
        ["CityUnlockInfoObjects.dishImages"] = 17,
        ["LevelSelection.levelDetails"] = 40,
        ["LevelSelection.challengeLevelDetails"] = 15,
        ["CustomerHandler.Customers"] = 9,
        ["GameManager.customerSpriteHandler"] = 9,
        ["CustomerSpawnHandler.coinObj"] = 4,
        ["CustomerSpawnHandler.tipObj"] = 4,
        ["MoveCustomer.customerGoingTarget"] = 2,
        ["MoveCustomer.color"] = 3,
        ["MoveCustomer.customerVoices"] = 6,
        // Quests, missions, achievements, career (J05, J28-J30): the quest row's 20 type icons and 2 reward sprites, one
        // start point of the milestone's coins and of the mission onboarding's reward; the career screen's street dots
        // (the highest dot is city 16's, 17), one truck and card per city (0..totalCitiesImplemented), one level marker
        // and one friend picture per level (40)
        ["UIForDailyQuest.questImageType"] = 20,
        ["UIForDailyQuest.questRewardImage"] = 2,
        ["DailyQuestUIHandler._ParticleStartPos"] = 1,
        ["MissionSystemManager.startMissionPosition"] = 1,
        ["CareerState.scrollBarDots"] = 18,
        ["CareerState.foodTrucks"] = 17,
        ["CareerState.careerCityUI"] = 17,
        ["CareerState.levelProgressBarPositions"] = 40,
        ["FbFriendUI.profilePics"] = 40,
        // Onboarding, level-up, wheel, party bus, holiday offers (J03, J31, J35, J36)
        // the wheel's 28 sectors (maxCirclePoint), a combo picture for each of the 8 reward sectors, one filler picture
        ["RandomRewardPosition.imageOfRewardss"] = 28,
        ["RandomRewardPosition.comboImages"] = 8,
        ["RandomRewardPosition.noComboImages"] = 1,
        // Alpine street (J17, City13): the street's 43 order items (550 to 592, as ProductManager matches them), four slabs,
        // rösti pans and chunks (one per upgrade level, capacities reach 4), the pan's first cooking sprite, the cheese chunk's
        // counter piece and held piece, nine customers to highlight, the five order scales the code reads
        ["City13:CustomerHandler.item"] = 43,
        ["AlpineKitchenManager.slab"] = 4,
        ["AlpineKitchenManager.rostiPan"] = 4,
        ["AlpineKitchenManager.plateSprites"] = 4,
        ["AlpineKitchenManager.fryingPanRostiCombination"] = 4,
        ["City13:PizzaProductSpriteCombination.sprite"] = 1,
        ["AlpineKitchenManager.schorleChunk"] = 4,
        ["AlpineKitchenManager.chocolateFondueChunk"] = 4,
        ["AlpineKitchenManager.chocolateFondueDeliverySprite"] = 4,
        ["AlpineKitchenManager.cheeseChunk"] = 4,
        ["City13:PizzaCheeseChunk.obj"] = 2,
        ["AlpineKitchenManager.scaleCustomers"] = 9,
        ["AlpineKitchenManager.deliveryItemOrignalScale"] = 5,
        // Tapas street (J18, City14): its 55 order items (593 to 647), four slabs and plate sprite sets, thirteen pans (calamari
        // from 0, patatas bravas from 3, chorizo from 6, padron peppers from 9, each up to 4 by capacity), the calamari pan's first
        // sprite, olive chunks by upgrade level, the street's four fresca dispensers (the scene's one BeverageManager) with their
        // sprites, the food warmer's storage and sprites, the croquette plates, fryer and sprites, nine customers, four scales
        ["City14:CustomerHandler.item"] = 55,
        ["TapasKitchenManager.slab"] = 4,
        ["TapasKitchenManager.plateSprites"] = 4,
        ["TapasKitchenManager.plateSpritesLeft"] = 4,
        ["TapasKitchenManager.fryingPan"] = 13,
        ["TapasKitchenManager.fryingPanCalamariCombination"] = 4,
        ["City14:PizzaProductSpriteCombination.sprite"] = 1,
        ["TapasKitchenManager.marinatedOlive"] = 4,
        ["City14:BeverageManager.colaDispencer"] = 4,
        ["City14:BeverageManager.colaDrop"] = 4,
        ["TapasKitchenManager.cucumberFreskaDispenserSprite"] = 4,
        ["TapasKitchenManager.pineappleFreskaDispenserSprite"] = 4,
        ["TapasKitchenManager.tamarindFreskaDispenserSprite"] = 4,
        ["TapasKitchenManager.WatermelonFreskaDispenserSprite"] = 4,
        ["TapasKitchenManager.storage"] = 4,
        ["TapasKitchenManager.foodWarmerSprites"] = 4,
        ["TapasKitchenManager.appetizerPlates"] = 4,
        ["TapasKitchenManager.appetizerRaw"] = 1,
        ["TapasKitchenManager.croquetteSprites"] = 4,
        ["TapasKitchenManager.bechamelSauceSprites"] = 4,
        ["TapasKitchenManager.calamariSprites"] = 4,
        ["TapasKitchenManager.patatasBravasSprites"] = 4,
        ["TapasKitchenManager.marinatedOliveSprites"] = 4,
        ["TapasKitchenManager.lemonSliceSprites"] = 4,
        ["TapasKitchenManager.chorizoSprites"] = 4,
        ["TapasKitchenManager.padronPepperSprites"] = 4,
        ["TapasKitchenManager.chilliAioliSprites"] = 4,
        ["TapasKitchenManager.scaleCustomers"] = 9,
        ["TapasKitchenManager.deliveryItemOrignalScale"] = 4,
        // Upgrades and refills (J23-J26): one detail group per upgrade screen, holding a row for each appliance, ingredient and
        // product of the city as UpgradeManager counts them; each row's sprites and texts by level (0..3) and its three level
        // pips; the two "!" indicators (appliances, ingredients); the exterior info panel's three level pips; the special
        // item's 8 slots and its sprites for the 4 levels; the pasta kitchen's pan and sauce sprites by level, and the
        // auto-cookers' three stops per pan (start, cooker, serve) and raw food by the ingredient's level
        ["UpgradeMenuState.kitchenUpgradeDetails"] = 1, ["UpgradeMenuState.ingredientUpgradeDetails"] = 1, ["UpgradeMenuState.productUpgradeDetails"] = 1,
        ["City1:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 7, ["City1:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 7, ["City1:ProductUpgradeDetails.upgradeDetailsForProduct"] = 6,
        ["City2:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 4, ["City2:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 7, ["City2:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City3:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 8, ["City3:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 7, ["City3:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City4:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 5, ["City4:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 8, ["City4:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City5:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 4, ["City5:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 7, ["City5:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City6:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 7, ["City6:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 6, ["City6:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City7:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 7, ["City7:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 10, ["City7:ProductUpgradeDetails.upgradeDetailsForProduct"] = 5,
        ["City8:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 8, ["City8:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 7, ["City8:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City9:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 5, ["City9:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 9, ["City9:ProductUpgradeDetails.upgradeDetailsForProduct"] = 4,
        ["City10:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 4, ["City10:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 10, ["City10:ProductUpgradeDetails.upgradeDetailsForProduct"] = 4,
        ["City11:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 5, ["City11:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 8, ["City11:ProductUpgradeDetails.upgradeDetailsForProduct"] = 6,
        ["City12:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 8, ["City12:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 5, ["City12:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City13:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 6, ["City13:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 9, ["City13:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City14:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 12, ["City14:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 9, ["City14:ProductUpgradeDetails.upgradeDetailsForProduct"] = 5,
        ["City15:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 8, ["City15:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 6, ["City15:ProductUpgradeDetails.upgradeDetailsForProduct"] = 3,
        ["City16:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 7, ["City16:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 10, ["City16:ProductUpgradeDetails.upgradeDetailsForProduct"] = 5,
        ["City17:KitchenUpgradeDetails.upgradeDetailsForKitchen"] = 8, ["City17:IngredientUpgradeDetails.upgradeDetailsForIngredients"] = 7, ["City17:ProductUpgradeDetails.upgradeDetailsForProduct"] = 1,
        ["UpgradeDetailsForKitchen.itemSprite"] = 4, ["UpgradeDetailsForKitchen.itemInfoString"] = 4, ["UpgradeDetailsForKitchen.itemDescription"] = 4, ["UpgradeDetailsForKitchen.upgradeLevelIndicator"] = 3,
        ["UpgradeDetailsForIngredients.itemSprite"] = 4, ["UpgradeDetailsForIngredients.itemInfoString"] = 4, ["UpgradeDetailsForIngredients.upgradeLevelIndicator"] = 3,
        ["UpgradeDetailsForProduct.itemSprite"] = 4, ["UpgradeDetailsForProduct.itemInfoString"] = 4, ["UpgradeDetailsForProduct.upgradeLevelIndicator"] = 3,
        ["AvailabilityIndicators.indicators"] = 2, ["ExteriorUpgradeItemInfo.upgradeLevelIndicator"] = 3,
        ["SpecialItem2.shadowObj"] = 8, ["SpecialItem2.specialItem2SpriteRenderer"] = 8, ["SpecialItem2UpgradeSprites.specialItem2Upgrade"] = 4, ["SpecialItem2Upgrade.sprites"] = 8,
        ["KitchenManager.redSaucePan"] = 4, ["KitchenManager.redSauceCooked"] = 4, ["KitchenManager.whiteSaucePan"] = 4, ["KitchenManager.whiteSauceCooked"] = 4,
        ["AutoCookerPan.redSaucePanTarget"] = 3, ["AutoCookerPan.whiteSaucePanTarget"] = 3,
        ["AutoCookerPanTexMex.quesadillaPanTarget"] = 3, ["AutoCookerPanTexMex.chickenSteakPanTarget"] = 3, ["AutoCookerPanTexMex.chimichangaPanTarget"] = 3,
        ["AutoCookerPanTexMex.quesadillaRaw"] = 4, ["AutoCookerPanTexMex.chickenSteakRaw"] = 4, ["AutoCookerPanTexMex.chimichangaRaw"] = 4,
        ["AutoCookerPanAsian.tofuPanTarget"] = 3, ["AutoCookerPanAsian.fishPanTarget"] = 3, ["AutoCookerPanAsian.steakPanTarget"] = 3,
        ["AutoCookerPanAsian.tofuRaw"] = 4, ["AutoCookerPanAsian.fishRaw"] = 4, ["AutoCookerPanAsian.steakRaw"] = 4,
        ["AutoCookerBreakgast.eggPanTarget"] = 3, ["AutoCookerBreakgast.baconPanTarget"] = 3, ["AutoCookerBreakgast.sausagePanTarget"] = 3,
        ["AutoCookerBreakgast.eggkRaw"] = 4, ["AutoCookerBreakgast.baconRaw"] = 4, ["AutoCookerBreakgast.sausageRaw"] = 4,
        ["AutoCookerPanSpaceStreet.starSteakPanTarget"] = 3, ["AutoCookerPanSpaceStreet.grilledSpaceCrabPanTarget"] = 3, ["AutoCookerPanSpaceStreet.astroBurritoPanTarget"] = 3,
        ["AutoCookerPanSpaceStreet.starSteakRaw"] = 4, ["AutoCookerPanSpaceStreet.grilledSpaceCrabRaw"] = 4, ["AutoCookerPanSpaceStreet.astroBurritoRaw"] = 4,
    };

    /// <summary>Each kitchen's dustbin (issue 7): the collider a dish is dropped on, and the lid states the kitchen switches.</summary>
    static readonly string[][] dustbin = { new[] { "=DustBin", "BoxCollider:1,1,1", "active" }, new[] { "open" }, new[] { "close" } };

    /// <summary>
    /// A slab (Alpine and Tapas streets), free and unlocked, whose Item holds the dish being built on it; the plate stack beside
    /// the first slab; a plate Item's own placeholders stand among its ingredients, so they carry an ingredient id (none).
    /// </summary>
    static readonly string[][] slab =
    {
        new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=true", "PlateDetails.isUnlocked=true", "ProductMover", "BoxCollider:1,1,1" },
        new[] { "Item", "SpriteRenderer", "ProductManager", "BoxCollider:1,1,1" },
    };
    static readonly string[] plateStack = { "^/PlateChunk_0", "ProductMover", "BoxCollider:1,1,1" };
    static readonly string[][] plateItem = { new[] { "^", "IngredientDetails", "inactive" } };
    /// <summary>The special item's tray (reached from an inspector placeholder before it is set beside it) named "SpecialItem Parent".</summary>
    static readonly string[][] trayParent = { new[] { "^/^/=SpecialItem Parent" } };

    /// <summary>Upgrades and refills (J23-J26): a price or info box that the upgrade screen places by its parent's RectTransform.</summary>
    static readonly string[][] uiBox = { new[] { "^", "RectTransform" } };

    /// <summary>
    /// Scene data of the second kind: what the code finds by name or child index under the placeholder made for a field
    /// ("Type.field", each slot of an array, or "Type.field[i]", one slot; "City2:Type.field" in one scene only): a path below it ("#n" the child at index n, "" the placeholder itself, "=Name"
    /// the object reached so far by the name the code compares, "^" that object's parent), then its components;
    /// "BoxCollider:x,y,z" (or "BoxCollider2D:x,y") gives a collider the size a tap must reach; "active" shows an object
    /// that the scene shows from the start and the code never shows (a list the code fills with rows a tap must reach),
    /// "inactive" keeps an object hidden until the code shows it, and "cell" gives a spot the code sends objects to a place
    /// of its own in the camera's view; "Type.member=value" sets a value the code reads and nothing sets (SetMember).
    /// </summary>
    static readonly Dictionary<string, string[][]> children = new Dictionary<string, string[][]>
    {
        // DisplayMiniStore reaches the two pack buttons by child index
        ["MainMenuState.miniStore"] = new[] { new[] { "#0/#3/#4", "Button" }, new[] { "#0/#4/#4", "Button" } },
        // Into a city and through a level (issue 7). The unlock popup's green button names its label by child index.
        ["CityUnlockInfoObjects.unlockGreen"] = new[] { new[] { "#0", "UiLocalize" } },
        // A customer: what MoveCustomer.Start finds by name, the components the kitchens and the spawner get from it, a collider
        // to serve it on; it waits out of the scene until the spawner sends it in.
        ["CustomerHandler.Customers"] = new[]
        {
            new[] { "", "MoveCustomer", "CustomerID", "CustomerCharacterstics", "BoxCollider:1,1,1", "inactive" },
            new[] { "ItemPlace", "SpriteRenderer" }, new[] { "WaitingBar/#0", "SpriteRenderer" },
            new[] { "SpecialItemWaitingBar/#0", "SpriteRenderer" }, new[] { "Special Item Pos" },
        },
        ["CustomerHandler.Customers[0]"] = new[] { new[] { "=Customer1" } },
        ["CustomerHandler.Customers[1]"] = new[] { new[] { "=Customer2" } },
        ["CustomerHandler.Customers[2]"] = new[] { new[] { "=Customer3" } },
        ["CustomerHandler.Customers[3]"] = new[] { new[] { "=Customer4" } },
        ["CustomerHandler.Customers[4]"] = new[] { new[] { "=Customer5" } },
        ["CustomerHandler.Customers[5]"] = new[] { new[] { "=Customer6" } },
        ["CustomerHandler.Customers[6]"] = new[] { new[] { "=Customer7" } },
        ["CustomerHandler.Customers[7]"] = new[] { new[] { "=Customer8" } },
        ["CustomerHandler.Customers[8]"] = new[] { new[] { "=Customer9" } },
        // A seat ("C1".."C4", where a customer stands) holds its coin as child 0; the coin is tapped through ProductMover and
        // hides its child 0 with it.
        ["CustomerSpawnHandler.coinObj"] = new[] { new[] { "=Coin_Gold", "CoinValue", "ProductMover", "BoxCollider:1,1,1" }, new[] { "#0" } },
        ["CustomerSpawnHandler.coinObj[0]"] = new[] { new[] { "^/=C1", "cell" } },
        ["CustomerSpawnHandler.coinObj[1]"] = new[] { new[] { "^/=C2", "cell" } },
        ["CustomerSpawnHandler.coinObj[2]"] = new[] { new[] { "^/=C3", "cell" } },
        ["CustomerSpawnHandler.coinObj[3]"] = new[] { new[] { "^/=C4", "cell" } },
        ["KitchenManager.dustbin"] = dustbin, ["PizzaKitchenManager.dustbin"] = dustbin, ["LorraraKitchenManager.dustbin"] = dustbin,
        ["BakeryKitchenManager.dustbin"] = dustbin, ["SandwichKitchenManager.dustbin"] = dustbin, ["AsianKitchenManager.dustbin"] = dustbin,
        ["BBQKitchenManager.dustbin"] = dustbin, ["BreakfastKitchenManager.dustbin"] = dustbin, ["WaffleKitchenManager.dustbin"] = dustbin,
        ["BubbleTeaKitchenManager.dustbin"] = dustbin, ["AlpineKitchenManager.dustbin"] = dustbin, ["TapasKitchenManager.dustbin"] = dustbin,
        ["SpaceStreetKitchenManager.dustbin"] = dustbin, ["RamenStreetKitchenManager.dustbin"] = dustbin, ["TacoKitchenManager.dustbin"] = dustbin,
        // Store and services (J32-J41): the card of each store slot, found from the slot's title, that buys the slot's offer
        ["ExtraSlot.title"] = new[] { new[] { "", "OfferStack" } },
        // Quests, missions, achievements, career (J05, J28-J30): the row prefabs the quest panel instantiates, with the
        // component it gets from each row; a quest row's gift box animates its first child, and the level icons print
        // the target on their first child's Text
        ["DailyQuestUIHandler.questBGScreen"] = new[] { new[] { "", "Image" } },
        ["DailyQuestUIHandler.go_DailyQuestGrid"] = new[] { new[] { "", "active" } },
        ["DailyQuestUIHandler.go_AchievementsGrid"] = new[] { new[] { "", "active" } },
        ["DailyQuestUIHandler.go_MissionsGrid"] = new[] { new[] { "", "active" } },
        ["DailyQuestUIHandler.go_DailyQuestPrefab"] = new[] { new[] { "", "UIForDailyQuest" } },
        ["DailyQuestUIHandler.go_AchievementsPrefab"] = new[] { new[] { "", "UIForAchievement" } },
        ["UIForDailyQuest.go_GiftBox"] = new[] { new[] { "#0", "Animator" } },
        ["UIForDailyQuest.questImageType[3]"] = new[] { new[] { "#0", "Text" } },
        ["UIForDailyQuest.questImageType[14]"] = new[] { new[] { "#0", "Text" } },
        ["UIForDailyQuest.questImageType[15]"] = new[] { new[] { "#0", "Text" } },
        // Onboarding, level-up, wheel, party bus, holiday offers (J03, J31, J35, J36)
        // the casino screen holds the wheel, the machine that steers and pays it, and the reward layout
        ["SlotMachineState.slotMachineScreen"] = new[] { new[] { "FortuneWheel", "FortuneWheelManager", "SlotMachine", "RandomRewardPosition" } },
        // the bus animator's object receives its animation events
        ["CoinToGemConverter.doubleDeckerTruckAnimator"] = new[] { new[] { "", "AnimationEventsDoubleDecker" } },
        // onboarding panels: the step text, the hand and its label by index, the girl, hand, background and claim button by name
        // with their Arabic layout twins, the last two children of the quest claim panel its message boxes
        ["OnBoarding.inGameOnBoardingObjs[2]"] = new[] { new[] { "Text", "Text" } },
        ["OnBoarding.inGameOnBoardingObjs[39]"] = new[] { new[] { "#1", "RectTransform" }, new[] { "#2" } },
        ["OnBoarding.inGameOnBoardingObjs[66]"] = new[]
        {
            new[] { "Claim_Button" }, new[] { "Claim_Button_Arabic" }, new[] { "Girl Object_Left" }, new[] { "Girl Object_Left_Arabic" },
            new[] { "PopupBg" }, new[] { "Tapping_Hand_Right" }, new[] { "Tapping_Hand_Right_Arabic" },
        },
        ["OnBoarding.inGameOnBoardingObjs[279]"] = new[]
        {
            new[] { "Girl Object_Right" }, new[] { "Girl Object_Right_Arabic" }, new[] { "PopupBg" }, new[] { "PopupBg/#0" },
            new[] { "Tapping_Hand_Left" }, new[] { "Tapping_Hand_Left_Arabic" }, new[] { "#5" }, new[] { "#6" },
        },
        // Alpine street (J17, City13). Order items carry their product id, the rösti dish (550) its ingredient (rösti, 96);
        // a slab ("Plate_0" to "Plate_3") takes a plate from the stack ("PlateChunk_0") and holds the dish being built on its
        // Item; a rösti pan cooks the grated potato ("Rosti Raw_0") to "RostiCooked", which melted cheese makes "RostiReady";
        // the schorle (591) is picked from its chunk.
        ["City13:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        ["City13:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=550", "ProductDetails.ingredientsContains=96" } },
        ["City13:CustomerHandler.item[41]"] = new[] { new[] { "", "ProductDetails.ID=591" } },
        ["AlpineKitchenManager.slab"] = slab,
        ["City13:ProductManager.item"] = plateItem,
        ["AlpineKitchenManager.slab[0]"] = new[] { new[] { "=Plate_0" }, plateStack, new[] { "^/^", "AlpineKitchenManager.platesOrignalScale=1" } },
        ["AlpineKitchenManager.slab[1]"] = new[] { new[] { "=Plate_1" } },
        ["AlpineKitchenManager.slab[2]"] = new[] { new[] { "=Plate_2" } },
        ["AlpineKitchenManager.slab[3]"] = new[] { new[] { "=Plate_3" } },
        ["AlpineKitchenManager.rostiPan"] = new[]
        {
            new[] { "", "FryingPanDetails.cookedSuffix=Cooked", "FryingPanDetails.applianceIndex=5", "FryingPanDetails.ingredientIndex=6" },
            new[] { "#0", "SpriteRenderer", "IngredientDetails.ID=96", "ProductMover", "BoxCollider:1,1,1", "inactive" },
        },
        ["AlpineKitchenManager.rostiPan[0]"] = new[] { new[] { "^/Rosti Raw_0", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1" } },
        ["City13:PizzaCheeseChunk.obj[0]"] = new[] { new[] { "=Emmental cheese_", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["City13:PizzaCheeseChunk.obj[1]"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=97" } },
        ["AlpineKitchenManager.schorleChunk"] = new[] { new[] { "", "SpriteRenderer", "ProductDetails.ID=591", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["AlpineKitchenManager.schorleChunk[0]"] = new[] { new[] { "=Schorle_0_Picker" } },
        ["AlpineKitchenManager.schorleChunk[1]"] = new[] { new[] { "=Schorle_1_Picker" } },
        ["AlpineKitchenManager.schorleChunk[2]"] = new[] { new[] { "=Schorle_2_Picker" } },
        ["AlpineKitchenManager.schorleChunk[3]"] = new[] { new[] { "=Schorle_3_Picker" } },
        ["AlpineKitchenManager.chocolateFondueChunk"] = new[] { new[] { "", "ProductDetails.ID=590" }, new[] { "#0", "SpriteRenderer" } },
        // the black-forest cake (592), its tray by the name the kitchen compares
        ["City13:CustomerHandler.item[42]"] = new[] { new[] { "", "ProductDetails.ID=592" } },
        ["City13:SpecialItem2.selectedPeace"] = trayParent,
        // Tapas street (J18, City14). Order items carry their product id, the calamari (593) and the calamari with olives (594)
        // their ingredients (calamari 99, olive 101); slabs and the plate stack as on Alpine street, a plate's Item with the
        // ingredients it shows (ids 99 to 105, by the names the kitchen finds); a pan cooks what it is given
        // to the name of the raw piece's sprite ("Calamari_") less "_", the calamari pans' pieces carry the calamari's id; the
        // olive is taken from its chunk; a fresca dispenser carries its sprite above its glass; the croquette plates hold the
        // croquette (with its béchamel) and the plate's overlay.
        ["City14:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        ["City14:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=593", "ProductDetails.ingredientsContains=99" } },
        ["City14:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails.ID=594", "ProductDetails.ingredientsContains=99,101" } },
        ["TapasKitchenManager.slab"] = new[]
        {
            slab[0], slab[1],
            new[] { "Item/Calamari", "SpriteRenderer", "IngredientDetails.ID=99", "inactive" },
            new[] { "Item/PatatasBravas", "SpriteRenderer", "IngredientDetails.ID=100", "inactive" },
            new[] { "Item/MarinatedOlive", "SpriteRenderer", "IngredientDetails.ID=101", "inactive" },
            new[] { "Item/LemonSlice", "SpriteRenderer", "IngredientDetails.ID=102", "inactive" },
            new[] { "Item/Chorizo", "SpriteRenderer", "IngredientDetails.ID=103", "inactive" },
            new[] { "Item/PadronPepper", "SpriteRenderer", "IngredientDetails.ID=104", "inactive" },
            new[] { "Item/ChilliAlioli", "SpriteRenderer", "IngredientDetails.ID=105", "inactive" },
        },
        ["City14:ProductManager.item"] = plateItem,
        ["TapasKitchenManager.slab[0]"] = new[] { new[] { "=Plate_0" }, plateStack, new[] { "^/^", "TapasKitchenManager.platesOrignalScale=1" } },
        ["TapasKitchenManager.slab[1]"] = new[] { new[] { "=Plate_1" } },
        ["TapasKitchenManager.slab[2]"] = new[] { new[] { "=Plate_2" } },
        ["TapasKitchenManager.slab[3]"] = new[] { new[] { "=Plate_3" } },
        ["TapasKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails.cookedSuffix=" },
            new[] { "#0", "SpriteRenderer", "IngredientDetails", "ProductMover", "BoxCollider:1,1,1", "inactive" },
        },
        ["TapasKitchenManager.fryingPan[0]"] = new[]
        {
            new[] { "#0", "IngredientDetails.ID=99" },
            new[] { "^/Ingredient_Calamari_Raw_0", "SpriteRenderer.sprite=Calamari_", "ProductMover", "BoxCollider:1,1,1" },
        },
        ["TapasKitchenManager.fryingPan[1]"] = new[] { new[] { "#0", "IngredientDetails.ID=99" } },
        ["TapasKitchenManager.fryingPan[2]"] = new[] { new[] { "#0", "IngredientDetails.ID=99" } },
        ["TapasKitchenManager.marinatedOlive"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=101", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["TapasKitchenManager.marinatedOlive[0]"] = new[] { new[] { "=MarinatedOlive_0" } },
        ["TapasKitchenManager.marinatedOlive[1]"] = new[] { new[] { "=MarinatedOlive_1" } },
        ["TapasKitchenManager.marinatedOlive[2]"] = new[] { new[] { "=MarinatedOlive_2" } },
        ["TapasKitchenManager.marinatedOlive[3]"] = new[] { new[] { "=MarinatedOlive_3" } },
        // the tres leches cake (647), its tray by the name the kitchen compares
        ["City14:CustomerHandler.item[54]"] = new[] { new[] { "", "ProductDetails.ID=647" } },
        ["City14:SpecialItem2.selectedPeace"] = trayParent,
        ["City14:BeverageManager.colaDispencer[0]"] = new[] { new[] { "^", "SpriteRenderer" } },
        ["TapasKitchenManager.appetizerPlates"] = new[]
        {
            new[] { "", "SpriteRenderer" }, new[] { "#0", "SpriteRenderer" }, new[] { "#0/#0", "SpriteRenderer" }, new[] { "#1", "SpriteRenderer" },
        },
        // Upgrades and refills (J23-J26): a row's info panel ends with its affordable marker and its "new" marker (found as
        // the second last and last child), the "Faster Text" of the oven rows of BBQ and Ramen street, the marker at the end
        // of a locked product's label; an indicator's count text is its last child. An auto-cooker pan shows its pan and
        // holds the dish it cooks (child 0, with the sauce on it), its stops are spots of their own.
        ["UpgradeDetailsForKitchen.itemInfo"] = new[] { new[] { "#1" } },
        ["UpgradeDetailsForKitchen.coinForUpgrade"] = uiBox, ["UpgradeDetailsForKitchen.goldForUpgrade"] = uiBox,
        ["UpgradeDetailsForIngredients.coinForUpgrade"] = uiBox, ["UpgradeDetailsForIngredients.goldForUpgrade"] = uiBox,
        ["UpgradeDetailsForProduct.coinForUpgrade"] = uiBox, ["UpgradeDetailsForProduct.goldForUpgrade"] = uiBox, ["UpgradeDetailsForProduct.itemInfoText"] = uiBox,
        ["City7:UpgradeDetailsForKitchen.itemInfo"] = new[] { new[] { "#1" }, new[] { "Faster Text" }, new[] { "#3" } },
        ["City16:UpgradeDetailsForKitchen.itemInfo"] = new[] { new[] { "#1" }, new[] { "Faster Text" }, new[] { "#3" } },
        ["UpgradeDetailsForIngredients.itemInfo"] = new[] { new[] { "#1" } },
        ["UpgradeDetailsForProduct.itemInfo"] = new[] { new[] { "#1" } },
        // on Tex-Mex street the special item's row places its info by the fifth child of the row (every row has them)
        ["City3:UpgradeDetailsForProduct.itemTransform"] = new[] { new[] { "#4" } },
        ["City3:UpgradeDetailsForProduct.itemInfo"] = new[] { new[] { "#1", "RectTransform" } },
        ["UpgradeDetailsForProduct.unlockLevelText"] = new[] { new[] { "#0" } },
        ["AvailabilityIndicators.indicators"] = new[] { new[] { "#0", "Text" } },
        ["AutoCookerPan.redSaucePan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider" }, new[] { "#0", "SpriteRenderer", "BoxCollider", "IngredientDetails" }, new[] { "#0/RedSauce", "SpriteRenderer" },
        },
        ["AutoCookerPan.whiteSaucePan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider" }, new[] { "#0", "SpriteRenderer", "BoxCollider", "IngredientDetails" }, new[] { "#0/WhiteSauce", "SpriteRenderer" },
        },
        ["AutoCookerPan.redSaucePanTarget"] = new[] { new[] { "", "cell" } },
        ["AutoCookerPan.whiteSaucePanTarget"] = new[] { new[] { "", "cell" } },
    };

    static int nextCell;
    static Transform specialItemFields;

    public static void Build(string scene)
    {
        // a key may name one scene first ("City4:Type.field"): that scene's data stands before every scene's
        PlayerLoop.ArrayLength = (type, field) =>
            lengths.TryGetValue(scene + ":" + type.Name + "." + field, out int n) || lengths.TryGetValue(type.Name + "." + field, out n) ? n : 0;
        PlayerLoop.PlaceholderMade = (key, go) =>
        {
            // an array's slot "Type.field[i]" takes its own, then what every slot of the field takes
            int slot = key.IndexOf('[');
            foreach (string k in slot < 0 ? new[] { key } : new[] { key, key.Substring(0, slot) })
                foreach (string sk in new[] { scene + ":" + k, k })
                    if (children.TryGetValue(sk, out var list)) foreach (var child in list) Add(go.transform, child);
            // Upgrades and refills (J23-J26): the special item's tray counts its children as its slots, so the other objects
            // its inspector names sit beside it
            if (key.StartsWith("SpecialItem2.") && specialItemFields != null) go.transform.parent.SetParent(specialItemFields, false);
        };
        nextCell = 0;
        specialItemFields = null;
        GameObject camera = Add(new[] { "Main Camera", "Camera" });
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0f, 0f, -10f);
        if (roots.TryGetValue(scene, out var list))
        {
            foreach (var root in list) Add(root);
            return;
        }
        if (scene.StartsWith("City") && int.TryParse(scene.Substring(4), out int n) && n >= 1 && n <= cityKitchens.Length)
        {
            // the whole menu system of the main menu (a city opens its screens in place), then the level's managers and the kitchen
            foreach (var root in roots["MainMenu"]) Add(root);
            Add(new[] { "GameManager", "GameManager", "CustomerHandler", "CustomerSpawnHandler", "AutoCookerManager", "LevelHandler" });
            // Upgrades and refills (J23-J26): the special item's tray on an object of its own, whose children are its 8 slots, each
            // a dish with its details (the kitchens reach the tray as a slot's parent)
            Add(new[] { "SpecialItem2", "SpecialItem2", "BoxCollider:1,1,1" });
            for (int i = 0; i < 8; i++) Add(new[] { "SpecialItem2/#" + i, "ProductDetails", "SpriteRenderer" });
            specialItemFields = new GameObject("SpecialItem2 (inspector)").transform;
            Add(new[] { "BoostUIHandler", "BoostUIHandler" });
            Add(new[] { "BeverageManager", "BeverageManager" });
            // Quests, missions, achievements, career (J05, J28-J30): the achievements state and the quest panel come with the
            // main menu's system; the managers the mission and achievement checks reach through their instance
            Add(new[] { "MissionSystemManager", "MissionSystemManager", "GPAchievementManager" });
            GameObject kitchen = Add(new[] { "Kitchen", cityKitchens[n - 1], "ProductManager" });
            // one result screen, shown by LevelResultState and read by the kitchen (input stops while it is up)
            GameObject result = new GameObject("ResultScreen");
            result.SetActive(false);
            result.transform.SetParent(Add(new[] { "ResultScreen (parent)", "Canvas" }).transform, false);
            foreach (Component c in new[] { GameObject.Find("MenuSystem").GetComponent(Find("LevelResultState")), kitchen.GetComponent(Find(cityKitchens[n - 1])) })
                c?.GetType().GetField("resultScreen")?.SetValue(c, result);
        }
    }

    static GameObject Add(string[] root) => Add(null, root);

    /// <summary>Makes the object at the path below parent (a root where parent is null; "=Name" names the object reached so far, "^" goes to its parent), with its components.</summary>
    static GameObject Add(Transform parent, string[] spec)
    {
        GameObject go = parent?.gameObject;
        if (spec[0] != "")
        {
            string[] path = spec[0].Split('/');
            for (int i = 0; i < path.Length; i++)
            {
                if (path[i].StartsWith("=")) go.name = path[i].Substring(1);
                else if (path[i] == "^") go = parent.parent.gameObject;
                else if (path[i].StartsWith("#"))
                {
                    // the child at that index, after blank siblings where the scene has others before it
                    int index = int.Parse(path[i].Substring(1));
                    while (parent.childCount <= index) new GameObject("child " + parent.childCount).transform.SetParent(parent, false);
                    go = parent.GetChild(index).gameObject;
                }
                else
                {
                    // the objects above the last one on the path are those made before
                    Transform above = i == path.Length - 1 ? null : parent == null ? GameObject.Find(path[i])?.transform : parent.Find(path[i]);
                    go = above != null ? above.gameObject : new GameObject(path[i]);
                    if (parent != null && go.transform.parent != parent) go.transform.SetParent(parent, false);
                }
                parent = go.transform;
            }
        }
        for (int i = 1; i < spec.Length; i++)
        {
            if (spec[i] == "active")
            {
                go.SetActive(true);
                continue;
            }
            if (spec[i] == "cell") { Place(go.transform); continue; }
            if (spec[i] == "inactive") { go.SetActive(false); continue; }
            int eq = spec[i].IndexOf('=');
            if (eq > 0) { SetMember(go, spec[i].Substring(0, eq), spec[i].Substring(eq + 1)); continue; }
            string[] part = spec[i].Split(':');
            Type type = Find(part[0]);
            if (type == null) continue;
            Component c = go.GetComponent(type) ?? go.AddComponent(type);
            if (part.Length > 1) Size(c, Array.ConvertAll(part[1].Split(','), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
        }
        return go;
    }

    /// <summary>
    /// A value the scene gives a component's member ("Type.member=value"), one the code reads and nothing sets: an id, a flag,
    /// a name part; "a,b" for an int array, the name for a sprite (a blank one, named as the code reads it).
    /// </summary>
    static void SetMember(GameObject go, string member, string value)
    {
        int dot = member.LastIndexOf('.');
        Type type = Find(member.Substring(0, dot));
        Component c = go.GetComponent(type) ?? go.AddComponent(type);
        FieldInfo field = type.GetField(member.Substring(dot + 1));
        PropertyInfo property = field == null ? type.GetProperty(member.Substring(dot + 1)) : null;
        Type t = field?.FieldType ?? property.PropertyType;
        object v = t == typeof(int[]) ? Array.ConvertAll(value.Split(','), int.Parse)
            : t == typeof(Sprite) ? Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero)
            : Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        if (v is Sprite sprite) sprite.name = value;
        if (field != null) field.SetValue(c, v); else property.SetValue(c, v);
    }

    /// <summary>A collider that a tap must reach: its size, and a cell of its own in the camera's view so that no other collider covers it.</summary>
    static void Size(Component collider, float[] size)
    {
        if (collider is BoxCollider box) box.size = new Vector3(size[0], size[1], size[2]);
        else if (collider is BoxCollider2D box2) box2.size = new Vector2(size[0], size[1]);
        Place(collider.transform);
    }

    static void Place(Transform t)
    {
        int cell = nextCell++;
        t.position = new Vector3(-8f + 1.2f * (cell % 14), 4f - 1.2f * (cell / 14 % 7), 0f);
    }

    public static Type Find(string name)
    {
        return Type.GetType(name + ", Game") ?? Type.GetType("UnityEngine." + name + ", Stubs") ?? Type.GetType("UnityEngine.UI." + name + ", Stubs");
    }
}
