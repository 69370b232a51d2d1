using System;
using System.Collections.Generic;
using System.Linq;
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
            // Quests, missions, achievements, career: kept across scenes; the quest server is also the one
            // the A/B answer asks when it turns daily quests on (store and services)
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
            // Onboarding, level-up, wheel, party bus, holiday offers
            new[] { "DailyRewardSystem", "DailyRewardSystem" },
            new[] { "SeasonalEventManager", "SeasonalEventManager" },
            new[] { "PartyBus", "CoinToGemConverter" },
            // Offers and starter packs: the starter pack and the offer pack that the menu and the store show
            new[] { "PitchSystem", "PitchSystem" },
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
        // the texts a reminder picks one of at random (Random.Range(0, Length)): the onboarding, exterior upgrade, auto-cooker
        // and challenge reminders
        ["IncompleteOnboardingNotification.notificationDescription"] = 1,
        ["UpgradeNotification.notificationDescription"] = 1,
        ["LimitedEventNotification.notificationDescription"] = 1,
        // Into a city and through a level: the city map's per-city texts and unlock popup art (cities 0 to 16),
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
        // Quests, missions, achievements, career: the quest row's 20 type icons and 2 reward sprites, one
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
        // Onboarding, level-up, wheel, party bus, holiday offers
        // the wheel's 28 sectors (maxCirclePoint), a combo picture for each of the 8 reward sectors, one filler picture
        ["RandomRewardPosition.imageOfRewardss"] = 28,
        ["RandomRewardPosition.comboImages"] = 8,
        ["RandomRewardPosition.noComboImages"] = 1,
        // the city map's first city, where the tutorial's first stop points (ourFirstStop, cities[0])
        ["CitySelectionState.cities"] = 1,
        // Space street (City15): six plates (the plate stack's cases 0 to 5), pans 0-3 for star steak, 4-7 for crab and
        // 8-11 for burrito (where each search starts), warmer slots and plates up to the largest capacity (4); one entry per
        // upgrade level (0 to 3) for the level-indexed sprites and objects; the 27 order items (648-674, the churros at 26); the
        // neutron zing's dispenser
        ["SpaceStreetKitchenManager.slab"] = 6,
        ["SpaceStreetKitchenManager.fryingPan"] = 12,
        ["SpaceStreetKitchenManager.storage"] = 4,
        ["SpaceStreetKitchenManager.foodWarmerSprites"] = 4,
        ["SpaceStreetKitchenManager.appetizerPlates"] = 4,
        ["SpaceStreetKitchenManager.appetizerRaw"] = 4,
        ["SpaceStreetKitchenManager.ranceSauce"] = 4,
        ["SpaceStreetKitchenManager.spaceSalad"] = 4,
        ["SpaceStreetKitchenManager.whiteRiceWithChopstick"] = 4,
        ["SpaceStreetKitchenManager.starSteakSprites"] = 4,
        ["SpaceStreetKitchenManager.GrilledSpaceCrabSprites"] = 4,
        ["SpaceStreetKitchenManager.astroBurritoSprites"] = 4,
        ["SpaceStreetKitchenManager.ranceSauceSprites"] = 4,
        ["SpaceStreetKitchenManager.spaceSaladSprites"] = 4,
        ["SpaceStreetKitchenManager.whiteRiceWithChopStickSprites"] = 4,
        ["SpaceStreetKitchenManager.plate_L"] = 4,
        ["SpaceStreetKitchenManager.plate_M"] = 4,
        ["SpaceStreetKitchenManager.plate_R"] = 4,
        ["SpaceStreetKitchenManager.neutronZingDeliverySprite"] = 4,
        ["SpaceStreetKitchenManager.tessaractChurrosDeliverySprite"] = 4,
        ["SpaceStreetKitchenManager.fryingPanStarSteakCombination"] = 4,
        ["SpaceStreetKitchenManager.fryingPanGrilledSpaceCrabCombination"] = 4,
        ["SpaceStreetKitchenManager.fryingPanAstroBurritoCombination"] = 4,
        ["City15:PizzaProductSpriteCombination.sprite"] = 2,
        ["SpaceStreetKitchenManager.scaleCustomers"] = 9,
        ["SpaceStreetKitchenManager.deliveryItemOrignalScale"] = 3,
        ["City15:BeverageManager.colaDispencer"] = 1,
        ["City15:BeverageManager.colaDrop"] = 1,
        // Ramen street (City16): bowls, trays and pans up to the largest capacity (4) with their locks, three gyoza and
        // takoyaki plates (the loop over them), one entry per upgrade level (0 to 3) for the level-indexed sprites, chunks,
        // pickers, pans, makers and light positions; a plate chunk per tray capacity (1 to 4); the 29 order items (675-703,
        // the mochi at 24)
        ["RamenStreetKitchenManager.slab"] = 4,
        ["RamenStreetKitchenManager.slabLock"] = 4,
        ["RamenStreetKitchenManager.tray"] = 4,
        ["RamenStreetKitchenManager.trayLock"] = 4,
        ["RamenStreetKitchenManager.fryingPan"] = 4,
        ["RamenStreetKitchenManager.fryingPanLock"] = 4,
        ["RamenStreetKitchenManager.gyozaPlate"] = 3,
        ["RamenStreetKitchenManager.takoyakiPlate"] = 3,
        ["RamenStreetKitchenManager.platesChunk"] = 4,
        ["RamenStreetKitchenManager.scaleCustomers"] = 9,
        ["RamenStreetKitchenManager.deliveryItemOrignalScale"] = 10,
        ["TakoyakiManager.appetizerApplianceLightPos"] = 4,
        ["RamenStreetKitchenManager.TraySprite"] = 4,
        ["RamenStreetKitchenManager.TraySpriteRight"] = 4,
        ["RamenStreetKitchenManager.ramenPotSprites"] = 4,
        ["RamenStreetKitchenManager.TakoyakiPlateSprite"] = 4,
        ["RamenStreetKitchenManager.noriSpritesFortakoyaki"] = 4,
        ["RamenStreetKitchenManager.gyozaSprites"] = 4,
        ["RamenStreetKitchenManager.kombuchaTeaDeliverySprite"] = 4,
        ["RamenStreetKitchenManager.kombuchaTeaDispenserSprite"] = 4,
        ["RamenStreetKitchenManager.brothPotStackSprites"] = 4,
        ["RamenStreetKitchenManager.ramenBowlSoupSprites"] = 4,
        ["RamenStreetKitchenManager.noodlesSpritesRaw"] = 4,
        ["RamenStreetKitchenManager.noodlesSpritesCooked"] = 4,
        ["RamenStreetKitchenManager.noriSpritesForRamen"] = 4,
        ["RamenStreetKitchenManager.boiledEggSpritesOnRamen"] = 4,
        ["RamenStreetKitchenManager.katsuSpritesOnRamen"] = 4,
        ["RamenStreetKitchenManager.katsuSpritesOnTray"] = 4,
        ["RamenStreetKitchenManager.onigiriSprites"] = 4,
        ["RamenStreetKitchenManager.soySauceSprites"] = 4,
        ["RamenStreetKitchenManager.eggRollsSprites"] = 4,
        ["RamenStreetKitchenManager.takoyakiSprites"] = 4,
        ["RamenStreetKitchenManager.ramenChunk"] = 4,
        ["RamenStreetKitchenManager.onigiriChunk"] = 4,
        ["RamenStreetKitchenManager.eggRollsChunk"] = 4,
        ["RamenStreetKitchenManager.boiledEggChunk"] = 4,
        ["RamenStreetKitchenManager.noriChunk"] = 4,
        ["RamenStreetKitchenManager.katsuChunk"] = 4,
        ["RamenStreetKitchenManager.soySauceChunk"] = 4,
        ["RamenStreetKitchenManager.kawaiiPlushiesChunk"] = 4,
        ["RamenStreetKitchenManager.chocolateSticksChunk"] = 4,
        ["RamenStreetKitchenManager.kitsuneMaskChunk"] = 4,
        ["RamenStreetKitchenManager.japaneseFanChunk"] = 4,
        ["RamenStreetKitchenManager.kawaiiPlushiesPicker"] = 4,
        ["RamenStreetKitchenManager.chocolateSticksPicker"] = 4,
        ["RamenStreetKitchenManager.kitsuneMaskPicker"] = 4,
        ["RamenStreetKitchenManager.japaneseFanPicker"] = 4,
        ["RamenStreetKitchenManager.eggRollsPicker"] = 4,
        ["RamenStreetKitchenManager.soySaucePicker"] = 4,
        ["RamenStreetKitchenManager.onigiriPicker"] = 4,
        ["RamenStreetKitchenManager.katsuPicker"] = 4,
        ["RamenStreetKitchenManager.boiledEggPicker"] = 4,
        ["RamenStreetKitchenManager.noriPicker"] = 4,
        ["RamenStreetKitchenManager.gyozaPan"] = 4,
        ["RamenStreetKitchenManager.takoyakiPan"] = 4,
        ["RamenStreetKitchenManager.takoyakiMakerObject"] = 4,
        ["City16:IngredientChunk.obj"] = 1,
        ["City16:BeverageManager.colaDispencer"] = 4,
        // Taco street (City17): plates, chips plates and taco makers up to the largest capacity (4), one entry per
        // upgrade level (0 to 3) for the level-indexed sprites and makers, a maker's four fryer fronts (its loop) and its
        // lights by level; the 25 order items (704-728, the flan at 24)
        ["TacoKitchenManager.slab"] = 4,
        ["TacoKitchenManager.slabLock"] = 4,
        ["TacoKitchenManager.chips_Appatizer_Plates"] = 4,
        ["TacoKitchenManager.appliance_HardShellTacoMaker"] = 4,
        ["TacoKitchenManager.appliance_BowlTacoMaker"] = 4,
        ["TacoKitchenManager.scaleCustomers"] = 9,
        ["TacoKitchenManager.deliveryItemOrignalScale"] = 5,
        ["TacoKitchenManager.appliance_ChipsMaker"] = 4,
        ["TacoKitchenManager.appliance_MexicanaRiceMaker"] = 4,
        ["TacoKitchenManager.ingredient_Cheese_Chunk"] = 4,
        ["TacoKitchenManager.tortillaPicker"] = 4,
        ["TacoKitchenManager.tabletop_PlateChunk_SpriteDetails"] = 4,
        ["TacoKitchenManager.tabletop_Plate_SpriteDetails"] = 4,
        ["TacoKitchenManager.appliance_HardShellTacoMaker_SpriteDetails"] = 4,
        ["TacoKitchenManager.appliance_HardShellTacoMaker_FrontLayer_SpriteDetails"] = 4,
        ["TacoKitchenManager.appliance_BowlTacoMaker_Open_SpriteDetails"] = 4,
        ["TacoKitchenManager.appliance_BowlTacoMaker_Close_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_TacoRawInHardShellTaco_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_TacoCookedInHardShellTaco_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_TacoRawInBowlTaco_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_TacoCookedInBowlTaco_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_HardShellTaco_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_BowlTaco_SpriteDetails"] = 4,
        ["TacoKitchenManager.ingredient_Chips_SpriteDetails"] = 4,
        ["TacoKitchenManager.customer_Guacamole_SpriteDetails"] = 4,
        ["TacoKitchenManager.customer_RefriedBeans_SpriteDetails"] = 4,
        ["TacoKitchenManager.customer_Cheese_SpriteDetails"] = 4,
        ["TacoKitchenManager.customer_Salsa_SpriteDetails"] = 4,
        ["TacoKitchenManager.customer_MexicanRice_SpriteDetails"] = 4,
        ["TacoKitchenManager.customer_FlanCake_SpriteDetails"] = 4,
        ["TacoKitchenManager.product_FlanCaramel_SpriteDetails"] = 4,
        ["TacoCooking.redLight"] = 4,
        ["TacoCooking.greenLight"] = 4,
        ["TacoCooking.hardShellTakoFryerFront"] = 4,
        // Pasta street (City1): a counter plate and its sparkle per slot (white pasta from slot 3, "4 or 5" slots), a
        // pan per sauce (white sauce in pan 4) and the ready sparkle of each plate id, the delivery bubble sizes (0 to 5) and
        // the six customers the drag enlarges, the raw sauce and delivery art per upgrade level (0 to 3; the pans' art is
        // with the upgrades' lengths); the order items 0 to 11
        // (ProductManager.CheckProduct reads them) and the coffee dispenser (BeverageType.COFFEE, index 0) with its pour
        // and steam
        ["KitchenManager.slab"] = 5,
        ["KitchenManager.plateParticleObject"] = 5,
        ["KitchenManager.fryingPan"] = 5,
        ["KitchenManager.pastaReadyParticleObject"] = 5,
        ["KitchenManager.deliveryItemOrignalScale"] = 6,
        ["KitchenManager.scaleCustomers"] = 6,
        ["KitchenManager.redSauceRaw"] = 4,
        ["KitchenManager.whiteSauceRaw"] = 4,
        ["KitchenManager.coffeeDeliverySprite"] = 4,
        ["KitchenManager.sandwichCheese"] = 4,
        ["KitchenManager.sandwichLettuce"] = 4,
        ["City1:CustomerHandler.item"] = 12,
        ["City1:BeverageManager.colaDispencer"] = 1,
        ["City1:BeverageManager.colaDrop"] = 1,
        ["City1:BeverageManager.steamParticle"] = 1,
        // Pizza street (City2): four counter plates (PlateDetails.ID up to 3) and their sparkles, two ovens, the delivery
        // bubble sizes (0 to 5) and eight customers the drag enlarges, the topping prefabs and every pizza and delivery
        // sprite per upgrade level (0 to 3); the order items 0 to 26 (ProductManager.CheckProduct and Start read them) and
        // the lemon iced tea dispenser (index 0)
        ["PizzaKitchenManager.slab"] = 4,
        ["PizzaKitchenManager.plateParticleObject"] = 4,
        ["PizzaKitchenManager.pizzaOven"] = 2,
        ["PizzaKitchenManager.deliveryItemOrignalScale"] = 6,
        ["PizzaKitchenManager.scaleCustomers"] = 8,
        ["PizzaKitchenManager.pizzaCheese"] = 4, ["PizzaKitchenManager.pizzaOlive"] = 4,
        ["PizzaKitchenManager.pizzaPepperoni"] = 4, ["PizzaKitchenManager.pizzaJalapeno"] = 4,
        ["PizzaKitchenManager.cheeseCakeDeliverySprite"] = 4, ["PizzaKitchenManager.coffeeDeliverySprite"] = 4, ["PizzaKitchenManager.roundPizzaBaseBurntSprites"] = 4,
        ["PizzaKitchenManager.roundPizzaBaseCookedSprites"] = 4, ["PizzaKitchenManager.roundPizzaBaseSprites"] = 4, ["PizzaKitchenManager.roundPizzaCheeseBurntSprites"] = 4,
        ["PizzaKitchenManager.roundPizzaCheeseCookedSprites"] = 4, ["PizzaKitchenManager.roundPizzaCheeseSprites"] = 4, ["PizzaKitchenManager.roundPizzaJalapenoBurntSprites"] = 4,
        ["PizzaKitchenManager.roundPizzaJalapenoCookedSprites"] = 4, ["PizzaKitchenManager.roundPizzaJalapenoSprites"] = 4, ["PizzaKitchenManager.roundPizzaOliveBurntSprites"] = 4,
        ["PizzaKitchenManager.roundPizzaOliveCookedSprites"] = 4, ["PizzaKitchenManager.roundPizzaOliveSprites"] = 4, ["PizzaKitchenManager.roundPizzaPepperoniBurntSprites"] = 4,
        ["PizzaKitchenManager.roundPizzaPepperoniCookedSprites"] = 4, ["PizzaKitchenManager.roundPizzaPepperoniSprites"] = 4, ["PizzaKitchenManager.squarePizzaBaseBurntSprites"] = 4,
        ["PizzaKitchenManager.squarePizzaBaseCookedLeftSprites"] = 4, ["PizzaKitchenManager.squarePizzaBaseCookedSprites"] = 4, ["PizzaKitchenManager.squarePizzaBaseLeftSprites"] = 4,
        ["PizzaKitchenManager.squarePizzaBaseSprites"] = 4, ["PizzaKitchenManager.squarePizzaCheeseBurntSprites"] = 4, ["PizzaKitchenManager.squarePizzaCheeseCookedLeftSprites"] = 4,
        ["PizzaKitchenManager.squarePizzaCheeseCookedSprites"] = 4, ["PizzaKitchenManager.squarePizzaCheeseLeftSprites"] = 4, ["PizzaKitchenManager.squarePizzaCheeseSprites"] = 4,
        ["PizzaKitchenManager.squarePizzaJalapenoBurntSprites"] = 4, ["PizzaKitchenManager.squarePizzaJalapenoCookedSprites"] = 4, ["PizzaKitchenManager.squarePizzaJalapenoSprites"] = 4,
        ["PizzaKitchenManager.squarePizzaOliveBurntSprites"] = 4, ["PizzaKitchenManager.squarePizzaOliveCookedSprites"] = 4, ["PizzaKitchenManager.squarePizzaOliveSprites"] = 4,
        ["PizzaKitchenManager.squarePizzaPepperoniBurntSprites"] = 4, ["PizzaKitchenManager.squarePizzaPepperoniCookedSprites"] = 4, ["PizzaKitchenManager.squarePizzaPepperoniSprites"] = 4,
        ["PizzaKitchenManager.trianglePizzaBaseBurntSprites"] = 4, ["PizzaKitchenManager.trianglePizzaBaseCookedSprites"] = 4, ["PizzaKitchenManager.trianglePizzaBaseSprites"] = 4,
        ["PizzaKitchenManager.trianglePizzaCheeseBurntSprites"] = 4, ["PizzaKitchenManager.trianglePizzaCheeseCookedSprites"] = 4, ["PizzaKitchenManager.trianglePizzaCheeseSprites"] = 4,
        ["PizzaKitchenManager.trianglePizzaJalapenoBurntSprites"] = 4, ["PizzaKitchenManager.trianglePizzaJalapenoCookedSprites"] = 4, ["PizzaKitchenManager.trianglePizzaJalapenoSprites"] = 4,
        ["PizzaKitchenManager.trianglePizzaOliveBurntSprites"] = 4, ["PizzaKitchenManager.trianglePizzaOliveCookedSprites"] = 4, ["PizzaKitchenManager.trianglePizzaOliveSprites"] = 4,
        ["PizzaKitchenManager.trianglePizzaPepperoniBurntSprites"] = 4, ["PizzaKitchenManager.trianglePizzaPepperoniCookedSprites"] = 4, ["PizzaKitchenManager.trianglePizzaPepperoniSprites"] = 4,
        ["City2:CustomerHandler.item"] = 27,
        ["City2:BeverageManager.colaDispencer"] = 1,
        ["City2:BeverageManager.colaDrop"] = 1,
        // Alpine street (City13): four slabs, rösti and sausage pans and chunks (one per upgrade level, capacities reach
        // 4), the pans' first cooking sprite, the sausage maker's three units and the raw sausage's sprites, the cheese chunk's
        // and the other ingredient chunks' counter piece and held piece, nine customers to highlight, the five order scales
        // the code reads
        ["AlpineKitchenManager.slab"] = 4,
        ["AlpineKitchenManager.rostiPan"] = 4,
        ["AlpineKitchenManager.fryingPan"] = 4,
        ["AlpineKitchenManager.fryingPanSausageCombination"] = 4,
        ["SausageMaker.sausageUnit"] = 3,
        ["AlpineKitchenManager.sausageSprite"] = 4,
        ["AlpineKitchenManager.pretzelBunChunk"] = 4,
        ["AlpineKitchenManager.ketchupChunk"] = 4,
        ["AlpineKitchenManager.mustardChunk"] = 4,
        ["AlpineKitchenManager.sauerkrautChunk"] = 4,
        ["City13:IngredientChunk.obj"] = 2,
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
        // Tapas street (City14): four slabs and plate sprite sets, thirteen pans (calamari from 0, patatas bravas from 3,
        // chorizo from 6, padron peppers from 9, each up to 4 by capacity), the calamari and patatas bravas pans' first sprites,
        // olive and lemon chunks by upgrade level, the street's four fresca dispensers (the scene's one BeverageManager) with
        // their sprites, the food warmer's storage and sprites, the croquette plates, fryer and sprites, nine customers, four
        // scales (its 55 order items: Orders)
        ["TapasKitchenManager.slab"] = 4,
        ["TapasKitchenManager.plateSprites"] = 4,
        ["TapasKitchenManager.plateSpritesLeft"] = 4,
        ["TapasKitchenManager.fryingPan"] = 13,
        ["TapasKitchenManager.fryingPanCalamariCombination"] = 4,
        ["TapasKitchenManager.fryingPanPatatasBravasCombination"] = 4,
        ["City14:PizzaProductSpriteCombination.sprite"] = 1,
        ["TapasKitchenManager.marinatedOlive"] = 4,
        ["TapasKitchenManager.lemonSlice"] = 4,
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
        // Tex-Mex street (City3): the order items (ids 39 to 65, as CustomerHandler.item[id - 39]), four plates, three pans
        // of four for each cooked dish (quesadilla from 0, chicken steak from 4, chimichanga from 8), the nine customers'
        // scales, four order scales; by upgrade level (0 to 3) the toppings and the pans' sprites
        ["City3:CustomerHandler.item"] = 27,
        ["LorraraKitchenManager.slab"] = 4,
        ["LorraraKitchenManager.fryingPan"] = 12,
        ["LorraraKitchenManager.scaleCustomers"] = 9,
        ["LorraraKitchenManager.deliveryItemOrignalScale"] = 4,
        ["LorraraKitchenManager.sourCream"] = 4,
        ["LorraraKitchenManager.salad"] = 4,
        ["LorraraKitchenManager.rice"] = 4,
        ["LorraraKitchenManager.fryingPanQuesadillaCombination"] = 4,
        ["LorraraKitchenManager.fryingPanChickenSteakCombination"] = 4,
        ["LorraraKitchenManager.fryingPanChickenChimichangaCombination"] = 4,
        ["City3:PizzaProductSpriteCombination.sprite"] = 1,
        ["LorraraKitchenManager.churrosDeliverySprite"] = 4,
        ["LorraraKitchenManager.smoothieDeliverySprite"] = 4,
        // Bakers street (City4): the order items (ids 66 to 132, CustomerHandler.item[id - 66]), six plates (square cakes on
        // 0 to 2, round ones on 3 to 5), four ovens with their lights, the hot chocolate's dispenser; by upgrade level the
        // counter's cake bases and creams, the waffle stand and plates, and the cakes' sprites
        ["City4:CustomerHandler.item"] = 67,
        ["City4:BeverageManager.colaDispencer"] = 1,
        ["City4:BeverageManager.colaDrop"] = 1,
        ["BakeryKitchenManager.slab"] = 6,
        ["BakeryKitchenManager.pizzaOven"] = 4,
        ["BakeryKitchenManager.ovenRedLight"] = 4,
        ["BakeryKitchenManager.ovenGreenLight"] = 4,
        ["BakeryKitchenManager.isCakeBaking"] = 4,
        ["BakeryKitchenManager.scaleCustomers"] = 9,
        ["BakeryKitchenManager.deliveryItemOrignalScale"] = 4,
        ["BakeryKitchenManager.squareCakeBase"] = 4,
        ["BakeryKitchenManager.roundCakeBase"] = 4,
        ["BakeryKitchenManager.butterCream"] = 4,
        ["BakeryKitchenManager.glaze"] = 4,
        ["BakeryKitchenManager.strawberry"] = 4,
        ["BakeryKitchenManager.pineapple"] = 4,
        ["BakeryKitchenManager.strawberrySquareSprite"] = 4,
        ["BakeryKitchenManager.pineappleSprite"] = 4,
        ["BakeryKitchenManager.appetizerRaw"] = 4,
        ["BakeryKitchenManager.appetizerPlates"] = 4,
        ["BakeryKitchenManager.squareCakeBaseSprite"] = 4,
        ["BakeryKitchenManager.mSquareCakeBaseSprite"] = 4,
        ["BakeryKitchenManager.roundCakeBaseSprite"] = 4,
        ["BakeryKitchenManager.mRoundCakeBaseSprite"] = 4,
        ["BakeryKitchenManager.butterCreamSquareSprite"] = 4,
        ["BakeryKitchenManager.mButterCreamSquareSprite"] = 4,
        ["BakeryKitchenManager.butterCreamRoundSprite"] = 4,
        ["BakeryKitchenManager.mButterCreamRoundSprite"] = 4,
        ["BakeryKitchenManager.glazeSquareSprite"] = 4,
        ["BakeryKitchenManager.mGlazeSquareSprite"] = 4,
        ["BakeryKitchenManager.glazeRoundSprite"] = 4,
        ["BakeryKitchenManager.mGlazeRoundSprite"] = 4,
        ["BakeryKitchenManager.squareCakeBaseCookedSprite"] = 4,
        ["BakeryKitchenManager.mSquareCakeBaseCookedSprite"] = 4,
        ["BakeryKitchenManager.roundCakeBaseCookedSprite"] = 4,
        ["BakeryKitchenManager.mRoundCakeBaseCookedSprite"] = 4,
        ["BakeryKitchenManager.glazeSquareCookedSprite"] = 4,
        ["BakeryKitchenManager.mGlazeSquareCookedSprite"] = 4,
        ["BakeryKitchenManager.glazeRoundCookedSprite"] = 4,
        ["BakeryKitchenManager.mGlazeRoundCookedSprite"] = 4,
        ["BakeryKitchenManager.hotChocolateDeliverySprite"] = 4,
        ["BakeryKitchenManager.donutDeliverySprite"] = 4,
        // Sandwich street (City5): the order items (ids 133 to 188, CustomerHandler.item[id - 133]), four plates, two grills,
        // the cola's dispenser, a sandwich's eight parts (offsets by part), the first layer of its parts' places; by upgrade level
        // the counter's fillings, the soup stand and plates, and the parts' sprites
        ["City5:CustomerHandler.item"] = 56,
        ["City5:BeverageManager.colaDispencer"] = 1,
        ["City5:BeverageManager.colaDrop"] = 1,
        ["SandwichKitchenManager.slab"] = 4,
        ["SandwichKitchenManager.fryingPan"] = 2,
        ["SandwichKitchenManager.scaleCustomers"] = 9,
        ["SandwichKitchenManager.deliveryItemOrignalScale"] = 4,
        ["SandwichKitchenManager.sandwich_Item_OffsetForX"] = 8,
        ["SandwichKitchenManager.sandwich_Item_OffsetForY"] = 8,
        ["City5:ItemPosition.layer1"] = 1,
        ["SandwichKitchenManager.appetizerRaw"] = 4,
        ["SandwichKitchenManager.appetizerPlates"] = 4,
        ["SandwichKitchenManager.colaDeliverySprite"] = 4,
        ["SandwichKitchenManager.cookiesDeliverySprite"] = 4,
        ["SandwichKitchenManager.cheese"] = 4,
        ["SandwichKitchenManager.avocado"] = 4,
        ["SandwichKitchenManager.tomato"] = 4,
        ["SandwichKitchenManager.lettuce"] = 4,
        ["SandwichKitchenManager.ham"] = 4,
        ["SandwichKitchenManager.onion"] = 4,
        ["SandwichKitchenManager.breadSprites"] = 4,
        ["SandwichKitchenManager.downBreadSprites"] = 4,
        ["SandwichKitchenManager.cheeseSprites"] = 4,
        ["SandwichKitchenManager.avocadoSprites"] = 4,
        ["SandwichKitchenManager.tomatoSprites"] = 4,
        ["SandwichKitchenManager.lettuceSprites"] = 4,
        ["SandwichKitchenManager.hamSprites"] = 4,
        ["SandwichKitchenManager.onionSprites"] = 4,
        // Upgrades and refills: one detail group per upgrade screen, holding a row for each appliance, ingredient and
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
        // Oriental street (City6): four slabs (the slab machine's capacity, levels 0-3), a tofu, fish and steak pan for
        // each unit of capacity (tofu from 0, fish from 4, steak from 8), nine customers' scales, the order icons' four
        // scales; per upgrade level (0-3) the toppings, warmer storage and appetizer plates, sprites and pan sprite sets
        // (each three frames), per pudding level (0-2) its sprites; one green tea dispenser
        ["AsianKitchenManager.slab"] = 4,
        ["AsianKitchenManager.fryingPan"] = 12,
        ["AsianKitchenManager.scaleCustomers"] = 9,
        ["AsianKitchenManager.deliveryItemOrignalScale"] = 4,
        ["AsianKitchenManager.bokChoy"] = 4,
        ["AsianKitchenManager.soyGravy"] = 4,
        ["AsianKitchenManager.noodles"] = 4,
        ["AsianKitchenManager.storage"] = 4,
        ["AsianKitchenManager.appetizerRaw"] = 4,
        ["AsianKitchenManager.appetizerPlates"] = 4,
        ["AsianKitchenManager.foodWarmerSprites"] = 4,
        ["AsianKitchenManager.plateSprites"] = 4,
        ["AsianKitchenManager.tofuSprites"] = 4,
        ["AsianKitchenManager.fishSprites"] = 4,
        ["AsianKitchenManager.steakSprites"] = 4,
        ["AsianKitchenManager.bokchoySprites"] = 4,
        ["AsianKitchenManager.soygravySprites"] = 4,
        ["AsianKitchenManager.noodlesSprites"] = 4,
        ["AsianKitchenManager.greenTeaDeliverySprite"] = 4,
        ["AsianKitchenManager.dumplingDelivarySprite"] = 4,
        ["AsianKitchenManager.puddingDeliverySprite"] = 3,
        ["AsianKitchenManager.fryingPanTofuCombination"] = 4,
        ["AsianKitchenManager.fryingPanFishCombination"] = 4,
        ["AsianKitchenManager.fryingPanSteakCombination"] = 4,
        ["City6:PizzaProductSpriteCombination.sprite"] = 3,
        ["City6:BeverageManager.colaDispencer"] = 1,
        ["City6:BeverageManager.colaDrop"] = 1,
        ["City6:BeverageManager.steamParticle"] = 1,
        // BBQ street (City7): four main plates (the slab capacity, levels 0-3), two side trays (plate types 4 and 5), a
        // pork chop grill for each unit of capacity, nine customers' scales, ten order icon scales; per upgrade level (0-3)
        // the sides on the counter, their sprites, the plate and chop sprites, the merchandise, the mac'n'cheese and corn dog
        // plates, the root beer sprites; per key lime pie level (0-2) its sprites; one root beer dispenser
        ["BBQKitchenManager.slab"] = 4,
        ["BBQKitchenManager.tray"] = 2,
        ["BBQKitchenManager.fryingPan"] = 4,
        ["BBQKitchenManager.scaleCustomers"] = 9,
        ["BBQKitchenManager.deliveryItemOrignalScale"] = 10,
        ["BBQKitchenManager.mashedPotato"] = 4,
        ["BBQKitchenManager.hushPuppies"] = 4,
        ["BBQKitchenManager.bakedBeans"] = 4,
        ["BBQKitchenManager.bread"] = 4,
        ["BBQKitchenManager.grilledCorn"] = 4,
        ["BBQKitchenManager.grilledZuchhini"] = 4,
        ["BBQKitchenManager.mashedPotatoSprites"] = 4,
        ["BBQKitchenManager.hushPuppiesSprites"] = 4,
        ["BBQKitchenManager.bakedBeansSprites"] = 4,
        ["BBQKitchenManager.breadSprites"] = 4,
        ["BBQKitchenManager.grilledCornSprites"] = 4,
        ["BBQKitchenManager.grilledZucchiniSprites"] = 4,
        ["BBQKitchenManager.porkChopsSpritesRaw"] = 4,
        ["BBQKitchenManager.porkChopsSpritesCooked"] = 4,
        ["BBQKitchenManager.plateSprites"] = 4,
        ["BBQKitchenManager.plateLeftSprites"] = 4,
        ["BBQKitchenManager.caps"] = 4,
        ["BBQKitchenManager.cottonCandy"] = 4,
        ["BBQKitchenManager.lollipop"] = 4,
        ["BBQKitchenManager.mugs"] = 4,
        ["BBQKitchenManager.macCheesePlate"] = 4,
        ["BBQKitchenManager.cornDogPlate"] = 4,
        ["BBQKitchenManager.rootBeerDeliverySprite"] = 4,
        ["BBQKitchenManager.keyLimePieDeliverySprite"] = 3,
        ["City7:BeverageManager.colaDispencer"] = 1,
        ["City7:BeverageManager.colaDrop"] = 1,
        ["City7:BeverageManager.steamParticle"] = 1,
        // Breakfast street (City8): four plates (the plate stack fills as many as its appliance's capacity, 4 at
        // most), twelve pans (egg pans 0-3, bacon 4-7, sausage 8-11, as the raw taps fill them, up to their appliances'
        // capacity of 4), storage, food warmer
        // and appetizer plates as many as their capacity, the sprite and prefab sets by upgrade level (0 to 3), the pan
        // food's raw, cooked and burnt sprites, four delivery scales, the nine customers' scales; the
        // street's 27 order items (245 to 271); the orange juice's dispenser
        ["BreakfastKitchenManager.slab"] = 4,
        ["BreakfastKitchenManager.fryingPan"] = 12,
        ["BreakfastKitchenManager.storage"] = 4,
        ["BreakfastKitchenManager.storageItemScale"] = 4,
        ["BreakfastKitchenManager.storageItemTargetScale"] = 4,
        ["BreakfastKitchenManager.foodWarmerSprites"] = 4,
        ["BreakfastKitchenManager.appetizerPlates"] = 4,
        ["BreakfastKitchenManager.appetizerRaw"] = 4,
        ["BreakfastKitchenManager.tomatoesFry"] = 4,
        ["BreakfastKitchenManager.toast"] = 4,
        ["BreakfastKitchenManager.bakedBeans"] = 4,
        ["BreakfastKitchenManager.breakfastEggSprites"] = 4,
        ["BreakfastKitchenManager.friedTomatoeskSprites"] = 4,
        ["BreakfastKitchenManager.toastSprites"] = 4,
        ["BreakfastKitchenManager.baconSprites"] = 4,
        ["BreakfastKitchenManager.sausageSprites"] = 4,
        ["BreakfastKitchenManager.bakedBeansSprites"] = 4,
        ["BreakfastKitchenManager.fryingPanEggCombination"] = 4,
        ["BreakfastKitchenManager.fryingPanBaconCombination"] = 4,
        ["BreakfastKitchenManager.fryingPanSausageCombination"] = 4,
        ["City8:PizzaProductSpriteCombination.sprite"] = 3,
        ["BreakfastKitchenManager.danishPastryDeliverySprite"] = 4,
        ["BreakfastKitchenManager.orangeJuiceDeliverySprite"] = 4,
        ["BreakfastKitchenManager.deliveryItemOrignalScale"] = 4,
        ["BreakfastKitchenManager.scaleCustomers"] = 9,
        ["City8:CustomerHandler.item"] = 27,
        ["City8:BeverageManager.colaDispencer"] = 1,
        ["City8:BeverageManager.colaDrop"] = 1,
        // Waffle street (City9): four plates (as many as the plate stack's capacity), four domes, the maker's four
        // waffle slots, the prefabs, pickers, milkshake chunks and sprites by upgrade level (0 to 3), five delivery
        // scales, nine customers' scales, and the street's 100 order items (272 to 371)
        ["WaffleKitchenManager.slab"] = 4,
        ["WaffleKitchenManager.storageContainerTop"] = 4,
        ["WaffleKitchenManager.storageContainerBase"] = 4,
        ["WaffleKitchenManager.StorageItems"] = 4,
        ["WaffleKitchenManager.StorageLock"] = 4,
        ["WaffleKitchenManager.StorageCookedingridients"] = 4,
        ["WaffleKitchenManager.storageTopSprite"] = 4,
        ["WaffleKitchenManager.storageBaseSprite"] = 4,
        ["WaffleKitchenManager.icecreamSprite"] = 4,
        ["WaffleKitchenManager.chocolateSyrupSpriteOnWaffle"] = 4,
        ["WaffleKitchenManager.chocolateSyrupSpriteOniceceam"] = 4,
        ["WaffleKitchenManager.strawberrySyrupSpriteOnWaffle"] = 4,
        ["WaffleKitchenManager.strawberrySyrupSpriteOnIcecream"] = 4,
        ["WaffleKitchenManager.mappleSyrupSpriteOnWaffle"] = 4,
        ["WaffleKitchenManager.mappleSyrupSpriteOnIcecream"] = 4,
        ["WaffleKitchenManager.blueberrySyrupSpriteOnWaffle"] = 4,
        ["WaffleKitchenManager.blueberrySyrupSpriteOnIcecream"] = 4,
        ["WaffleKitchenManager.bananaOverPlateSprite"] = 4,
        ["WaffleKitchenManager.strawberryOverPlateSprite"] = 4,
        ["WaffleKitchenManager.blackberryOverPlateSprite"] = 4,
        ["WaffleKitchenManager.cupCakeDeliverySprite"] = 4,
        ["WaffleKitchenManager.redVelvetChocolateDeliverySprite"] = 4,
        ["WaffleKitchenManager.chocolateSyrup"] = 4,
        ["WaffleKitchenManager.strawberrySyrup"] = 4,
        ["WaffleKitchenManager.mappleSyrup"] = 4,
        ["WaffleKitchenManager.blueberrySyrup"] = 4,
        ["WaffleKitchenManager.banana"] = 4,
        ["WaffleKitchenManager.strawberry"] = 4,
        ["WaffleKitchenManager.blackberry"] = 4,
        ["WaffleKitchenManager.vanilaMilkShake"] = 4,
        ["WaffleKitchenManager.chocolateMilkShake"] = 4,
        ["WaffleKitchenManager.chocolateSyrupPickerOn_Syrup"] = 4,
        ["WaffleKitchenManager.strawberrySyrupPickerOn_Syrup"] = 4,
        ["WaffleKitchenManager.mappleSyrupPickerOn_Syrup"] = 4,
        ["WaffleKitchenManager.blueberrySyrupPickerOn_Syrup"] = 4,
        ["WaffleKitchenManager.icecreamPickerOn_icecream"] = 4,
        ["WaffleKitchenManager.vanilaMilkShakeChunk"] = 4,
        ["WaffleKitchenManager.cholateMilkShakeChunk"] = 4,
        ["WaffleKitchenManager.deliveryItemOrignalScale"] = 5,
        ["WaffleKitchenManager.scaleCustomers"] = 9,
        ["WaffleMaker.waffles"] = 4,
        ["WaffleMaker.wafflesOverSlabSprite"] = 4,
        ["WaffleMaker.wafflesOverM_PlateSprite"] = 4,
        ["City9:CustomerHandler.item"] = 100,
        // Bubble Tea street (City11): four glasses and their shadows (as many as the glass stack's capacity), the
        // sprites and pickable chunks by upgrade level (0 to 3), each chunk's two objects (the stack and what a tap
        // carries), five delivery scales, nine customers' scales, six blenders, three boba and pretzel slots, five steamer
        // lights, and the street's 55 order items (476 to 530)
        ["BubbleTeaKitchenManager.glass"] = 4,
        ["BubbleTeaKitchenManager.glassShadow"] = 4,
        ["BubbleTeaKitchenManager.glassEmptySprite"] = 4,
        ["BubbleTeaKitchenManager.glassfilledSprite"] = 4,
        ["BubbleTeaKitchenManager.whippedCreamWithTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.lime_MatchaSpriteTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.taro_LavenderSpriteTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.coconut_VanilaSpriteTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.mango_PassionFruitSpriteTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.fruitgarnishWithTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.blueberry_BlackberryTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.strawberry_RaspberrySpriteTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.bobaWithTeaSprite"] = 4,
        ["BubbleTeaKitchenManager.fortuneCakeDeliverySprite"] = 4,
        ["BubbleTeaKitchenManager.baloonChunk"] = 4,
        ["BubbleTeaKitchenManager.cupChunk"] = 4,
        ["BubbleTeaKitchenManager.lolipopChunk"] = 4,
        ["BubbleTeaKitchenManager.popcornChunk"] = 4,
        ["BubbleTeaKitchenManager.fruit_GarnishChunk"] = 4,
        ["BubbleTeaKitchenManager.whippedCreameChunk"] = 4,
        ["City11:IngredientChunk.obj"] = 2,
        ["BubbleTeaKitchenManager.deliveryItemOrignalScale"] = 5,
        ["BubbleTeaKitchenManager.scaleCustomers"] = 9,
        ["JuiceMaker.juiceMakers"] = 6,
        ["BobaSteamer.boba"] = 3,
        ["BobaSteamer.greenlight"] = 5,
        ["PretzelOvenMaker.pretzel"] = 3,
        ["City11:CustomerHandler.item"] = 55,
    };

    /// <summary>
    /// Scene data of the third kind: the buttons a UI command presses, by the handler a button's persistent listener calls
    /// ("Type.Method"; a button with two listeners is listed under each), and the object it sits on: the field the code shows
    /// and hides for it ("Type.field", nested "Type.field.field"), else its screen's object, or a screen that is the state
    /// itself ("Type": shown while the component is enabled). "a & b" sits in both, "!a" is covered by a, "a | b" is a button
    /// on each. A handler no button calls is not listed.
    /// </summary>
    public static readonly Dictionary<string, string> buttons = new Dictionary<string, string>
    {
        ["MainMenuState.OnClickPlayButton"] = "MainMenuState.mainMenuScreen",
        ["MainMenuState.OnClickCruiseRoyale"] = "MainMenuState.mainMenuScreen",
        ["MainMenuState.DisableTextPopUp"] = "MainMenuState.textPopUp",
        ["MainMenuState.DisableLevelUpButton"] = "MainMenuState.playerLevelUpScreen | MainMenuState.newCityUnlockLevelUpScreen",
        // the mini store's close (Upgrades and refills)
        ["MainMenuState.DisableMiniStore"] = "MiniStoreScript.miniStorePanel",
        // the level-up screens' tutorial tap and close, the notification popup's close, the menu's refresh and mini-store
        // buttons; level selection's back (on either list) and the result screen's way back to the levels
        ["MainMenuState.OnTapOnBoarding"] = "MainMenuState.playerLevelUpScreen | MainMenuState.newCityUnlockLevelUpScreen",
        ["MainMenuState.DisableLevelUpScreen"] = "MainMenuState.playerLevelUpScreen | MainMenuState.newCityUnlockLevelUpScreen",
        ["MainMenuState.DisableNotificationPopUp"] = "MainMenuState.notificationPopUp",
        ["MainMenuState.OnClickRefresh"] = "MainMenuState.mainMenuScreen",
        ["MainMenuState.DisplayMiniStore"] = "MainMenuState.mainMenuScreen",
        ["LevelSelection.OnBack"] = "LevelSelection.levelSelectScreen | LevelSelection.levelSelectChallangeScreen",
        ["LevelResultState.OnClickLevelSelectionButton"] = "LevelResultState.resultScreen",
        // the city map's cards, the stats screen's Play (two listeners), its upgrade entry, the locked city popup's unlock
        ["CitySelectionState.SetStatScreen"] = "CitySelectionState & CitySelectionState.CityMapScreenCanvas",
        ["CitySelectionState.SetIsPlayButtonClicked"] = "CitySelectionState.statScreen",
        ["CitySelectionState.OnClickStatPlayButton"] = "CitySelectionState.statScreen",
        ["CitySelectionState.LoadInteriorUpgradeScreen"] = "CitySelectionState.statScreen",
        ["CitySelectionState.LoadExteriorUpgradeScreen"] = "CitySelectionState.statScreen",
        ["CitySelectionState.OnClickUnlockCity"] = "CitySelectionState.cityUnlockInfoObjects.cityLockedPopUp & CitySelectionState.cityUnlockInfoObjects.unlockGreen",
        // City map and career: the back on the stats screen, on the locked-city, not-implemented and all-levels-complete
        // popups (their close) and on the map; the map's career button; the career screen's city cards, sign-in, invite
        // and its popup's close, and back; the exterior screen's back
        ["CitySelectionState.OnBack"] = "CitySelectionState.statScreen | CitySelectionState.cityUnlockInfoObjects.cityLockedPopUp | CitySelectionState.cityNotUnlockedPopUp | CitySelectionState.allLevelsCompletePopUp | CitySelectionState & CitySelectionState.CityMapScreenCanvas",
        ["CitySelectionState.OnClickCareerButton"] = "CitySelectionState & CitySelectionState.CityMapScreenCanvas",
        ["CareerState.OnClickCityCard"] = "CareerState.careerUI",
        ["CareerState.OnClickFBLogin"] = "CareerState.careerUI & CareerState.fbLoginPopUp",
        ["CareerState.OnClickInviteFriends"] = "CareerState.careerUI",
        ["CareerState.OnClickCloseInvitePopUp"] = "CareerState.careerUI & CareerState.invitePopUp",
        ["CareerState.OnBack"] = "CareerState.careerUI",
        ["ExteriorUpgradeState.OnClickBackButton"] = "ExteriorUpgradeState.exteriorUpgradeScreen",
        ["LevelSelection.OnClickLevel"] = "LevelSelection.levelSelectScreen",
        ["UpgradeMenuState.OnClickUpgradeAppliance"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnClickNextButton"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnClickUnlockAutoCooker"] = AutoCookerButton("Unlock"),
        // the interior upgrade screen: the rows' upgrades and the special item's gem unlock, the auto-cooker's
        // toggle in its city's panel, the back and store buttons; a special item's refill on its row's refill panel (shown while its
        // stock is empty) and on the level's refill popup, in its own city only; the popup's close
        ["UpgradeMenuState.OnClickUpgradeIngredient"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnClickUpgradeProduct"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnClickUnlockSpecialItem"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnClickAutoCookerToggle"] = AutoCookerButton("Toggle"),
        ["UpgradeMenuState.OnClickBackButton"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnStoreClick"] = "UpgradeMenuState",
        ["UpgradeMenuState.OnBack"] = "UpgradeMenuState",
        ["UpgradeMenuState.RefillSI2"] = Refill("KitchenManager", 5, true),
        ["UpgradeMenuState.RefillChocolateTruffle"] = Refill("PizzaKitchenManager", 2, true),
        ["UpgradeMenuState.RefillChurros"] = Refill("LorraraKitchenManager", 2, true),
        ["UpgradeMenuState.RefillDonuts"] = Refill("BakeryKitchenManager", 2, true),
        ["UpgradeMenuState.RefillCookies"] = Refill("SandwichKitchenManager", 2, true),
        ["UpgradeMenuState.RefillPudding"] = Refill("AsianKitchenManager", 2, true),
        ["UpgradeMenuState.RefillKeyLime"] = Refill("BBQKitchenManager", 0, true),
        ["UpgradeMenuState.RefillDanishPastry"] = Refill("BreakfastKitchenManager", 0, true),
        ["UpgradeMenuState.RefillCupCake"] = Refill("WaffleKitchenManager", 3, true),
        ["UpgradeMenuState.RefillCakePop"] = "UpgradeMenuState & IcecreamKitchenManager & UpgradeMenuState.productUpgradeDetails[0].upgradeDetailsForProduct[3].itemTransform/Refill Button",
        ["UpgradeMenuState.RefillFortuneCookies"] = Refill("BubbleTeaKitchenManager", 5, true),
        ["UpgradeMenuState.RefillCherryBakewellTarts"] = Refill("FishAndChipsKitchenManager", 2, false),
        ["UpgradeMenuState.RefillBlackForestCake"] = Refill("AlpineKitchenManager", 2, true),
        ["UpgradeMenuState.RefillTresLechesCake"] = Refill("TapasKitchenManager", 4, true),
        ["UpgradeMenuState.RefillTessaractChurros"] = Refill("SpaceStreetKitchenManager", 2, true),
        ["UpgradeMenuState.RefillRamenMochi"] = Refill("RamenStreetKitchenManager", 0, true),
        ["UpgradeMenuState.RefillTacoFlan"] = Refill("TacoKitchenManager", 0, true),
        ["InGameState.DisableRefillPopupNotPurchased"] = "InGameState.refillPopup",
        ["LevelResultState.OnClickMainMenuButton"] = "LevelResultState.resultScreen",
        // the exterior screen's items, whose tap (ExteriorUpgradeTapIssue.OnPointerClick) calls these by the part tapped
        ["ExteriorUpgradeState.OnClickItemSelect"] = "ExteriorUpgradeState.exteriorUpgradeScreen",
        ["ExteriorUpgradeState.OnClickBuyItem"] = "ExteriorUpgradeState.exteriorUpgradeScreen",
        ["ExteriorUpgradeState.OnClickInstantInstall"] = "ExteriorUpgradeState.exteriorUpgradeScreen",
        ["ExteriorUpgradeState.OnClickInfoButton"] = "ExteriorUpgradeState.exteriorUpgradeScreen",
        // Quests, missions, achievements, the party bus: the panel's button and its close, its tabs and tutorial,
        // the milestone's claim (covered while it can't be claimed) and its popup, the rows' claims (in the open panel, a
        // quest's on the quest page), the apology popup
        ["DailyQuestUIHandler.OnClickShowUIButton"] = "DailyQuestUIHandler.go_DailyQuestSystem | DailyQuestUIHandler.questBGScreen",
        ["DailyQuestUIHandler.OnClickQuest"] = "DailyQuestUIHandler.questBGScreen",
        ["DailyQuestUIHandler.OnClickAchievements"] = "DailyQuestUIHandler.questBGScreen",
        ["DailyQuestUIHandler.OnClickMissions"] = "DailyQuestUIHandler.questBGScreen",
        ["DailyQuestUIHandler.OnBoardingClick"] = "DailyQuestUIHandler.questBGScreen",
        ["DailyQuestUIHandler.OnHUDClaim"] = "DailyQuestUIHandler.questBGScreen & DailyQuestUIHandler.go_DailyQuest & DailyQuestUIHandler.go_HUDClaimButton_Green & !DailyQuestUIHandler.go_HUDClaimButton_Gray",
        ["DailyQuestUIHandler.OnGrandRewardOkClick"] = "DailyQuestUIHandler.go_GrandRewardPopUp",
        ["DailyQuestUIHandler.CloseAutoRewardForPartyBus"] = "DailyQuestUIHandler.go_partyBusRewardpopUp",
        ["UIForDailyQuest.OnClaimQuestButtonClick"] = "UIForDailyQuest.claimButton & DailyQuestUIHandler.questBGScreen & DailyQuestUIHandler.go_DailyQuest",
        ["UIForAchievement.OnClickClaimButton"] = "UIForAchievement.achievementUI.claimButtonObject & DailyQuestUIHandler.questBGScreen",
        // the quest panel's back, its milestone box (in the milestone's claim area on the quest page), the unlocked-quest
        // popup's close, the no-internet page's retry, a quest row's Go-to; the casino's wheel and back, on its screen
        ["DailyQuestUIHandler.OnBack"] = "DailyQuestUIHandler.questBGScreen",
        ["DailyQuestUIHandler.OnGrandRewardBoxClick"] = "DailyQuestUIHandler.questBGScreen & DailyQuestUIHandler.go_DailyQuest & DailyQuestUIHandler.go_HUDClaimButton_Green",
        ["DailyQuestUIHandler.CloseUnlockedQuestUI"] = "DailyQuestUIHandler.go_UnClaimedQuestUI",
        ["DailyQuestUIHandler.OnRetryInternetConnection"] = "DailyQuestUIHandler.questBGScreen & DailyQuestUIHandler.go_DailyQuest & DailyQuestUIHandler.go_NoInternet",
        ["UIForDailyQuest.OnGoToButtonClick"] = "UIForDailyQuest & DailyQuestUIHandler.questBGScreen & DailyQuestUIHandler.go_DailyQuest",
        ["FortuneWheelManager.TurnWheel"] = "SlotMachineState.slotMachineScreen",
        ["SlotMachineState.OnBack"] = "SlotMachineState.slotMachineScreen",
        // Store and offers: the packs' buy buttons on the starter pack, the offer pack and the store; the
        // holiday offers' HUD buttons, shown in their offer days only, and their popups' buy buttons
        ["StoreMenuState.OnClickStoreState"] = "MainMenuState.mainMenuScreen",
        ["StoreMenuState.OnBack"] = "StoreMenuState.iapScreen",
        ["InAppPurchaseScript.PurchaseCoinItem"] = "PitchSystem.starterPack | PitchSystem.offerPopup | StoreMenuState.iapScreen",
        ["InAppPurchaseScript.PurchaseGemItem"] = "PitchSystem.starterPack | PitchSystem.offerPopup | StoreMenuState.iapScreen",
        ["ThanksGivingEvent.DisplayThanksGivingPopUp"] = "ThanksGivingEvent.thanksGivingOfferButton",
        ["ThanksGivingEvent.DisplayCyberMondayPopUp"] = "ThanksGivingEvent.cyberMondayOfferButton",
        ["ThanksGivingEvent.PurchaseCoinItem"] = "ThanksGivingEvent.thanksGivingOfferPopUp | ThanksGivingEvent.cyberMondayOfferPopUp",
        ["ThanksGivingEvent.PurchaseGemItem"] = "ThanksGivingEvent.thanksGivingOfferPopUp | ThanksGivingEvent.cyberMondayOfferPopUp",
        // Store and offers: the store's tabs, the mini store's packs, the offer stack's cards (each its slot's) and
        // the offers beside it, the persistent starter pack's buy, the holiday popups' closes
        ["StoreMenuState.OnClickChooseInApp"] = "StoreMenuState.iapScreen",
        ["MiniStoreScript.OnPurchase"] = "MiniStoreScript.miniStorePanel",
        ["OfferStack.PurchaseIAP"] = "StoreMenuState.iapScreen & OfferStack",
        ["IAPMenuUIElements.PurchaseOffer"] = "StoreMenuState.iapScreen",
        ["PersistentStarterPackSystem.BuyConsumable"] = "PersistentStarterPackSystem.offerPopup",
        ["ThanksGivingEvent.DisableThanksGivingPopUp"] = "ThanksGivingEvent.thanksGivingOfferPopUp",
        ["ThanksGivingEvent.DisableCyberMondayPopUp"] = "ThanksGivingEvent.cyberMondayOfferPopUp",
        ["ThanksGivingEvent.DisableEventOverPopUp"] = "ThanksGivingEvent.eventOverPopUp",
    };

    /// <summary>
    /// A city's auto-cooker button of that kind ("Unlock" or "Toggle") on the upgrade screen, in its city's panel, which
    /// UpgradeMenuState.SetUIForAutoCooker shows (the unlock until the cooker is bought, then the toggle).
    /// </summary>
    static string AutoCookerButton(string kind) => string.Join(" | ", new[]
    {
        "autoCookerPanel autoCooker{0}Button", "autoCookerTexMex.autoCookerPanelTexMex autoCookerTexMex.autoCooker{0}ButtonTexMex",
        "autoCookerAsian.autoCookerPanelAsian autoCookerAsian.autoCooker{0}ButtonAsian", "autoOvenBBQ.autoOvenPanel autoOvenBBQ.autoOven{0}ButtonBBQ",
        "autoCookerBreakFast.autoCookerPanelBreakFast autoCookerBreakFast.autoCooker{0}ButtonBreakFast",
        "autoCookerIceCream.autoCookerPanelIceCream autoCookerIceCream.autoCooker{0}ButtonIceCream",
        "autoCookerBubbleTea.autoCookerPanelBubbleTea autoCookerBubbleTea.autoCooker{0}ButtonBubbleTea",
        "autoCookerAlpine.autoCookerPanelAlpine autoCookerAlpine.autoCooker{0}ButtonAlpine", "autoCookerTapas.autoCookerPanelTapas autoCookerTapas.autoCooker{0}ButtonTapas",
        "autoCookerSpaceStreet.autoCookerPanelSpaceStreet autoCookerSpaceStreet.autoCooker{0}ButtonSpaceStreet",
        "autoOvenRamenStreet.autoCookerPanelRamenStreet autoOvenRamenStreet.autoCooker{0}ButtonRamenStreet",
        "autoCookerTacoStreet.autoCookerPanelTaco autoCookerTacoStreet.autoCooker{0}ButtonTaco",
    }.Select(panel => "UpgradeMenuState & UpgradeMenuState." + string.Format(panel, kind).Replace(" ", " & UpgradeMenuState.")));

    /// <summary>
    /// A special item's refill button, in the scene of its city (the one with that kitchen): on the upgrade screen, on
    /// the refill panel of the item's row (the parent of its gem price, shown while the stock is empty); in a level, on the
    /// refill popup, where the city's kitchen opens one.
    /// </summary>
    static string Refill(string kitchen, int row, bool popup) =>
        "UpgradeMenuState & " + kitchen + " & UpgradeMenuState.productUpgradeDetails[0].upgradeDetailsForProduct[" + row + "].gemForRefill"
        + (popup ? " | InGameState.refillPopup & " + kitchen : "");

    /// <summary>Each kitchen's dustbin: the collider a dish is dropped on, and the lid states the kitchen switches.</summary>
    static readonly string[][] dustbin = { new[] { "=DustBin", "BoxCollider:1,1,1", "active" }, new[] { "open" }, new[] { "close" } };


    /// <summary>An object the kitchen finds by a name ending in an ingredient's upgrade level, once for each level (0 to 3).</summary>
    static string[][] PerLevel(string name, params string[] components) =>
        Array.ConvertAll(new[] { 0, 1, 2, 3 }, level => new[] { name + level }.Concat(components).ToArray());

    /// <summary>Pizza street: the pizza on a plate or in an oven, a child per base shape with the toppings under each.</summary>
    static readonly string[][] pizzaItem = new[] { new[] { "Item", "SpriteRenderer", "ProductManager.item=." } }
        .Concat(new[] { "Round 7", "Square 8", "Triangle 9" }.SelectMany(shape => new[] { new[] { "Item/" + shape, "SpriteRenderer", "IngredientDetails.ID=" + shape.Split(' ')[1], "inactive" } }
            .Concat(new[] { "Cheese 10", "Olive 11", "Pepperoni 12", "Jalapeno 13" }.Select(top => new[] { "Item/" + shape + "/" + top, "SpriteRenderer", "IngredientDetails.ID=" + top.Split(' ')[1], "inactive" }))))
        .ToArray();

    /// <summary>Pasta street: a red sauce pan (ingredient and appliance 1) and the sauce on it.</summary>
    static readonly string[][] redSaucePan =
    {
        new[] { "", "FryingPanDetails.applianceIndex=1", "FryingPanDetails.ingredientIndex=1" }, new[] { "#0/=Item", "IngredientDetails.ID=1" },
    };
    /// <summary>
    /// A slab (Alpine and Tapas streets), free and unlocked, whose Item holds the dish being built on it; a plate Item's own
    /// placeholders stand among its ingredients, so they carry an ingredient id (none).
    /// </summary>
    static readonly string[][] slab =
    {
        new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=true", "PlateDetails.isUnlocked=true", "ProductMover", "BoxCollider:1,1,1" },
        new[] { "Item", "SpriteRenderer", "ProductManager", "BoxCollider:1,1,1" },
    };
    static readonly string[][] plateItem = { new[] { "^", "IngredientDetails", "inactive" } };
    /// <summary>The special item's tray (reached from an inspector placeholder before it is set beside it) named "SpecialItem Parent".</summary>
    static readonly string[][] trayParent = { new[] { "^/^/=SpecialItem Parent" } };

    /// <summary>Upgrades and refills: a price or info box that the upgrade screen places by its parent's RectTransform.</summary>
    static readonly string[][] uiBox = { new[] { "^", "RectTransform" } };

    /// <summary>
    /// Scene data of the second kind: what the code finds by name or child index under the placeholder made for a field
    /// ("Type.field", each slot of an array, or "Type.field[i]", one slot; "City2:Type.field" in one scene only): a path below it ("#n" the child at index n, "" the placeholder itself, "=Name"
    /// the object reached so far by the name the code compares, "^" that object's parent), then its components;
    /// "BoxCollider:x,y,z" (or "BoxCollider2D:x,y") gives a collider the size a tap must reach; "active" shows an object
    /// that the scene shows from the start and the code never shows (a list the code fills with rows a tap must reach),
    /// "inactive" keeps an object hidden until the code shows it, and "cell" gives a spot the code sends objects to a place
    /// of its own in the camera's view; "lifted" sets a placeholder straight under the object whose field it is, out of the
    /// holder the stand-in gives it (where the code reaches that object as the placeholder's parent); "Type.member=value"
    /// sets a value the code reads and compares and nothing sets (SetMember). A kitchen's type name alone ("KitchenManager") lists the objects its dispatch finds by collider name
    /// only, made under the kitchen.
    /// </summary>
    static readonly Dictionary<string, string[][]> children = new Dictionary<string, string[][]>
    {
        // DisplayMiniStore reaches the two pack buttons by child index
        ["MainMenuState.miniStore"] = new[] { new[] { "#0/#3/#4", "Button" }, new[] { "#0/#4/#4", "Button" } },
        // Into a city and through a level. The unlock popup's green button names its label by child index.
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
        ["IcecreamKitchenManager.dustbin"] = dustbin, ["FishAndChipsKitchenManager.dustbin"] = dustbin,
        // Store and services: the card of each store slot, found from the slot's title, that buys the slot's offer
        ["ExtraSlot.title"] = new[] { new[] { "", "OfferStack" } },
        // Quests, missions, achievements, career: the row prefabs the quest panel instantiates, with the
        // component it gets from each row; a quest row's gift box animates its first child, and the level icons print
        // the target on their first child's Text
        ["DailyQuestUIHandler.questBGScreen"] = new[] { new[] { "", "Image" } },
        ["DailyQuestUIHandler.go_DailyQuestGrid"] = new[] { new[] { "", "active" } },
        ["DailyQuestUIHandler.go_AchievementsGrid"] = new[] { new[] { "", "active" } },
        ["DailyQuestUIHandler.go_MissionsGrid"] = new[] { new[] { "", "active" } },
        // the milestone's claim button, in the claim area the code shows and hides (its parent) under the gray cover
        ["DailyQuestUIHandler.go_HUDClaimButton_Green"] = new[] { new[] { "", "active" } },
        ["DailyQuestUIHandler.go_DailyQuestPrefab"] = new[] { new[] { "", "UIForDailyQuest" } },
        // its rows show as made (the prefab active), the prefab itself no row of the scene (its holder hidden)
        ["DailyQuestUIHandler.go_AchievementsPrefab"] = new[] { new[] { "", "UIForAchievement", "active" }, new[] { "^", "inactive" } },
        ["UIForDailyQuest.go_GiftBox"] = new[] { new[] { "#0", "Animator" } },
        ["UIForDailyQuest.questImageType[3]"] = new[] { new[] { "#0", "Text" } },
        ["UIForDailyQuest.questImageType[14]"] = new[] { new[] { "#0", "Text" } },
        ["UIForDailyQuest.questImageType[15]"] = new[] { new[] { "#0", "Text" } },
        // Onboarding, level-up, wheel, party bus, holiday offers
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
        // Space street (City15): a plate holds its dish ("Item", child 0, its ProductManager's item) with the toppings the
        // drag looks up, each shown once its ingredient is put on; a pan its dish (child 0), the star steak in pans 0-3; a warmer
        // slot, hidden until the kitchen opens it (appliance 4's capacity), its dish (child 0) and a lid (child 1); an
        // appetizer plate two children. What the dispatch compares for the kabab and the star steak plate: the raw star
        // steak of each upgrade level (the auto cooker shows the one of the level), whose sprite names the cooked steak; the
        // plate stack of each level and the churros tray (under the kitchen); the kabab's raw tap of each level and the stew pot that cooks it into
        // the appetizer, the kabab (648)
        ["SpaceStreetKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "Item", "ProductManager", "SpriteRenderer", "ProductManager.item=." },
            new[] { "Item/Ss", "IngredientDetails.ID=108", "SpriteRenderer", "inactive" }, new[] { "Item/Gsc", "IngredientDetails.ID=109", "SpriteRenderer", "inactive" },
            new[] { "Item/Ab", "IngredientDetails.ID=110", "SpriteRenderer", "inactive" }, new[] { "Item/Rs", "IngredientDetails.ID=111", "SpriteRenderer", "inactive" },
            new[] { "Item/Sal", "IngredientDetails.ID=112", "SpriteRenderer", "inactive" }, new[] { "Item/Wr", "IngredientDetails.ID=113", "SpriteRenderer", "inactive" },
        },
        ["SpaceStreetKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } },
        ["SpaceStreetKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["SpaceStreetKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["SpaceStreetKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        ["SpaceStreetKitchenManager.slab[4]"] = new[] { new[] { "=Plate5" } },
        ["SpaceStreetKitchenManager.slab[5]"] = new[] { new[] { "=Plate6" } },
        ["SpaceStreetKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails.cookedSuffix=" }, new[] { "#0", "IngredientDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["SpaceStreetKitchenManager.fryingPan[0]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" }, new[] { "#0", "IngredientDetails.ID=108" } },
        ["SpaceStreetKitchenManager.fryingPan[1]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" }, new[] { "#0", "IngredientDetails.ID=108" } },
        ["SpaceStreetKitchenManager.fryingPan[2]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" }, new[] { "#0", "IngredientDetails.ID=108" } },
        ["SpaceStreetKitchenManager.fryingPan[3]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" }, new[] { "#0", "IngredientDetails.ID=108" } },
        ["SpaceStreetKitchenManager.storage"] = new[]
        {
            new[] { "=Storage", "StorageDetails", "BoxCollider:1,1,1", "ProductMover", "inactive" }, new[] { "#0", "IngredientDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "inactive" }, new[] { "#1" },
        },
        ["SpaceStreetKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        ["City15:AutoCookerPanSpaceStreet.starSteakRaw"] = new[] { new[] { "", "SpriteRenderer.sprite=StarSteak", "BoxCollider:1,1,1", "ProductMover" } },
        ["City15:AutoCookerPanSpaceStreet.starSteakRaw[0]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_0" } },
        ["City15:AutoCookerPanSpaceStreet.starSteakRaw[1]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_1" } },
        ["City15:AutoCookerPanSpaceStreet.starSteakRaw[2]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_2" } },
        ["City15:AutoCookerPanSpaceStreet.starSteakRaw[3]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_3" } },
        ["SpaceStreetKitchenManager"] = PerLevel("PlateChunk_", "BoxCollider:1,1,1", "ProductMover")
            .Concat(PerLevel("RanceSauce_", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("SpaceSalad_", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("WhiteRiceWithChopStick_", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(new[] { new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" } }).ToArray(),
        // the sauce (111), salad (112) and rice (113) of each upgrade level that a tap takes (as a copy) to a plate
        ["SpaceStreetKitchenManager.ranceSauce"] = new[] { new[] { "", "IngredientDetails.ID=111", "SpriteRenderer" } },
        ["SpaceStreetKitchenManager.spaceSalad"] = new[] { new[] { "", "IngredientDetails.ID=112", "SpriteRenderer" } },
        ["SpaceStreetKitchenManager.whiteRiceWithChopstick"] = new[] { new[] { "", "IngredientDetails.ID=113", "SpriteRenderer" } },
        // the neutron zing (649) on its dispenser, which the level start pours
        ["City15:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=649", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
        ["SpaceStreetKitchenManager.appetizerRaw"] = new[] { new[] { "=Appetizer_Raw", "BoxCollider:1,1,1", "ProductMover" } },
        ["SpaceStreetKitchenManager.stewPot"] = new[] { new[] { "", "PotatoWedgesManager" } },
        ["City15:PotatoWedgesManager.appetizer"] = new[]
        {
            new[] { "=Appetizer", "ProductDetails.ID=648", "ProductDetails.price=4", "ProductDetails.XP=1", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^", "SpriteRenderer" },
        },
        // Ramen street (City16): a bowl holds its ramen ("Item", child 0) whose pieces the kitchen reads as ingredients (the
        // noodles 114, the katsu 121), and a second child; a tray ("TrayPlate1".."TrayPlate4", types 4 and 5, hidden until the
        // kitchen opens as many as its upgrade's capacity) its dish ("Item": onigiri 115, egg rolls 116, katsu 121) and a base with
        // a child; a pan its noodles (114, child 0); a gyoza plate ("Gyoza_Plate", hidden until the oven fills it with gyoza, 120;
        // its holder of type 6 to 8) its kombucha tea (child 0, 118) and a second child, a takoyaki plate its garnish (child 0);
        // the serving plate a child; the broth pot a tap fills a bowl from; the gyoza oven, shown once gyoza unlocks; the raw
        // noodles of each upgrade level and the mochi tray under the kitchen, the appetizer station the oven starts (timed as
        // appliance 5) and the gyoza plates' grandparent; the onigiri, egg rolls and katsu on the counter of each upgrade level
        // (the chunks the kitchen shows, katsu once it unlocks) and what a tap on them picks up; the chocolate sticks (700)
        // picked up at each level beside the box of them a tap reaches, both by the name the kitchen and its dustbin compare
        ["RamenStreetKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1.6,1", "ProductMover" }, new[] { "Item", "ProductManager", "SpriteRenderer", "ProductManager.item=." },
            new[] { "#1" }, new[] { "Item/Noodles", "IngredientDetails.ID=114", "SpriteRenderer", "inactive" },
            new[] { "Item/Katsu", "IngredientDetails.ID=121", "SpriteRenderer", "inactive" },
        },
        ["RamenStreetKitchenManager.slab[0]"] = new[] { new[] { "=Bowl1" } },
        ["RamenStreetKitchenManager.slab[1]"] = new[] { new[] { "=Bowl2" } },
        ["RamenStreetKitchenManager.slab[2]"] = new[] { new[] { "=Bowl3" } },
        ["RamenStreetKitchenManager.slab[3]"] = new[] { new[] { "=Bowl4" } },
        ["RamenStreetKitchenManager.tray"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1.6,2", "ProductMover", "inactive" }, new[] { "Item", "ProductManager", "SpriteRenderer", "ProductManager.item=." },
            new[] { "Item/Onigiri", "IngredientDetails.ID=115", "SpriteRenderer", "inactive" }, new[] { "Item/EggRolls", "IngredientDetails.ID=116", "SpriteRenderer", "inactive" },
            new[] { "Item/Katsu", "IngredientDetails.ID=121", "SpriteRenderer", "inactive" },
            new[] { "base", "SpriteRenderer" }, new[] { "base/#0", "SpriteRenderer" },
        },
        ["RamenStreetKitchenManager.tray[0]"] = new[] { new[] { "=TrayPlate1", "PlateDetails.ID=4" } },
        ["RamenStreetKitchenManager.tray[1]"] = new[] { new[] { "=TrayPlate2", "PlateDetails.ID=5" } },
        ["RamenStreetKitchenManager.tray[2]"] = new[] { new[] { "=TrayPlate3", "PlateDetails.ID=4" } },
        ["RamenStreetKitchenManager.tray[3]"] = new[] { new[] { "=TrayPlate4", "PlateDetails.ID=5" } },
        ["RamenStreetKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails" }, new[] { "#0", "IngredientDetails.ID=114", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["RamenStreetKitchenManager"] = PerLevel("NoodlesRaw_", "BoxCollider:1,1,1", "ProductMover")
            .Concat(new[] { new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" }, new[] { "", "PotatoWedgesManager.applianceIndex=5" } }).ToArray(),
        ["RamenStreetKitchenManager.gyozaOven"] = new[] { new[] { "=Gyoza_Oven", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.gyozaPlate"] = new[]
        {
            new[] { "=Gyoza_Plate", "SpriteRenderer", "ProductManager.item=.", "BoxCollider:1,1,1", "ProductMover", "inactive" },
            new[] { "#0", "SpriteRenderer", "IngredientDetails.ID=118", "inactive" }, new[] { "#1", "SpriteRenderer", "IngredientDetails.ID=118", "inactive" },
        },
        ["RamenStreetKitchenManager.gyozaPlate[0]"] = new[] { new[] { "^/=Gyoza1", "PlateDetails.ID=6" } },
        ["RamenStreetKitchenManager.gyozaPlate[1]"] = new[] { new[] { "^/=Gyoza2", "PlateDetails.ID=7" } },
        ["RamenStreetKitchenManager.gyozaPlate[2]"] = new[] { new[] { "^/=Gyoza3", "PlateDetails.ID=8" } },
        ["RamenStreetKitchenManager.takoyakiPlate"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0", "SpriteRenderer" } },
        ["RamenStreetKitchenManager.mainPlate"] = new[] { new[] { "#0", "SpriteRenderer" } },
        ["RamenStreetKitchenManager.BrothPotSprite"] = new[] { new[] { "=Broth Pot", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["RamenStreetKitchenManager.kawaiiPlushiesPicker"] = new[] { new[] { "", "ProductDetails" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker"] = new[] { new[] { "", "ProductDetails.ID=700", "ProductDetails.price=4", "ProductDetails.XP=1", "SpriteRenderer" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[0]"] = new[] { new[] { "=ChocolateSticks_0/^/ChocolateSticks_0", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[1]"] = new[] { new[] { "=ChocolateSticks_1/^/ChocolateSticks_1", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[2]"] = new[] { new[] { "=ChocolateSticks_2/^/ChocolateSticks_2", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[3]"] = new[] { new[] { "=ChocolateSticks_3/^/ChocolateSticks_3", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.kitsuneMaskPicker"] = new[] { new[] { "", "ProductDetails" } },
        ["RamenStreetKitchenManager.japaneseFanPicker"] = new[] { new[] { "", "ProductDetails" } },
        // the kombucha tea (679, ingredient 118 on a gyoza plate) under each of its dispensers (child 2 of which a tap hides), shown
        // once it unlocks, the manager two levels up
        ["City16:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "BeverageDispenser", "ProductDetails.ID=679", "ProductDetails.price=4", "ProductDetails.XP=1", "IngredientDetails.ID=118", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/#2" }, new[] { "^", "SpriteRenderer", "inactive" },
        },
        ["City16:BeverageManager.colaDispencer[1]"] = new[] { new[] { "", "BeverageDispenser.ID=1" } },
        ["City16:BeverageManager.colaDispencer[2]"] = new[] { new[] { "", "BeverageDispenser.ID=2" } },
        ["City16:BeverageManager.colaDispencer[3]"] = new[] { new[] { "", "BeverageDispenser.ID=3" } },
        // the kitchen holds a dragged dish 7 % of the screen above the finger (StartGameplay's offsetY, 0.7 units here) and drops
        // it where the dish is, so a bowl, a tray, a customer or the dustbin a dish is dropped on reaches that far above its cell; a
        // tray stands nearer the camera (2 deep), so that it takes what is dropped on it where a customer seated in the cell above
        // reaches down
        ["City16:CustomerHandler.Customers"] = new[] { new[] { "", "BoxCollider:1,1.6,1" } },
        ["City16:RamenStreetKitchenManager.dustbin"] = new[] { new[] { "", "BoxCollider:1,1.6,1" } },
        // Taco street (City17): a plate ("Plates_" in its name) holds its dish ("Item"); a chips plate ("ChipsPlate", ids
        // 6 on) its nachos ("NachoItem", hidden until the chips maker fills it with chips, 131), the station that the kitchen
        // resets once they are served on its parent; the chips maker and the rice cooker by their upgrade level, each a
        // station of its own (their appliances 1 and 6), the rice waiting in its pot; the plate stack two children (the
        // level-1 tutorial taps it, so the scene shows it from the start); the plain tortillas; the guacamole (125), cheese
        // (126), salsa (127) and refried beans (130) picked up beside their bowls a tap reaches; a hard shell maker its cooker
        // with its fryer, and the cooker's stages each a taco (child 0), the cooked taco (132) and the burnt one carried by
        // their own collider; the game timer the cookers count on sits on the kitchen, the flan tray under it
        ["TacoKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "Item", "ProductManager", "SpriteRenderer", "ProductManager.item=." },
        },
        ["TacoKitchenManager.slab[0]"] = new[] { new[] { "=Plates_1" } },
        ["TacoKitchenManager.slab[1]"] = new[] { new[] { "=Plates_2" } },
        ["TacoKitchenManager.slab[2]"] = new[] { new[] { "=Plates_3" } },
        ["TacoKitchenManager.slab[3]"] = new[] { new[] { "=Plates_4" } },
        ["TacoKitchenManager.chips_Appatizer_Plates"] = new[]
        {
            new[] { "", "SpriteRenderer" }, new[] { "^", "PotatoWedgesManager" },
            new[] { "NachoItem", "ProductManager", "SpriteRenderer", "ProductManager.item=.", "BoxCollider:1,1,1", "ProductMover", "inactive" },
            new[] { "NachoItem/Nacho", "IngredientDetails.ID=131", "SpriteRenderer", "inactive" },
        },
        ["TacoKitchenManager.chips_Appatizer_Plates[0]"] = new[] { new[] { "=ChipsPlate_1", "PlateDetails.ID=6" } },
        ["TacoKitchenManager.chips_Appatizer_Plates[1]"] = new[] { new[] { "=ChipsPlate_2", "PlateDetails.ID=7" } },
        ["TacoKitchenManager.chips_Appatizer_Plates[2]"] = new[] { new[] { "=ChipsPlate_3", "PlateDetails.ID=8" } },
        ["TacoKitchenManager.chips_Appatizer_Plates[3]"] = new[] { new[] { "=ChipsPlate_4", "PlateDetails.ID=9" } },
        ["TacoKitchenManager.appliance_ChipsMaker"] = new[] { new[] { "=TortillaChipsMaker", "BoxCollider:1,1,1", "ProductMover", "PotatoWedgesManager.applianceIndex=1" } },
        ["TacoKitchenManager.appliance_MexicanaRiceMaker"] = new[]
        {
            new[] { "=MexicanRiceMaker", "BoxCollider:1,1,1", "ProductMover", "PotatoWedgesManager.applianceIndex=6" }, new[] { "MexicanRice", "SpriteRenderer", "inactive" },
            new[] { "MexicanRice/MexicanRice_Picker", "IngredientDetails.ID=128", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "", "PotatoWedgesManager.appetizer=MexicanRice" },
        },
        ["TacoKitchenManager.ingredient_Plate_Chunk"] = new[]
        {
            new[] { "=PlateChunk", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" }, new[] { "#0", "SpriteRenderer" }, new[] { "#1", "SpriteRenderer" },
        },
        ["TacoKitchenManager.ingredient_PlainTortilla_Chunk"] = new[] { new[] { "=PlainTortilla", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["TacoKitchenManager.ingredient_Guacamole_Picker"] = new[]
        {
            new[] { "", "IngredientDetails.ID=125", "SpriteRenderer" }, new[] { "^/Guacamole", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["TacoKitchenManager.ingredient_Cheese_Chunk"] = new[] { new[] { "#0", "IngredientDetails.ID=126", "SpriteRenderer" } },
        ["TacoKitchenManager.ingredient_Cheese_Chunk[0]"] = new[] { new[] { "^/Cheese", "BoxCollider:1,1,1", "ProductMover" } },
        ["TacoKitchenManager.ingredient_Salsa_Picker"] = new[]
        {
            new[] { "", "IngredientDetails.ID=127", "SpriteRenderer" }, new[] { "^/Salsa", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["TacoKitchenManager.ingredient_Refriedbeans_Picker"] = new[]
        {
            new[] { "", "IngredientDetails.ID=130", "SpriteRenderer" }, new[] { "^/RefriedBeans", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["TacoKitchenManager.appliance_HardShellTacoMaker"] = new[] { new[] { "", "TacoCooking", "BoxCollider:1,1,1", "ProductMover" }, new[] { "Taco_Fryer", "SpriteRenderer" } },
        ["TacoKitchenManager.appliance_HardShellTacoMaker[0]"] = new[] { new[] { "=HardShellTacoMaker1" } },
        ["TacoKitchenManager.appliance_HardShellTacoMaker[1]"] = new[] { new[] { "=HardShellTacoMaker2" } },
        ["TacoKitchenManager.appliance_HardShellTacoMaker[2]"] = new[] { new[] { "=HardShellTacoMaker3" } },
        ["TacoKitchenManager.appliance_HardShellTacoMaker[3]"] = new[] { new[] { "=HardShellTacoMaker4" } },
        ["TacoCooking.hardShellTakoFryerFront"] = new[] { new[] { "", "SpriteRenderer" } },
        ["TacoCooking.rawObjectRef"] = new[] { new[] { "#0", "SpriteRenderer" } },
        ["TacoCooking.cookingObjectRef"] = new[] { new[] { "#0", "SpriteRenderer" } },
        ["TacoCooking.cookedObjectRef"] = new[]
        {
            new[] { "=Taco_Cooked", "IngredientDetails.ID=132", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "SpriteRenderer" },
        },
        ["TacoCooking.burnedObjectRef"] = new[] { new[] { "=Taco_Burned", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "SpriteRenderer" } },
        ["TacoKitchenManager"] = new[] { new[] { "", "GamePlayTimer" }, new[] { "Flan Parent/SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" } },
        // Pasta street (City1). The pasta and the red sauce a tap starts, by name at each upgrade level; a counter
        // plate ("Plate" in its name) holds the dish as its first child "Item" (its ProductManager's item); a pan's first child is the sauce it cooks
        // (child "RedSauce" or "WhiteSauce" shown), carried to a plate by its own collider; the coffee glass
        // ("Main Beverage") stands under its dispenser beside the froth (the dispenser's child 2). The order items carry
        // their product ids, the pasta dishes the ingredient ids they are made of (PastaID: pasta 0 with red sauce 1, cheese
        // 2, olive 3; white pasta 4 with white sauce 5, basil 6).
        // the in-level tutorial greys out the pause button while a step shows (OnBoarding.HideInGameOnBoarding)
        ["InGameState.pauseBtn"] = new[] { new[] { "", "Button" } },
        ["KitchenManager"] = PerLevel("Ingredient0_", "IngredientDetails", "BoxCollider:1,1,1", "ProductMover")
            .Concat(PerLevel("Ingredient1_Raw", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Ingredient4_", "IngredientDetails.ID=4", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Ingredient5_Raw", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(new[] { new[] { "Appetizer_Raw", "BoxCollider:1,1,1", "ProductMover" }, new[] { "GarlicBread", "PotatoWedgesManager", "PotatoWedgesManager.applianceIndex=3" } }).ToArray(),
        // the cheese and the olives a tap copies onto a plate, by name at each upgrade level; the garlic bread ready on its
        // tray (the oven, appliance 3, is its tray's parent)
        ["KitchenManager.sandwichCheese"] = new[] { new[] { "", "IngredientDetails.ID=2", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["KitchenManager.sandwichLettuce"] = new[] { new[] { "", "IngredientDetails.ID=3", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["City1:PotatoWedgesManager.appetizer"] = new[]
        {
            new[] { "=Appetizer", "ProductDetails.ID=7", "ProductDetails.price=4", "ProductDetails.XP=1", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^", "SpriteRenderer" },
        },
        ["KitchenManager.slab"] = new[] { new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "Item", "SpriteRenderer", "ProductManager.item=." } },
        ["KitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } },
        ["KitchenManager.slab[1]"] = new[] { new[] { "=Plate2", "PlateDetails.ID=1" } },
        ["KitchenManager.slab[2]"] = new[] { new[] { "=Plate3", "PlateDetails.ID=2" } },
        ["KitchenManager.slab[3]"] = new[] { new[] { "=Plate4", "PlateDetails.ID=3" } },
        ["KitchenManager.slab[4]"] = new[] { new[] { "=Plate5", "PlateDetails.ID=4" } },
        ["KitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails" }, new[] { "#0/=Item", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "#0/RedSauce", "SpriteRenderer" }, new[] { "#0/WhiteSauce", "SpriteRenderer" },
        },
        ["KitchenManager.fryingPan[0]"] = redSaucePan, ["KitchenManager.fryingPan[1]"] = redSaucePan,
        ["KitchenManager.fryingPan[2]"] = redSaucePan, ["KitchenManager.fryingPan[3]"] = redSaucePan,
        ["KitchenManager.fryingPan[4]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=5", "FryingPanDetails.ingredientIndex=5" }, new[] { "#0/=Item", "IngredientDetails.ID=5" } },
        ["City1:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "BeverageDispenser", "ProductDetails.ID=4", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^/#2" },
        },
        ["City1:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        ["City1:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=0", "ProductDetails.ingredientsContains=0,1" } },
        ["City1:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails.ID=1", "ProductDetails.ingredientsContains=0,1,2" } },
        ["City1:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails.ID=2", "ProductDetails.ingredientsContains=0,1,3" } },
        ["City1:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails.ID=3", "ProductDetails.ingredientsContains=0,1,2,3" } },
        ["City1:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails.ID=4" } },
        ["City1:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails.ID=5", "ProductDetails.ingredientsContains=4,5" } },
        ["City1:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails.ID=6", "ProductDetails.ingredientsContains=4,5,6" } },
        ["City1:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails.ID=7" } },
        ["City1:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails.ID=8" } },
        ["City1:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails.ID=9" } },
        ["City1:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails.ID=10" } },
        ["City1:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails.ID=11" } },
        // Pizza street (City2). The three bases (ingredients 7 round, 8 square, 9 triangle) a tap puts on a plate and
        // the toppings (10 cheese, 11 olive, 12 pepperoni, 13 jalapeno) a drag takes from their prefabs, by name at each
        // upgrade level; a counter plate holds its pizza as its first child "Item" (its ProductManager's item), with a child
        // per base shape (0 round, 1 square, 2 triangle) and the toppings under each; an oven ("Slot" in its name) bakes the
        // pizza on its own "Item", shown while it bakes, whose collider takes the baked pizza to a customer; the lemon iced
        // tea glass ("Main Beverage") stands under its dispenser beside its child 2. The order items carry their product ids
        // in slot order from 12: the pizzas 12 to 22 and 26 to 38 are a base with cheese and a set of toppings, in the order
        // of PizzaKitchenManager.Start's delivery numbers (12 round with cheese, 13 with olive too: the tutorials' first two);
        // 23 is the iced tea, 24 the chicken wings, 25 the chocolate truffle. The wings fryer ("Appetizer_Raw", the station
        // on its appliance 1) is the tutorial's third step.
        ["PizzaKitchenManager"] = PerLevel("Ingredient_PizzaBaseRound_", "IngredientDetails.ID=7", "BoxCollider:1,1,1", "ProductMover")
            .Concat(PerLevel("Ingredient_PizzaBaseSqaure_", "IngredientDetails.ID=8", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Ingredient_PizzaBaseTriangle_", "IngredientDetails.ID=9", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("PizzaCheese_", "BoxCollider:1,1,1", "ProductMover")).Concat(PerLevel("Olive_", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Pepperoni_", "BoxCollider:1,1,1", "ProductMover")).Concat(PerLevel("Jalapeno_", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(new[] { new[] { "Appetizer_Raw", "BoxCollider:1,1,1", "ProductMover" }, new[] { "ChickenWings", "PotatoWedgesManager", "PotatoWedgesManager.applianceIndex=1" } }).ToArray(),
        ["PizzaKitchenManager.slab"] = new[] { new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" } }.Concat(pizzaItem).ToArray(),
        ["PizzaKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } },
        ["PizzaKitchenManager.slab[1]"] = new[] { new[] { "=Plate2", "PlateDetails.ID=1" } },
        ["PizzaKitchenManager.slab[2]"] = new[] { new[] { "=Plate3", "PlateDetails.ID=2" } },
        ["PizzaKitchenManager.slab[3]"] = new[] { new[] { "=Plate4", "PlateDetails.ID=3" } },
        ["PizzaKitchenManager.pizzaOven"] = new[] { new[] { "", "PizzaOven", "BoxCollider:1,1,1" } }.Concat(pizzaItem)
            .Concat(new[] { new[] { "#0", "BoxCollider:1,1,1", "ProductMover", "inactive" }, new[] { "", "PizzaOven.item=Item", "PizzaOven.itemRenderer=Item", "PizzaOven.slotCollider=." } }).ToArray(),
        ["PizzaKitchenManager.pizzaOven[0]"] = new[] { new[] { "=Slot1" } },
        ["PizzaKitchenManager.pizzaOven[1]"] = new[] { new[] { "=Slot2" } },
        ["PizzaOven.light"] = new[] { new[] { "", "SpriteRenderer" } },
        ["PizzaKitchenManager.pizzaCheese"] = new[] { new[] { "", "IngredientDetails.ID=10", "SpriteRenderer" } },
        ["PizzaKitchenManager.pizzaOlive"] = new[] { new[] { "", "IngredientDetails.ID=11", "SpriteRenderer" } },
        ["PizzaKitchenManager.pizzaPepperoni"] = new[] { new[] { "", "IngredientDetails.ID=12", "SpriteRenderer" } },
        ["PizzaKitchenManager.pizzaJalapeno"] = new[] { new[] { "", "IngredientDetails.ID=13", "SpriteRenderer" } },
        ["PizzaKitchenManager.pizzaCheese[0]"] = new[] { new[] { "=PizzaCheese_0" } }, ["PizzaKitchenManager.pizzaCheese[1]"] = new[] { new[] { "=PizzaCheese_1" } }, ["PizzaKitchenManager.pizzaCheese[2]"] = new[] { new[] { "=PizzaCheese_2" } }, ["PizzaKitchenManager.pizzaCheese[3]"] = new[] { new[] { "=PizzaCheese_3" } },
        ["PizzaKitchenManager.pizzaOlive[0]"] = new[] { new[] { "=Olive_0" } }, ["PizzaKitchenManager.pizzaOlive[1]"] = new[] { new[] { "=Olive_1" } }, ["PizzaKitchenManager.pizzaOlive[2]"] = new[] { new[] { "=Olive_2" } }, ["PizzaKitchenManager.pizzaOlive[3]"] = new[] { new[] { "=Olive_3" } },
        ["PizzaKitchenManager.pizzaPepperoni[0]"] = new[] { new[] { "=Pepperoni_0" } }, ["PizzaKitchenManager.pizzaPepperoni[1]"] = new[] { new[] { "=Pepperoni_1" } }, ["PizzaKitchenManager.pizzaPepperoni[2]"] = new[] { new[] { "=Pepperoni_2" } }, ["PizzaKitchenManager.pizzaPepperoni[3]"] = new[] { new[] { "=Pepperoni_3" } },
        ["PizzaKitchenManager.pizzaJalapeno[0]"] = new[] { new[] { "=Jalapeno_0" } }, ["PizzaKitchenManager.pizzaJalapeno[1]"] = new[] { new[] { "=Jalapeno_1" } }, ["PizzaKitchenManager.pizzaJalapeno[2]"] = new[] { new[] { "=Jalapeno_2" } }, ["PizzaKitchenManager.pizzaJalapeno[3]"] = new[] { new[] { "=Jalapeno_3" } },
        ["City2:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "BeverageDispenser", "ProductDetails.ID=23", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^/#2" },
        },
        ["City2:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        ["City2:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=12", "ProductDetails.ingredientsContains=7,10" } },
        ["City2:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails.ID=13", "ProductDetails.ingredientsContains=7,10,11" } },
        ["City2:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails.ID=14", "ProductDetails.ingredientsContains=7,10,12" } },
        ["City2:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails.ID=15", "ProductDetails.ingredientsContains=7,10,11,12" } },
        ["City2:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails.ID=16", "ProductDetails.ingredientsContains=7,10,13" } },
        ["City2:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails.ID=17", "ProductDetails.ingredientsContains=7,10,11,13" } },
        ["City2:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails.ID=18", "ProductDetails.ingredientsContains=7,10,12,13" } },
        ["City2:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails.ID=19", "ProductDetails.ingredientsContains=7,10,11,12,13" } },
        ["City2:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails.ID=20", "ProductDetails.ingredientsContains=8,10" } },
        ["City2:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails.ID=21", "ProductDetails.ingredientsContains=8,10,11" } },
        ["City2:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails.ID=22", "ProductDetails.ingredientsContains=8,10,12" } },
        ["City2:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails.ID=23" } },
        ["City2:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails.ID=24" } },
        ["City2:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails.ID=25" } },
        ["City2:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails.ID=26", "ProductDetails.ingredientsContains=8,10,11,12" } },
        ["City2:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails.ID=27", "ProductDetails.ingredientsContains=8,10,13" } },
        ["City2:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails.ID=28", "ProductDetails.ingredientsContains=8,10,11,13" } },
        ["City2:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails.ID=29", "ProductDetails.ingredientsContains=8,10,12,13" } },
        ["City2:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails.ID=30", "ProductDetails.ingredientsContains=8,10,11,12,13" } },
        ["City2:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails.ID=31", "ProductDetails.ingredientsContains=9,10" } },
        ["City2:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails.ID=32", "ProductDetails.ingredientsContains=9,10,11" } },
        ["City2:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails.ID=33", "ProductDetails.ingredientsContains=9,10,12" } },
        ["City2:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails.ID=34", "ProductDetails.ingredientsContains=9,10,11,12" } },
        ["City2:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails.ID=35", "ProductDetails.ingredientsContains=9,10,13" } },
        ["City2:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails.ID=36", "ProductDetails.ingredientsContains=9,10,11,13" } },
        ["City2:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails.ID=37", "ProductDetails.ingredientsContains=9,10,12,13" } },
        ["City2:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails.ID=38", "ProductDetails.ingredientsContains=9,10,11,12,13" } },
        // Alpine street (City13). Order items (Orders, below) carry their product id and recipe; a slab ("Plate_0" to
        // "Plate_3") takes a plate from the stack ("PlateChunk_" and the plates' upgrade level) and holds the dish being built
        // on its Item; a rösti pan cooks the grated potato ("Rosti Raw_0") to "RostiCooked", which melted cheese makes
        // "RostiReady"; a switch ("Switch_1" to "Switch_3") starts a unit of the sausage maker, whose raw sausage ("SausageRaw_1"
        // to "SausageRaw_3", the kitchen's sausageRaw) a tap puts on a sausage pan to cook to "SausageCooked"; the pretzel bun,
        // ketchup, mustard and sauerkraut are taken from their chunks (AlpineChunks, below); the schorle (591) is picked from
        // its chunk.
        ["AlpineKitchenManager.slab"] = slab,
        ["City13:ProductManager.item"] = plateItem,
        ["AlpineKitchenManager.slab[0]"] = new[] { new[] { "=Plate_0" }, new[] { "^/^", "AlpineKitchenManager.platesOrignalScale=1" } }
            .Concat(PerLevel("^/PlateChunk_", "ProductMover", "BoxCollider:1,1,1")).ToArray(),
        ["AlpineKitchenManager.slab[1]"] = new[] { new[] { "=Plate_1" } },
        ["AlpineKitchenManager.slab[2]"] = new[] { new[] { "=Plate_2" } },
        ["AlpineKitchenManager.slab[3]"] = new[] { new[] { "=Plate_3" } },
        ["AlpineKitchenManager.rostiPan"] = AlpinePan(5, 6, 96),
        ["AlpineKitchenManager.fryingPan"] = AlpinePan(0, 0, 90),
        ["AlpineKitchenManager"] = new[]
        {
            new[] { "Sausage maker", "SausageMaker" }, new[] { "Sausage maker/Switch_1", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Sausage maker/Switch_2", "ProductMover", "BoxCollider:1,1,1" }, new[] { "Sausage maker/Switch_3", "ProductMover", "BoxCollider:1,1,1" },
        },
        ["SausageMaker.sausageUnit/SausageMakerUnit.sausage"] = new[] { new[] { "", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1", "inactive" } },
        ["SausageMaker.sausageUnit[0]/SausageMakerUnit.sausage"] = new[] { new[] { "^/=SausageUnit1" }, new[] { "=SausageRaw_1" } },
        ["SausageMaker.sausageUnit[1]/SausageMakerUnit.sausage"] = new[] { new[] { "^/=SausageUnit2" }, new[] { "=SausageRaw_2" } },
        ["SausageMaker.sausageUnit[2]/SausageMakerUnit.sausage"] = new[]
        {
            new[] { "^/=SausageUnit3" }, new[] { "=SausageRaw_3" },
            new[] { "^/^/^", "AlpineKitchenManager.sausageRaw=Sausage maker/SausageUnit1/SausageRaw_1,Sausage maker/SausageUnit2/SausageRaw_2,Sausage maker/SausageUnit3/SausageRaw_3" },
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
        // the black-forest cake's tray by the name the kitchen compares
        ["City13:SpecialItem2.selectedPeace"] = trayParent,
        // Tapas street (City14). Slabs as on Alpine street, a plate's Item with the ingredients it shows (ids 99 to 105,
        // by the names the kitchen finds); on the counter, by upgrade level, the raw calamari and patatas bravas (the kitchen
        // names what a pan cooks after the raw piece's sprite, "Calamari_", less "_") and the plate stack; the calamari pans'
        // pieces carry the calamari's id, the patatas bravas pans' (appliance and ingredient 1) theirs; the olive and the lemon
        // slice are taken from their chunks; a fresca dispenser carries its sprite above its glass; the croquette plates hold
        // the croquette (with its béchamel) and the plate's overlay.
        ["TapasKitchenManager"] = PerLevel("Ingredient_Calamari_Raw_", "SpriteRenderer.sprite=Calamari_", "BoxCollider:1,1,1", "ProductMover")
            .Concat(PerLevel("Ingredient_PatatasBravas_Raw_", "SpriteRenderer.sprite=PatatasBravas_", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("PlateChunk_", "BoxCollider:1,1,1", "ProductMover")).ToArray(),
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
        ["TapasKitchenManager.slab[0]"] = new[] { new[] { "=Plate_0" }, new[] { "^/^", "TapasKitchenManager.platesOrignalScale=1" } },
        ["TapasKitchenManager.slab[1]"] = new[] { new[] { "=Plate_1" } },
        ["TapasKitchenManager.slab[2]"] = new[] { new[] { "=Plate_2" } },
        ["TapasKitchenManager.slab[3]"] = new[] { new[] { "=Plate_3" } },
        ["TapasKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails.cookedSuffix=" },
            new[] { "#0", "SpriteRenderer", "IngredientDetails", "ProductMover", "BoxCollider:1,1,1", "inactive" },
        },
        ["TapasKitchenManager.fryingPan[0]"] = new[] { new[] { "#0", "IngredientDetails.ID=99" } },
        ["TapasKitchenManager.fryingPan[1]"] = new[] { new[] { "#0", "IngredientDetails.ID=99" } },
        ["TapasKitchenManager.fryingPan[2]"] = new[] { new[] { "#0", "IngredientDetails.ID=99" } },
        ["TapasKitchenManager.fryingPan[3]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1", "FryingPanDetails.ingredientIndex=1" }, new[] { "#0", "IngredientDetails.ID=100" } },
        ["TapasKitchenManager.fryingPan[4]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1", "FryingPanDetails.ingredientIndex=1" }, new[] { "#0", "IngredientDetails.ID=100" } },
        ["TapasKitchenManager.fryingPan[5]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1", "FryingPanDetails.ingredientIndex=1" }, new[] { "#0", "IngredientDetails.ID=100" } },
        ["TapasKitchenManager.marinatedOlive"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=101", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["TapasKitchenManager.lemonSlice"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=102", "ProductMover", "BoxCollider:1,1,1", "active" } },
        // the tres leches cake's tray by the name the kitchen compares
        ["City14:SpecialItem2.selectedPeace"] = trayParent,
        ["City14:BeverageManager.colaDispencer[0]"] = new[] { new[] { "^", "SpriteRenderer" } },
        ["TapasKitchenManager.appetizerPlates"] = new[]
        {
            new[] { "", "SpriteRenderer" }, new[] { "#0", "SpriteRenderer" }, new[] { "#0/#0", "SpriteRenderer" }, new[] { "#1", "SpriteRenderer" },
        },
        // Tex-Mex street (City3). The order items: a quesadilla (14), chicken steak (15) or chimichanga (16) with any of sour
        // cream (17), salad (18) and rice (19), ids 39 to 62 (placeholder recipes, README), the smoothie (63), corn (64) and the
        // churros (65, its shadow child 0).
        ["City3:CustomerHandler.item[0]"] = Dish(39, "14"), ["City3:CustomerHandler.item[1]"] = Dish(40, "14 17"), ["City3:CustomerHandler.item[2]"] = Dish(41, "14 18"), ["City3:CustomerHandler.item[3]"] = Dish(42, "14 17 18"),
        ["City3:CustomerHandler.item[4]"] = Dish(43, "14 19"), ["City3:CustomerHandler.item[5]"] = Dish(44, "14 17 19"), ["City3:CustomerHandler.item[6]"] = Dish(45, "14 18 19"), ["City3:CustomerHandler.item[7]"] = Dish(46, "14 17 18 19"),
        ["City3:CustomerHandler.item[8]"] = Dish(47, "15"), ["City3:CustomerHandler.item[9]"] = Dish(48, "15 17"), ["City3:CustomerHandler.item[10]"] = Dish(49, "15 18"), ["City3:CustomerHandler.item[11]"] = Dish(50, "15 17 18"),
        ["City3:CustomerHandler.item[12]"] = Dish(51, "15 19"), ["City3:CustomerHandler.item[13]"] = Dish(52, "15 17 19"), ["City3:CustomerHandler.item[14]"] = Dish(53, "15 18 19"), ["City3:CustomerHandler.item[15]"] = Dish(54, "15 17 18 19"),
        ["City3:CustomerHandler.item[16]"] = Dish(55, "16"), ["City3:CustomerHandler.item[17]"] = Dish(56, "16 17"), ["City3:CustomerHandler.item[18]"] = Dish(57, "16 18"), ["City3:CustomerHandler.item[19]"] = Dish(58, "16 17 18"),
        ["City3:CustomerHandler.item[20]"] = Dish(59, "16 19"), ["City3:CustomerHandler.item[21]"] = Dish(60, "16 17 19"), ["City3:CustomerHandler.item[22]"] = Dish(61, "16 18 19"), ["City3:CustomerHandler.item[23]"] = Dish(62, "16 17 18 19"),
        ["City3:CustomerHandler.item[24]"] = Dish(63), ["City3:CustomerHandler.item[25]"] = Dish(64),
        ["City3:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails.ID=65" }, new[] { "#0", "SpriteRenderer" } },
        // A plate ("Plate1".."Plate4") holds its dish as child 0 "Item", whose children are the dish's parts by ingredient id.
        ["LorraraKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=True", "PlateDetails.isUnlocked=True", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=." },
            new[] { "Item/Q", "SpriteRenderer", "IngredientDetails.ID=14", "inactive" }, new[] { "Item/Cs", "SpriteRenderer", "IngredientDetails.ID=15", "inactive" },
            new[] { "Item/Cc", "SpriteRenderer", "IngredientDetails.ID=16", "inactive" }, new[] { "Item/Sc", "SpriteRenderer", "IngredientDetails.ID=17", "inactive" },
            new[] { "Item/S", "SpriteRenderer", "IngredientDetails.ID=18", "inactive" }, new[] { "Item/R", "SpriteRenderer", "IngredientDetails.ID=19", "inactive" },
        },
        ["LorraraKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } }, ["LorraraKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["LorraraKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } }, ["LorraraKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        // A pan cooks its dish on child 0, with the appliance that times it and the ingredient it cooks (its id on the item);
        // the cooked item is named as the raw dish's sprite ("Quesadilla"), burnt with "_Burnt".
        ["LorraraKitchenManager.fryingPan[0]"] = Pan(1, 0, 14), ["LorraraKitchenManager.fryingPan[1]"] = Pan(1, 0, 14),
        ["LorraraKitchenManager.fryingPan[2]"] = Pan(1, 0, 14), ["LorraraKitchenManager.fryingPan[3]"] = Pan(1, 0, 14),
        ["LorraraKitchenManager.fryingPan[4]"] = Pan(5, 1, 15), ["LorraraKitchenManager.fryingPan[5]"] = Pan(5, 1, 15),
        ["LorraraKitchenManager.fryingPan[6]"] = Pan(5, 1, 15), ["LorraraKitchenManager.fryingPan[7]"] = Pan(5, 1, 15),
        ["LorraraKitchenManager.fryingPan[8]"] = Pan(6, 2, 16), ["LorraraKitchenManager.fryingPan[9]"] = Pan(6, 2, 16),
        ["LorraraKitchenManager.fryingPan[10]"] = Pan(6, 2, 16), ["LorraraKitchenManager.fryingPan[11]"] = Pan(6, 2, 16),
        // the toppings a tap on the counter copies, by upgrade level, named as the counter's (the dustbin compares the names)
        ["LorraraKitchenManager.sourCream"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=17" } },
        ["LorraraKitchenManager.salad"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=18" } },
        ["LorraraKitchenManager.rice"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=19" } },
        // the dustbin is in view from the start
        ["City3:LorraraKitchenManager.dustbin"] = new[] { new[] { "", "active" } },
        // on the counter: the raw dishes (their sprite names the cooked dish), the plate stack, the toppings and the churros tray;
        // the raw quesadilla, the plate stack and the toppings at each upgrade level
        ["LorraraKitchenManager"] = new[]
        {
            new[] { "", "LorraraKitchenManager.platesOrignalScale=1", "LorraraKitchenManager.deliveryItemOrignalScale=1,1,1,1" },
            new[] { "Ingredient_ChickenSteak_Raw_0", "SpriteRenderer.sprite=ChickenSteak", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Ingredient_Chimichanga_Raw_0", "SpriteRenderer.sprite=Chimichanga", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
        }.Concat(PerLevel("Ingredient_Quesadilla_Raw_", "SpriteRenderer.sprite=Quesadilla", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(new[] { "PlateChunk_", "SourCream_", "Salad_", "Rice_" }.SelectMany(name => PerLevel(name, "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover"))).ToArray(),
        // Bakers street (City4). The order items: a square (20) or round (21) cake base coated with butter cream (22) and any of
        // glaze (23), strawberry (24), pineapple (25), cherry (26) and kiwi (27), ids 66 to 129 (placeholder recipes, README), the
        // hot chocolate (130), waffles (131) and the donut (132, its shadow child 0).
        ["City4:CustomerHandler.item[0]"] = Dish(66, "20 22"), ["City4:CustomerHandler.item[1]"] = Dish(67, "20 22 23"), ["City4:CustomerHandler.item[2]"] = Dish(68, "20 22 24"), ["City4:CustomerHandler.item[3]"] = Dish(69, "20 22 23 24"),
        ["City4:CustomerHandler.item[4]"] = Dish(70, "20 22 25"), ["City4:CustomerHandler.item[5]"] = Dish(71, "20 22 23 25"), ["City4:CustomerHandler.item[6]"] = Dish(72, "20 22 24 25"), ["City4:CustomerHandler.item[7]"] = Dish(73, "20 22 23 24 25"),
        ["City4:CustomerHandler.item[8]"] = Dish(74, "20 22 26"), ["City4:CustomerHandler.item[9]"] = Dish(75, "20 22 23 26"), ["City4:CustomerHandler.item[10]"] = Dish(76, "20 22 24 26"), ["City4:CustomerHandler.item[11]"] = Dish(77, "20 22 23 24 26"),
        ["City4:CustomerHandler.item[12]"] = Dish(78, "20 22 25 26"), ["City4:CustomerHandler.item[13]"] = Dish(79, "20 22 23 25 26"), ["City4:CustomerHandler.item[14]"] = Dish(80, "20 22 24 25 26"), ["City4:CustomerHandler.item[15]"] = Dish(81, "20 22 23 24 25 26"),
        ["City4:CustomerHandler.item[16]"] = Dish(82, "20 22 27"), ["City4:CustomerHandler.item[17]"] = Dish(83, "20 22 23 27"), ["City4:CustomerHandler.item[18]"] = Dish(84, "20 22 24 27"), ["City4:CustomerHandler.item[19]"] = Dish(85, "20 22 23 24 27"),
        ["City4:CustomerHandler.item[20]"] = Dish(86, "20 22 25 27"), ["City4:CustomerHandler.item[21]"] = Dish(87, "20 22 23 25 27"), ["City4:CustomerHandler.item[22]"] = Dish(88, "20 22 24 25 27"), ["City4:CustomerHandler.item[23]"] = Dish(89, "20 22 23 24 25 27"),
        ["City4:CustomerHandler.item[24]"] = Dish(90, "20 22 26 27"), ["City4:CustomerHandler.item[25]"] = Dish(91, "20 22 23 26 27"), ["City4:CustomerHandler.item[26]"] = Dish(92, "20 22 24 26 27"), ["City4:CustomerHandler.item[27]"] = Dish(93, "20 22 23 24 26 27"),
        ["City4:CustomerHandler.item[28]"] = Dish(94, "20 22 25 26 27"), ["City4:CustomerHandler.item[29]"] = Dish(95, "20 22 23 25 26 27"), ["City4:CustomerHandler.item[30]"] = Dish(96, "20 22 24 25 26 27"), ["City4:CustomerHandler.item[31]"] = Dish(97, "20 22 23 24 25 26 27"),
        ["City4:CustomerHandler.item[32]"] = Dish(98, "21 22"), ["City4:CustomerHandler.item[33]"] = Dish(99, "21 22 23"), ["City4:CustomerHandler.item[34]"] = Dish(100, "21 22 24"), ["City4:CustomerHandler.item[35]"] = Dish(101, "21 22 23 24"),
        ["City4:CustomerHandler.item[36]"] = Dish(102, "21 22 25"), ["City4:CustomerHandler.item[37]"] = Dish(103, "21 22 23 25"), ["City4:CustomerHandler.item[38]"] = Dish(104, "21 22 24 25"), ["City4:CustomerHandler.item[39]"] = Dish(105, "21 22 23 24 25"),
        ["City4:CustomerHandler.item[40]"] = Dish(106, "21 22 26"), ["City4:CustomerHandler.item[41]"] = Dish(107, "21 22 23 26"), ["City4:CustomerHandler.item[42]"] = Dish(108, "21 22 24 26"), ["City4:CustomerHandler.item[43]"] = Dish(109, "21 22 23 24 26"),
        ["City4:CustomerHandler.item[44]"] = Dish(110, "21 22 25 26"), ["City4:CustomerHandler.item[45]"] = Dish(111, "21 22 23 25 26"), ["City4:CustomerHandler.item[46]"] = Dish(112, "21 22 24 25 26"), ["City4:CustomerHandler.item[47]"] = Dish(113, "21 22 23 24 25 26"),
        ["City4:CustomerHandler.item[48]"] = Dish(114, "21 22 27"), ["City4:CustomerHandler.item[49]"] = Dish(115, "21 22 23 27"), ["City4:CustomerHandler.item[50]"] = Dish(116, "21 22 24 27"), ["City4:CustomerHandler.item[51]"] = Dish(117, "21 22 23 24 27"),
        ["City4:CustomerHandler.item[52]"] = Dish(118, "21 22 25 27"), ["City4:CustomerHandler.item[53]"] = Dish(119, "21 22 23 25 27"), ["City4:CustomerHandler.item[54]"] = Dish(120, "21 22 24 25 27"), ["City4:CustomerHandler.item[55]"] = Dish(121, "21 22 23 24 25 27"),
        ["City4:CustomerHandler.item[56]"] = Dish(122, "21 22 26 27"), ["City4:CustomerHandler.item[57]"] = Dish(123, "21 22 23 26 27"), ["City4:CustomerHandler.item[58]"] = Dish(124, "21 22 24 26 27"), ["City4:CustomerHandler.item[59]"] = Dish(125, "21 22 23 24 26 27"),
        ["City4:CustomerHandler.item[60]"] = Dish(126, "21 22 25 26 27"), ["City4:CustomerHandler.item[61]"] = Dish(127, "21 22 23 25 26 27"), ["City4:CustomerHandler.item[62]"] = Dish(128, "21 22 24 25 26 27"), ["City4:CustomerHandler.item[63]"] = Dish(129, "21 22 23 24 25 26 27"),
        ["City4:CustomerHandler.item[64]"] = Dish(130), ["City4:CustomerHandler.item[65]"] = Dish(131),
        ["City4:CustomerHandler.item[66]"] = new[] { new[] { "", "ProductDetails.ID=132" }, new[] { "#0", "SpriteRenderer" } },
        // A plate ("Plate1".."Plate6", its id the kind of cake it takes) holds its cake as child 0 "Item".
        ["BakeryKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=True", "PlateDetails.isUnlocked=True", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=." },
        }.Concat(Cakes("Item/")).ToArray(),
        ["BakeryKitchenManager.slab[0]"] = new[] { new[] { "=Plate1", "PlateDetails.ID=0" } }, ["BakeryKitchenManager.slab[1]"] = new[] { new[] { "=Plate2", "PlateDetails.ID=1" } },
        ["BakeryKitchenManager.slab[2]"] = new[] { new[] { "=Plate3", "PlateDetails.ID=2" } }, ["BakeryKitchenManager.slab[3]"] = new[] { new[] { "=Plate4", "PlateDetails.ID=3" } },
        ["BakeryKitchenManager.slab[4]"] = new[] { new[] { "=Plate5", "PlateDetails.ID=4" } }, ["BakeryKitchenManager.slab[5]"] = new[] { new[] { "=Plate6", "PlateDetails.ID=5" } },
        // An oven ("Slot1".."Slot4") bakes on child 0 "Item", which the player takes out once baked; its doors and lock by name;
        // its collider off until the code opens it by the ovens' upgrade level.
        ["BakeryKitchenManager.pizzaOven"] = new[] { new[] { "Item", "SpriteRenderer", "ProductManager.item=.", "BoxCollider:1,1,1", "ProductMover", "inactive" } }
            .Concat(Cakes("Item/")).Concat(new[]
            {
                new[] { "Locked" }, new[] { "CloseDoor" }, new[] { "OpenDoor" },
                new[] { "", "BoxCollider:1,1,1", "BoxCollider.enabled=False", "PizzaOven.isEmpty=True", "PizzaOven.item=Item", "PizzaOven.itemRenderer=Item", "PizzaOven.slotCollider=.", "PizzaOven.closedDoor=CloseDoor", "PizzaOven.openedDoor=OpenDoor", "PizzaOven.locked=Locked" },
            }).ToArray(),
        ["BakeryKitchenManager.pizzaOven[0]"] = new[] { new[] { "=Slot1" } }, ["BakeryKitchenManager.pizzaOven[1]"] = new[] { new[] { "=Slot2" } },
        ["BakeryKitchenManager.pizzaOven[2]"] = new[] { new[] { "=Slot3" } }, ["BakeryKitchenManager.pizzaOven[3]"] = new[] { new[] { "=Slot4" } },
        // the counter by upgrade level (the code shows the level's one): the cake bases a tap puts on a plate, the butter cream a
        // tap copies to drag on a cake; the glaze and fruit (shown at every level, as the code shows none; the level's name
        // answers) likewise; the raw waffles a tap starts on the waffle maker; the waffle plates show their lock (child 0) and
        // hold the waffles (child 1)
        ["BakeryKitchenManager.squareCakeBase"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=20", "BoxCollider:1,1,1", "ProductMover" } },
        ["BakeryKitchenManager.squareCakeBase[0]"] = new[] { new[] { "=Ingredient_CakeBaseSquare_0" } }, ["BakeryKitchenManager.squareCakeBase[1]"] = new[] { new[] { "=Ingredient_CakeBaseSquare_1" } },
        ["BakeryKitchenManager.squareCakeBase[2]"] = new[] { new[] { "=Ingredient_CakeBaseSquare_2" } }, ["BakeryKitchenManager.squareCakeBase[3]"] = new[] { new[] { "=Ingredient_CakeBaseSquare_3" } },
        ["BakeryKitchenManager.roundCakeBase"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=21", "BoxCollider:1,1,1", "ProductMover" } },
        ["BakeryKitchenManager.roundCakeBase[0]"] = new[] { new[] { "=Ingredient_CakeBaseRound_0" } }, ["BakeryKitchenManager.roundCakeBase[1]"] = new[] { new[] { "=Ingredient_CakeBaseRound_1" } },
        ["BakeryKitchenManager.roundCakeBase[2]"] = new[] { new[] { "=Ingredient_CakeBaseRound_2" } }, ["BakeryKitchenManager.roundCakeBase[3]"] = new[] { new[] { "=Ingredient_CakeBaseRound_3" } },
        ["BakeryKitchenManager.butterCream"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=22", "BoxCollider:1,1,1", "ProductMover" } },
        ["BakeryKitchenManager.butterCream[0]"] = new[] { new[] { "=ButterCream_0" } }, ["BakeryKitchenManager.butterCream[1]"] = new[] { new[] { "=ButterCream_1" } },
        ["BakeryKitchenManager.butterCream[2]"] = new[] { new[] { "=ButterCream_2" } }, ["BakeryKitchenManager.butterCream[3]"] = new[] { new[] { "=ButterCream_3" } },
        ["BakeryKitchenManager.glaze"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=23", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["BakeryKitchenManager.strawberry"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=24", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["BakeryKitchenManager.pineapple"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=25", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["BakeryKitchenManager.appetizerRaw"] = new[] { new[] { "=Appetizer_Raw", "BoxCollider:1,1,1", "ProductMover" } },
        ["BakeryKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        // the hot chocolate under its dispenser (child 2 of which a tap hides), the manager two levels up
        ["City4:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "BeverageDispenser", "ProductDetails.ID=130", "ProductDetails.price=10", "ProductDetails.XP=1", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/#2" }, new[] { "^", "active" },
        },
        ["City4:BakeryKitchenManager.dustbin"] = new[] { new[] { "", "active" } },
        ["BakeryKitchenManager"] = new[]
        {
            new[] { "", "BakeryKitchenManager.platesOrignalScale=1", "BakeryKitchenManager.deliveryItemOrignalScale=1,1,1,1" },
            new[] { "Donut Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Waffle Maker", "PotatoWedgesManager", "PotatoWedgesManager.applianceIndex=3" },
            // the collider the kitchen switches off while the donuts' refill popup is open
            new[] { "Platform", "BoxCollider:1,1,1" },
        },
        // Sandwich street (City5). The order items: bread (28) with the sets of cheese (29), avocado (30), tomato (31), lettuce (32),
        // ham (33) and onion (34) that hold cheese, tomato or ham (what the grill takes), ids 133 to 185 (placeholder recipes,
        // README), the cola (186), soup (187) and the cookies (188).
        ["City5:CustomerHandler.item[0]"] = Dish(133, "28 29"), ["City5:CustomerHandler.item[1]"] = Dish(134, "28 29 30"), ["City5:CustomerHandler.item[2]"] = Dish(135, "28 31"), ["City5:CustomerHandler.item[3]"] = Dish(136, "28 29 31"),
        ["City5:CustomerHandler.item[4]"] = Dish(137, "28 30 31"), ["City5:CustomerHandler.item[5]"] = Dish(138, "28 29 30 31"), ["City5:CustomerHandler.item[6]"] = Dish(139, "28 29 32"), ["City5:CustomerHandler.item[7]"] = Dish(140, "28 29 30 32"),
        ["City5:CustomerHandler.item[8]"] = Dish(141, "28 31 32"), ["City5:CustomerHandler.item[9]"] = Dish(142, "28 29 31 32"), ["City5:CustomerHandler.item[10]"] = Dish(143, "28 30 31 32"), ["City5:CustomerHandler.item[11]"] = Dish(144, "28 29 30 31 32"),
        ["City5:CustomerHandler.item[12]"] = Dish(145, "28 33"), ["City5:CustomerHandler.item[13]"] = Dish(146, "28 29 33"), ["City5:CustomerHandler.item[14]"] = Dish(147, "28 30 33"), ["City5:CustomerHandler.item[15]"] = Dish(148, "28 29 30 33"),
        ["City5:CustomerHandler.item[16]"] = Dish(149, "28 31 33"), ["City5:CustomerHandler.item[17]"] = Dish(150, "28 29 31 33"), ["City5:CustomerHandler.item[18]"] = Dish(151, "28 30 31 33"), ["City5:CustomerHandler.item[19]"] = Dish(152, "28 29 30 31 33"),
        ["City5:CustomerHandler.item[20]"] = Dish(153, "28 32 33"), ["City5:CustomerHandler.item[21]"] = Dish(154, "28 29 32 33"), ["City5:CustomerHandler.item[22]"] = Dish(155, "28 30 32 33"), ["City5:CustomerHandler.item[23]"] = Dish(156, "28 29 30 32 33"),
        ["City5:CustomerHandler.item[24]"] = Dish(157, "28 31 32 33"), ["City5:CustomerHandler.item[25]"] = Dish(158, "28 29 31 32 33"), ["City5:CustomerHandler.item[26]"] = Dish(159, "28 30 31 32 33"), ["City5:CustomerHandler.item[27]"] = Dish(160, "28 29 30 31 32 33"),
        ["City5:CustomerHandler.item[28]"] = Dish(161, "28 29 34"), ["City5:CustomerHandler.item[29]"] = Dish(162, "28 29 30 34"), ["City5:CustomerHandler.item[30]"] = Dish(163, "28 31 34"), ["City5:CustomerHandler.item[31]"] = Dish(164, "28 29 31 34"),
        ["City5:CustomerHandler.item[32]"] = Dish(165, "28 30 31 34"), ["City5:CustomerHandler.item[33]"] = Dish(166, "28 29 30 31 34"), ["City5:CustomerHandler.item[34]"] = Dish(167, "28 29 32 34"), ["City5:CustomerHandler.item[35]"] = Dish(168, "28 29 30 32 34"),
        ["City5:CustomerHandler.item[36]"] = Dish(169, "28 31 32 34"), ["City5:CustomerHandler.item[37]"] = Dish(170, "28 29 31 32 34"), ["City5:CustomerHandler.item[38]"] = Dish(171, "28 30 31 32 34"), ["City5:CustomerHandler.item[39]"] = Dish(172, "28 29 30 31 32 34"),
        ["City5:CustomerHandler.item[40]"] = Dish(173, "28 33 34"), ["City5:CustomerHandler.item[41]"] = Dish(174, "28 29 33 34"), ["City5:CustomerHandler.item[42]"] = Dish(175, "28 30 33 34"), ["City5:CustomerHandler.item[43]"] = Dish(176, "28 29 30 33 34"),
        ["City5:CustomerHandler.item[44]"] = Dish(177, "28 31 33 34"), ["City5:CustomerHandler.item[45]"] = Dish(178, "28 29 31 33 34"), ["City5:CustomerHandler.item[46]"] = Dish(179, "28 30 31 33 34"), ["City5:CustomerHandler.item[47]"] = Dish(180, "28 29 30 31 33 34"),
        ["City5:CustomerHandler.item[48]"] = Dish(181, "28 32 33 34"), ["City5:CustomerHandler.item[49]"] = Dish(182, "28 29 32 33 34"), ["City5:CustomerHandler.item[50]"] = Dish(183, "28 30 32 33 34"), ["City5:CustomerHandler.item[51]"] = Dish(184, "28 29 30 32 33 34"),
        ["City5:CustomerHandler.item[52]"] = Dish(185, "28 31 32 33 34"),
        ["City5:CustomerHandler.item[53]"] = Dish(186), ["City5:CustomerHandler.item[54]"] = Dish(187), ["City5:CustomerHandler.item[55]"] = Dish(188),
        // A plate ("Plate1".."Plate4") holds its sandwich as child 0 "Item", whose first eight children are its parts by ingredient
        // id (the bottom bread -1); a grill ("Pan_01", "Pan_02", timed as appliance 1, the grill) grills it on its "Item", placed after
        // the grill so that the grilled sandwich has a cell of its own.
        ["SandwichKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=True", "PlateDetails.isUnlocked=True", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=." },
        }.Concat(Sandwich("Item/")).ToArray(),
        ["SandwichKitchenManager.slab[0]"] = new[] { new[] { "=Plate1", "PlateDetails.ID=0" } }, ["SandwichKitchenManager.slab[1]"] = new[] { new[] { "=Plate2", "PlateDetails.ID=1" } },
        ["SandwichKitchenManager.slab[2]"] = new[] { new[] { "=Plate3", "PlateDetails.ID=2" } }, ["SandwichKitchenManager.slab[3]"] = new[] { new[] { "=Plate4", "PlateDetails.ID=3" } },
        ["SandwichKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider:1,1,1", "FryingPanDetails.applianceIndex=1" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=.", "BoxCollider:1,1,1", "ProductMover", "inactive" },
        }.Concat(Sandwich("Item/")).ToArray(),
        ["SandwichKitchenManager.fryingPan[0]"] = new[] { new[] { "=Pan_01" } }, ["SandwichKitchenManager.fryingPan[1]"] = new[] { new[] { "=Pan_02" } },
        // the fillings on the counter by upgrade level, which a tap copies to drag on a sandwich
        ["SandwichKitchenManager.cheese"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=29", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.cheese[0]"] = new[] { new[] { "=Ingredient_Cheese_0", "active" } }, ["SandwichKitchenManager.cheese[1]"] = new[] { new[] { "=Ingredient_Cheese_1" } },
        ["SandwichKitchenManager.cheese[2]"] = new[] { new[] { "=Ingredient_Cheese_2" } }, ["SandwichKitchenManager.cheese[3]"] = new[] { new[] { "=Ingredient_Cheese_3" } },
        ["SandwichKitchenManager.avocado"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=30", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.avocado[0]"] = new[] { new[] { "=Ingredient_Avocado_0", "active" } }, ["SandwichKitchenManager.avocado[1]"] = new[] { new[] { "=Ingredient_Avocado_1" } },
        ["SandwichKitchenManager.avocado[2]"] = new[] { new[] { "=Ingredient_Avocado_2" } }, ["SandwichKitchenManager.avocado[3]"] = new[] { new[] { "=Ingredient_Avocado_3" } },
        ["SandwichKitchenManager.tomato"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=31", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.tomato[0]"] = new[] { new[] { "=Ingredient_Tomato_0", "active" } }, ["SandwichKitchenManager.tomato[1]"] = new[] { new[] { "=Ingredient_Tomato_1" } },
        ["SandwichKitchenManager.tomato[2]"] = new[] { new[] { "=Ingredient_Tomato_2" } }, ["SandwichKitchenManager.tomato[3]"] = new[] { new[] { "=Ingredient_Tomato_3" } },
        ["SandwichKitchenManager.lettuce"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=32", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.lettuce[0]"] = new[] { new[] { "=Ingredient_Lettuce_0", "active" } }, ["SandwichKitchenManager.lettuce[1]"] = new[] { new[] { "=Ingredient_Lettuce_1" } },
        ["SandwichKitchenManager.lettuce[2]"] = new[] { new[] { "=Ingredient_Lettuce_2" } }, ["SandwichKitchenManager.lettuce[3]"] = new[] { new[] { "=Ingredient_Lettuce_3" } },
        ["SandwichKitchenManager.ham"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=33", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.ham[0]"] = new[] { new[] { "=Ingredient_Ham_0", "active" } }, ["SandwichKitchenManager.ham[1]"] = new[] { new[] { "=Ingredient_Ham_1" } },
        ["SandwichKitchenManager.ham[2]"] = new[] { new[] { "=Ingredient_Ham_2" } }, ["SandwichKitchenManager.ham[3]"] = new[] { new[] { "=Ingredient_Ham_3" } },
        ["SandwichKitchenManager.onion"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=34", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.onion[0]"] = new[] { new[] { "=Ingredient_Onion_0", "active" } }, ["SandwichKitchenManager.onion[1]"] = new[] { new[] { "=Ingredient_Onion_1" } },
        ["SandwichKitchenManager.onion[2]"] = new[] { new[] { "=Ingredient_Onion_2" } }, ["SandwichKitchenManager.onion[3]"] = new[] { new[] { "=Ingredient_Onion_3" } },
        // the grilled sandwich is carried on a plate; the soup plates show their lock (child 0) and hold the soup (child 1)
        ["SandwichKitchenManager.basePlateObj"] = new[] { new[] { "", "SpriteRenderer" } },
        ["SandwichKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        // the cola under its dispenser (child 2 of which a tap hides), the manager two levels up
        ["City5:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "BeverageDispenser", "ProductDetails.ID=186", "ProductDetails.price=10", "ProductDetails.XP=1", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/#2" }, new[] { "^", "active" },
        },
        ["City5:SandwichKitchenManager.dustbin"] = new[] { new[] { "", "active" } },
        ["SandwichKitchenManager"] = new[]
        {
            new[] { "", "SandwichKitchenManager.platesOrignalScale=1", "SandwichKitchenManager.platesOrignalScale1=1", "SandwichKitchenManager.deliveryItemOrignalScale=1,1,1,1" },
            new[] { "Ingredient_Bread_0", "SpriteRenderer", "IngredientDetails.ID=28", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
        },
        // Upgrades and refills: a row's info panel ends with its affordable marker and its "new" marker (found as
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
        // on Icecream street the special item's row holds its refill button, shown once the cake pops run out
        ["City10:UpgradeMenuState.productUpgradeDetails[0]/ProductUpgradeDetails.upgradeDetailsForProduct[3]/UpgradeDetailsForProduct.itemTransform"] =
            new[] { new[] { "Refill Button", "inactive" } },
        ["UpgradeDetailsForProduct.unlockLevelText"] = new[] { new[] { "#0" } },
        ["AvailabilityIndicators.indicators"] = new[] { new[] { "#0", "Text" } },
        // Pasta street's refill button on the special item's tray, which the kitchen shows once the cheesecakes run out and
        // whose tap opens the refill popup, by the name the tap compares
        ["KitchenManager.refillSpecialItem2"] = new[] { new[] { "=CheeseCakeRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        // the other streets' refill buttons on their trays, each by the name its kitchen's tap compares
        ["PizzaKitchenManager.refillSpecialItem2"] = new[] { new[] { "=TruffleRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["LorraraKitchenManager.refillSpecialItem"] = new[] { new[] { "=ChurrosRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["BakeryKitchenManager.refillSpecialItem2"] = new[] { new[] { "=RefillDonutButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["SandwichKitchenManager.refillSpecialItem"] = new[] { new[] { "=RefillCookiesButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["AsianKitchenManager.refillSpecialItem"] = new[] { new[] { "=RefillPuddingButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["BBQKitchenManager.refillSpecialItem"] = new[] { new[] { "=RefillKeyLimePieButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["BreakfastKitchenManager.refillSpecialItem"] = new[] { new[] { "=DanishPastryRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["WaffleKitchenManager.refillSpecialItem"] = new[] { new[] { "=CupCakeRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["BubbleTeaKitchenManager.refillSpecialItem"] = new[] { new[] { "=FortuneCookiesRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["AlpineKitchenManager.refillSpecialItem"] = new[] { new[] { "=BlackForestRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["TapasKitchenManager.refillSpecialItem"] = new[] { new[] { "=TresLechesCakeRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["SpaceStreetKitchenManager.refillSpecialItem"] = new[] { new[] { "=TessaractChurrosRefillButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.refillSpecialItem"] = new[] { new[] { "=RefillMochiButton", "BoxCollider:1,1,1", "ProductMover" } },
        ["TacoKitchenManager.refillSpecialItem"] = new[] { new[] { "=RefillFlanButton", "BoxCollider:1,1,1", "ProductMover" } },
        // Taco street's flan tray stands under a parent of its own (Flan Parent), beside the caramel that its fill finds by name
        // under that parent and shows (reached from a placeholder of the tray's)
        ["City17:SpecialItem2.selectedPeace"] = new[] { new[] { "^/^/^/FlanCaramel", "SpriteRenderer", "inactive" } },
        // a pasta auto-cooker's pan stands straight under the cooker (the kitchen finds the cooker as its sauce's grandparent),
        // its sauce carried to a plate by its own collider
        ["City1:AutoCookerPan.redSaucePan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider", "lifted" }, new[] { "#0", "SpriteRenderer", "BoxCollider", "IngredientDetails", "ProductMover" }, new[] { "#0/RedSauce", "SpriteRenderer" },
        },
        ["City1:AutoCookerPan.whiteSaucePan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider", "lifted" }, new[] { "#0", "SpriteRenderer", "BoxCollider", "IngredientDetails", "ProductMover" }, new[] { "#0/WhiteSauce", "SpriteRenderer" },
        },
        ["City1:AutoCookerPan.redSaucePanTarget"] = new[] { new[] { "", "cell" } },
        ["City1:AutoCookerPan.whiteSaucePanTarget"] = new[] { new[] { "", "cell" } },
        // ProductMover's KitchenManager is Pasta street's kitchen, which no other city holds: there the scene leaves it
        // unassigned, so the placeholder made for it stays out of play (its Awake, plates and dustbin with it)
        ["ProductMover.KitchenManager"] = new[] { new[] { "", "inactive" } },
        // Oriental street (City6). On the kitchen: its plates' scale, the raw tofu (its sprite's name is what the pan's
        // item is called while cooking, "Tofu_Cooking", and cooked, "Tofu") and the plate stack at each upgrade level. A slab
        // ("Plate1".."Plate4") holds its dish "Item", whose toppings T, F, S, B, Sg and N stand for the
        // ingredients 35 to 40. A pan cooks its first child, the item a tap picks up (tofu pans on appliance 3, fish on 4,
        // steak on 6, each keeping its ingredient's name when cooked). The toppings at each level are on the counter. The
        // green tea glass stands under its dispenser, whose third child hides while it is carried; the pudding tray.
        ["AsianKitchenManager"] = new[] { new[] { "", "AsianKitchenManager.platesOrignalScale=1" }, new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1" } }
            .Concat(PerLevel("Ingredient_Tofu_Raw_", "SpriteRenderer.sprite=Tofu_", "ProductMover", "BoxCollider:1,1,1"))
            .Concat(PerLevel("PlateChunk_", "ProductMover", "BoxCollider:1,1,1")).ToArray(),
        ["AsianKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "PlateDetails", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=." },
            new[] { "Item/T", "SpriteRenderer", "IngredientDetails.ID=35", "inactive" }, new[] { "Item/F", "SpriteRenderer", "IngredientDetails.ID=36", "inactive" },
            new[] { "Item/S", "SpriteRenderer", "IngredientDetails.ID=37", "inactive" }, new[] { "Item/B", "SpriteRenderer", "IngredientDetails.ID=38", "inactive" },
            new[] { "Item/Sg", "SpriteRenderer", "IngredientDetails.ID=39", "inactive" }, new[] { "Item/N", "SpriteRenderer", "IngredientDetails.ID=40", "inactive" },
        },
        ["AsianKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } },
        ["AsianKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["AsianKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["AsianKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        ["AsianKitchenManager.fryingPan[0]"] = Pan(3, 0, 35), ["AsianKitchenManager.fryingPan[1]"] = Pan(3, 0, 35),
        ["AsianKitchenManager.fryingPan[2]"] = Pan(3, 0, 35), ["AsianKitchenManager.fryingPan[3]"] = Pan(3, 0, 35),
        ["AsianKitchenManager.fryingPan[4]"] = Pan(4, 1, 36), ["AsianKitchenManager.fryingPan[5]"] = Pan(4, 1, 36),
        ["AsianKitchenManager.fryingPan[6]"] = Pan(4, 1, 36), ["AsianKitchenManager.fryingPan[7]"] = Pan(4, 1, 36),
        ["AsianKitchenManager.fryingPan[8]"] = Pan(6, 2, 37), ["AsianKitchenManager.fryingPan[9]"] = Pan(6, 2, 37),
        ["AsianKitchenManager.fryingPan[10]"] = Pan(6, 2, 37), ["AsianKitchenManager.fryingPan[11]"] = Pan(6, 2, 37),
        ["AsianKitchenManager.bokChoy"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=38", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["AsianKitchenManager.soyGravy"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=39", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["AsianKitchenManager.noodles"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=40", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["City6:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=213", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
        ["AsianKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        // BBQ street (City7). On the kitchen: its plates' scale, the raw pork chops at each upgrade level and the plate
        // stack. A main plate ("plate1".."plate4", types 0-3) holds its dish "Item" with the pork chops (41, drawn in two
        // layers), grilled corn (44), grilled zucchini (46) and bread (48); a side tray ("Tray1", "Tray2", types 4 and 5)
        // holds mashed potato (42), hush puppies (43), bread and baked beans (49). A grill cooks its first child, the pork
        // chop a tap picks up. The sides at each level are on the counter. The root beer glass (ingredient 45) stands under
        // its dispenser; the key lime pie tray. The mac'n'cheese oven and the corn dog fryer start the appetizer station on the
        // kitchen (timed as the oven, appliance 5), the grandparent of their plates: a plate of type 6 ("MacNCheesePlate")
        // holds the mac'n'cheese (47) and its root beer (child 0), one of type 9 ("CornDogPlate") the corn dog (50) and its
        // zucchini, each hidden until cooked.
        ["BBQKitchenManager"] = new[]
            {
                new[] { "", "BBQKitchenManager.platesOrignalScale=1", "PotatoWedgesManager.applianceIndex=5" },
                new[] { "PorkChopsPlatesChunk", "ProductMover", "BoxCollider:1,1,1" },
                new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1" },
                new[] { "Mac n cheese oven", "ProductMover", "BoxCollider:1,1,1" }, new[] { "Corn Dog Fryer", "ProductMover", "BoxCollider:1,1,1" },
            }
            .Concat(PerLevel("PorkChopsRaw_", "ProductMover", "BoxCollider:1,1,1")).ToArray(),
        ["BBQKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=." },
            new[] { "Item/PorkChops", "SpriteRenderer", "IngredientDetails.ID=41", "inactive" }, new[] { "Item/PorkChops/#0", "SpriteRenderer" },
            new[] { "Item/GrilledCorn", "SpriteRenderer", "IngredientDetails.ID=44", "inactive" },
            new[] { "Item/GrilledZucchini", "SpriteRenderer", "IngredientDetails.ID=46", "inactive" },
            new[] { "Item/Bread", "SpriteRenderer", "IngredientDetails.ID=48", "inactive" },
        },
        ["BBQKitchenManager.slab[0]"] = new[] { new[] { "=plate1", "PlateDetails.ID=0" } },
        ["BBQKitchenManager.slab[1]"] = new[] { new[] { "=plate2", "PlateDetails.ID=1" } },
        ["BBQKitchenManager.slab[2]"] = new[] { new[] { "=plate3", "PlateDetails.ID=2" } },
        ["BBQKitchenManager.slab[3]"] = new[] { new[] { "=plate4", "PlateDetails.ID=3" } },
        ["BBQKitchenManager.tray"] = new[]
        {
            new[] { "", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Item", "SpriteRenderer", "ProductManager.item=." },
            new[] { "Item/MashedPotato", "SpriteRenderer", "IngredientDetails.ID=42", "inactive" },
            new[] { "Item/HushPuppies", "SpriteRenderer", "IngredientDetails.ID=43", "inactive" },
            new[] { "Item/Bread", "SpriteRenderer", "IngredientDetails.ID=48", "inactive" },
            new[] { "Item/BakedBeans", "SpriteRenderer", "IngredientDetails.ID=49", "inactive" },
        },
        ["BBQKitchenManager.tray[0]"] = new[] { new[] { "=Tray1", "PlateDetails.ID=4" } },
        ["BBQKitchenManager.tray[1]"] = new[] { new[] { "=Tray2", "PlateDetails.ID=5" } },
        ["BBQKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails" },
            new[] { "#0", "SpriteRenderer", "IngredientDetails.ID=41", "ProductMover", "BoxCollider:1,1,1", "inactive" },
        },
        ["BBQKitchenManager.mashedPotato"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=42", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["BBQKitchenManager.hushPuppies"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=43", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["BBQKitchenManager.grilledCorn"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=44", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["BBQKitchenManager.macCheesePlate"] = BBQCookedPlate("MacNCheesePlate", 6),
        ["BBQKitchenManager.cornDogPlate"] = BBQCookedPlate("CornDogPlate", 9),
        ["City7:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=220", "ProductDetails.price=4", "IngredientDetails.ID=45", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
        // Breakfast street (City8). What the kitchen's taps compare by name, on the counter, each of every upgrade level:
        // the raw egg, bacon and sausage (their sprites name the pan's food), the fried tomatoes, the toast and the plate
        // stack; the Danish pastry tray.
        ["BreakfastKitchenManager"] = PerLevel("Ingredient_Egg_Raw_", "SpriteRenderer.sprite=Egg", "BoxCollider:1,1,1", "ProductMover")
            .Concat(PerLevel("Ingredient_Bacon_Raw_", "SpriteRenderer.sprite=Bacon", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Ingredient_Sausage_Raw_", "SpriteRenderer.sprite=Sausage", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Tomatoes_", "SpriteRenderer.sprite=Tomatoes", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("Toast_", "SpriteRenderer.sprite=Toast", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(PerLevel("PlateChunk_", "SpriteRenderer.sprite=PlateChunk", "BoxCollider:1,1,1", "ProductMover"))
            .Concat(new[] { new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" } }).ToArray(),
        // a pan holds its food as child 0, taken from it to a plate; it cooks for its appliance's time (egg pans 1, bacon
        // pans 5, sausage pans 7)
        ["BreakfastKitchenManager.fryingPan"] = new[] { new[] { "", "FryingPanDetails" }, new[] { "Item", "SpriteRenderer", "IngredientDetails", "BoxCollider:1,1,1", "ProductMover", "inactive" } },
        ["BreakfastKitchenManager.fryingPan[0]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" } }, ["BreakfastKitchenManager.fryingPan[1]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" } },
        ["BreakfastKitchenManager.fryingPan[2]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" } }, ["BreakfastKitchenManager.fryingPan[3]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=1" } },
        ["BreakfastKitchenManager.fryingPan[4]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=5" } }, ["BreakfastKitchenManager.fryingPan[5]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=5" } },
        ["BreakfastKitchenManager.fryingPan[6]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=5" } }, ["BreakfastKitchenManager.fryingPan[7]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=5" } },
        ["BreakfastKitchenManager.fryingPan[8]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=7" } }, ["BreakfastKitchenManager.fryingPan[9]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=7" } },
        ["BreakfastKitchenManager.fryingPan[10]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=7" } }, ["BreakfastKitchenManager.fryingPan[11]"] = new[] { new[] { "", "FryingPanDetails.applianceIndex=7" } },
        // the pancake: the raw batter of each upgrade level (the kitchen shows the one of its level) starts the stew pot,
        // which makes it into the pancake (249) on its plate
        ["BreakfastKitchenManager.appetizerRaw"] = new[] { new[] { "=Appetizer_Raw", "BoxCollider:1,1,1", "ProductMover" } },
        ["BreakfastKitchenManager.stewPot"] = new[] { new[] { "", "PotatoWedgesManager" } },
        ["City8:PotatoWedgesManager.appetizer"] = new[]
        {
            new[] { "=Appetizer", "ProductDetails.ID=249", "ProductDetails.price=4", "ProductDetails.XP=1", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^", "SpriteRenderer" },
        },
        // the orange juice (248) on its dispenser, which the level start pours
        ["City8:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=248", "ProductDetails.price=4", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
        // the fried tomatoes, toast and beans of each upgrade level that a tap takes (as a copy), by the name the dustbin
        // compares, with the ingredient ID a plate adds
        ["BreakfastKitchenManager.tomatoesFry"] = new[] { new[] { "", "IngredientDetails.ID=52", "SpriteRenderer" } },
        ["BreakfastKitchenManager.toast"] = new[] { new[] { "", "IngredientDetails.ID=53", "SpriteRenderer" } },
        ["BreakfastKitchenManager.bakedBeans"] = new[] { new[] { "", "IngredientDetails.ID=56", "SpriteRenderer" } },
        ["BreakfastKitchenManager.tomatoesFry[0]"] = new[] { new[] { "=Tomatoes_0" } }, ["BreakfastKitchenManager.tomatoesFry[1]"] = new[] { new[] { "=Tomatoes_1" } },
        ["BreakfastKitchenManager.tomatoesFry[2]"] = new[] { new[] { "=Tomatoes_2" } }, ["BreakfastKitchenManager.tomatoesFry[3]"] = new[] { new[] { "=Tomatoes_3" } },
        ["BreakfastKitchenManager.toast[0]"] = new[] { new[] { "=Toast_0" } }, ["BreakfastKitchenManager.toast[1]"] = new[] { new[] { "=Toast_1" } },
        ["BreakfastKitchenManager.toast[2]"] = new[] { new[] { "=Toast_2" } }, ["BreakfastKitchenManager.toast[3]"] = new[] { new[] { "=Toast_3" } },
        ["BreakfastKitchenManager.bakedBeans[0]"] = new[] { new[] { "=Beans_0" } }, ["BreakfastKitchenManager.bakedBeans[1]"] = new[] { new[] { "=Beans_1" } },
        ["BreakfastKitchenManager.bakedBeans[2]"] = new[] { new[] { "=Beans_2" } }, ["BreakfastKitchenManager.bakedBeans[3]"] = new[] { new[] { "=Beans_3" } },
        // a plate (a name with "Plate") holds its dish as child "Item", and the dish its ingredients by name (E egg,
        // Ft fried tomatoes, Tt toast, B bacon, Ss sausage, Bn beans) with their IDs
        ["BreakfastKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer.sprite=Plate", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "ProductManager.item=.", "SpriteRenderer" },
            new[] { "Item/E", "IngredientDetails.ID=51", "SpriteRenderer", "inactive" }, new[] { "Item/Ft", "IngredientDetails.ID=52", "SpriteRenderer", "inactive" },
            new[] { "Item/Tt", "IngredientDetails.ID=53", "SpriteRenderer", "inactive" }, new[] { "Item/B", "IngredientDetails.ID=54", "SpriteRenderer", "inactive" },
            new[] { "Item/Ss", "IngredientDetails.ID=55", "SpriteRenderer", "inactive" }, new[] { "Item/Bn", "IngredientDetails.ID=56", "SpriteRenderer", "inactive" },
        },
        ["BreakfastKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" }, new[] { "^/^", "BreakfastKitchenManager.platesOrignalScale=1" } },
        ["BreakfastKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["BreakfastKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["BreakfastKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        // an appetizer plate's overlay and dish
        ["BreakfastKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        // the order items by product ID: a dish by its ingredients in ascending order (placeholders: egg 245, bacon 246,
        // sausage 247 alone, then each with fried tomatoes, toast, beans and their pairs and all three), the orange juice
        // 248, the pancake 249, the Danish pastry 271
        ["City8:CustomerHandler.item"] = new[] { new[] { "", "SpriteRenderer" } },
        ["City8:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=245", "ProductDetails.ingredientsContains=51" } },
        ["City8:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails.ID=246", "ProductDetails.ingredientsContains=54" } },
        ["City8:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails.ID=247", "ProductDetails.ingredientsContains=55" } },
        ["City8:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails.ID=248" } },
        ["City8:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails.ID=249" } },
        ["City8:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails.ID=250", "ProductDetails.ingredientsContains=51,52" } },
        ["City8:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails.ID=251", "ProductDetails.ingredientsContains=51,53" } },
        ["City8:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails.ID=252", "ProductDetails.ingredientsContains=51,56" } },
        ["City8:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails.ID=253", "ProductDetails.ingredientsContains=51,52,53" } },
        ["City8:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails.ID=254", "ProductDetails.ingredientsContains=51,52,56" } },
        ["City8:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails.ID=255", "ProductDetails.ingredientsContains=51,53,56" } },
        ["City8:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails.ID=256", "ProductDetails.ingredientsContains=51,52,53,56" } },
        ["City8:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails.ID=257", "ProductDetails.ingredientsContains=52,54" } },
        ["City8:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails.ID=258", "ProductDetails.ingredientsContains=53,54" } },
        ["City8:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails.ID=259", "ProductDetails.ingredientsContains=54,56" } },
        ["City8:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails.ID=260", "ProductDetails.ingredientsContains=52,53,54" } },
        ["City8:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails.ID=261", "ProductDetails.ingredientsContains=52,54,56" } },
        ["City8:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails.ID=262", "ProductDetails.ingredientsContains=53,54,56" } },
        ["City8:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails.ID=263", "ProductDetails.ingredientsContains=52,53,54,56" } },
        ["City8:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails.ID=264", "ProductDetails.ingredientsContains=52,55" } },
        ["City8:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails.ID=265", "ProductDetails.ingredientsContains=53,55" } },
        ["City8:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails.ID=266", "ProductDetails.ingredientsContains=55,56" } },
        ["City8:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails.ID=267", "ProductDetails.ingredientsContains=52,53,55" } },
        ["City8:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails.ID=268", "ProductDetails.ingredientsContains=52,55,56" } },
        ["City8:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails.ID=269", "ProductDetails.ingredientsContains=53,55,56" } },
        ["City8:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails.ID=270", "ProductDetails.ingredientsContains=52,53,55,56" } },
        ["City8:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails.ID=271" } },
        // Waffle street (City9). On the counter: the waffle maker (its waffles Waffle_0.. are what a tap carries),
        // the chocolate syrup dispenser, the fruit bowls, the vanilla milkshake and the plate stack of upgrade level 0, and the
        // cupcake tray by the name the kitchen compares.
        ["WaffleKitchenManager"] = new[]
        {
            new[] { "WaffleMaker", "WaffleMaker", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "ChocolateSyrup_0", "SpriteRenderer.sprite=ChocolateSyrup", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Banana_0", "SpriteRenderer.sprite=Banana", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "StrawBerry_0", "SpriteRenderer.sprite=StrawBerry", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Blackberry_0", "SpriteRenderer.sprite=Blackberry", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "VanilaMilkShake_0", "SpriteRenderer.sprite=VanilaMilkShake", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "PlateChunk_0", "SpriteRenderer.sprite=PlateChunk", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["WaffleKitchenManager.WaffleSlab"] = new[]
        {
            // the slab a waffle stack is built on (a name with "Slab"), its layers by name with their IDs: W waffle,
            // I ice cream and the syrups Chs chocolate, Ss strawberry, Ms maple, Bs blueberry (each with its ice cream overlay)
            new[] { "", "ProductManager.item=.", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "W", "IngredientDetails.ID=57", "SpriteRenderer", "inactive" }, new[] { "Chs", "IngredientDetails.ID=58", "SpriteRenderer", "inactive" },
            new[] { "Chs/#0", "SpriteRenderer" },
            new[] { "Ss", "IngredientDetails.ID=62", "SpriteRenderer", "inactive" }, new[] { "Ss/#0", "SpriteRenderer" },
            new[] { "Ms", "IngredientDetails.ID=63", "SpriteRenderer", "inactive" }, new[] { "Ms/#0", "SpriteRenderer" },
            new[] { "I", "IngredientDetails.ID=64", "SpriteRenderer", "inactive" },
            new[] { "Bs", "IngredientDetails.ID=65", "SpriteRenderer", "inactive" }, new[] { "Bs/#0", "SpriteRenderer" },
        },
        // the slab counts its children as layers: the placeholder its ProductMover's unset reference leaves among them
        // carries an ingredient id (none) and stays hidden
        ["City9:ProductMover.KitchenManager"] = plateItem,
        ["WaffleMaker.waffles"] = new[] { new[] { "", "IngredientDetails.ID=57", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" } },
        ["WaffleMaker.waffles[0]"] = new[] { new[] { "=Waffle_0" } }, ["WaffleMaker.waffles[1]"] = new[] { new[] { "=Waffle_1" } },
        ["WaffleMaker.waffles[2]"] = new[] { new[] { "=Waffle_2" } }, ["WaffleMaker.waffles[3]"] = new[] { new[] { "=Waffle_3" } },
        // what a tap carries away (as a copy), by the name the kitchen compares, with the ID the slab adds or the
        // customer is served
        ["WaffleKitchenManager.chocolateSyrup"] = new[] { new[] { "", "IngredientDetails.ID=58", "SpriteRenderer" } },
        ["WaffleKitchenManager.chocolateSyrup[0]"] = new[] { new[] { "=ChocolateSyrup_0" } }, ["WaffleKitchenManager.chocolateSyrup[1]"] = new[] { new[] { "=ChocolateSyrup_1" } },
        ["WaffleKitchenManager.chocolateSyrup[2]"] = new[] { new[] { "=ChocolateSyrup_2" } }, ["WaffleKitchenManager.chocolateSyrup[3]"] = new[] { new[] { "=ChocolateSyrup_3" } },
        ["WaffleKitchenManager.banana"] = new[] { new[] { "", "IngredientDetails.ID=59", "SpriteRenderer" } },
        ["WaffleKitchenManager.strawberry"] = new[] { new[] { "", "IngredientDetails.ID=60", "SpriteRenderer" } },
        ["WaffleKitchenManager.blackberry"] = new[] { new[] { "", "IngredientDetails.ID=61", "SpriteRenderer" } },
        ["WaffleKitchenManager.vanilaMilkShake"] = new[] { new[] { "", "ProductDetails.ID=369", "SpriteRenderer" } },
        ["WaffleKitchenManager.vanilaMilkShake[0]"] = new[] { new[] { "=VanilaMilkShake_0" } }, ["WaffleKitchenManager.vanilaMilkShake[1]"] = new[] { new[] { "=VanilaMilkShake_1" } },
        ["WaffleKitchenManager.vanilaMilkShake[2]"] = new[] { new[] { "=VanilaMilkShake_2" } }, ["WaffleKitchenManager.vanilaMilkShake[3]"] = new[] { new[] { "=VanilaMilkShake_3" } },
        ["WaffleKitchenManager.chocolateMilkShake"] = new[] { new[] { "", "ProductDetails.ID=370", "SpriteRenderer" } },
        // a plate holds its dish as child "Item", with the slab's layers by the same names and the fruit B banana,
        // Str strawberry and Bb blackberry
        ["WaffleKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer.sprite=Plate", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "ProductManager.item=.", "SpriteRenderer" },
            new[] { "Item/W", "IngredientDetails.ID=57", "SpriteRenderer", "inactive" }, new[] { "Item/Chs", "IngredientDetails.ID=58", "SpriteRenderer", "inactive" },
            new[] { "Item/Chs/#0", "SpriteRenderer" }, new[] { "Item/B", "IngredientDetails.ID=59", "SpriteRenderer", "inactive" },
            new[] { "Item/Str", "IngredientDetails.ID=60", "SpriteRenderer", "inactive" }, new[] { "Item/Bb", "IngredientDetails.ID=61", "SpriteRenderer", "inactive" },
            new[] { "Item/Ss", "IngredientDetails.ID=62", "SpriteRenderer", "inactive" }, new[] { "Item/Ss/#0", "SpriteRenderer" },
            new[] { "Item/Ms", "IngredientDetails.ID=63", "SpriteRenderer", "inactive" }, new[] { "Item/Ms/#0", "SpriteRenderer" },
            new[] { "Item/I", "IngredientDetails.ID=64", "SpriteRenderer", "inactive" },
            new[] { "Item/Bs", "IngredientDetails.ID=65", "SpriteRenderer", "inactive" }, new[] { "Item/Bs/#0", "SpriteRenderer" },
        },
        ["WaffleKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" }, new[] { "^/^", "WaffleKitchenManager.platesOrignalScale=1" } },
        ["WaffleKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["WaffleKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["WaffleKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        // a dome (a name with "Storage", opened from level 4, as many as its capacity) keeps a dish as child 0 and shows a
        // waffle as child 2; the domes and their tops and bases are hidden until the kitchen opens them
        ["WaffleKitchenManager.StorageItems"] = new[]
        {
            new[] { "", "StorageDetails", "BoxCollider:1,1,1", "ProductMover", "inactive" }, new[] { "#0", "ProductManager", "SpriteRenderer", "inactive" },
            new[] { "#2", "SpriteRenderer" },
        },
        ["WaffleKitchenManager.StorageItems[0]"] = new[] { new[] { "=Storage1", "StorageDetails.ID=0" } },
        ["WaffleKitchenManager.StorageItems[1]"] = new[] { new[] { "=Storage2", "StorageDetails.ID=1" } },
        ["WaffleKitchenManager.StorageItems[2]"] = new[] { new[] { "=Storage3", "StorageDetails.ID=2" } },
        ["WaffleKitchenManager.StorageItems[3]"] = new[] { new[] { "=Storage4", "StorageDetails.ID=3" } },
        ["WaffleKitchenManager.storageContainerTop"] = new[] { new[] { "", "SpriteRenderer", "inactive" } },
        ["WaffleKitchenManager.storageContainerBase"] = new[] { new[] { "", "SpriteRenderer", "inactive" } },
        // the order items by product ID: a waffle dish by its ingredients in ascending order (placeholders: the waffle,
        // the ice cream or both, each with one syrup (chocolate, strawberry, maple, blueberry), each with no fruit, one,
        // two or all three, 272 to 367), the red velvet hot chocolate 368, the vanilla 369 and chocolate 370 milkshakes,
        // the cupcake 371
        ["City9:CustomerHandler.item"] = new[] { new[] { "", "SpriteRenderer" } },
        ["City9:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=272", "ProductDetails.ingredientsContains=57,58" } }, ["City9:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails.ID=273", "ProductDetails.ingredientsContains=57,58,59" } },
        ["City9:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails.ID=274", "ProductDetails.ingredientsContains=57,58,60" } }, ["City9:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails.ID=275", "ProductDetails.ingredientsContains=57,58,61" } },
        ["City9:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails.ID=276", "ProductDetails.ingredientsContains=57,58,59,60" } }, ["City9:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails.ID=277", "ProductDetails.ingredientsContains=57,58,59,61" } },
        ["City9:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails.ID=278", "ProductDetails.ingredientsContains=57,58,60,61" } }, ["City9:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails.ID=279", "ProductDetails.ingredientsContains=57,58,59,60,61" } },
        ["City9:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails.ID=280", "ProductDetails.ingredientsContains=57,62" } }, ["City9:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails.ID=281", "ProductDetails.ingredientsContains=57,59,62" } },
        ["City9:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails.ID=282", "ProductDetails.ingredientsContains=57,60,62" } }, ["City9:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails.ID=283", "ProductDetails.ingredientsContains=57,61,62" } },
        ["City9:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails.ID=284", "ProductDetails.ingredientsContains=57,59,60,62" } }, ["City9:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails.ID=285", "ProductDetails.ingredientsContains=57,59,61,62" } },
        ["City9:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails.ID=286", "ProductDetails.ingredientsContains=57,60,61,62" } }, ["City9:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails.ID=287", "ProductDetails.ingredientsContains=57,59,60,61,62" } },
        ["City9:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails.ID=288", "ProductDetails.ingredientsContains=57,63" } }, ["City9:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails.ID=289", "ProductDetails.ingredientsContains=57,59,63" } },
        ["City9:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails.ID=290", "ProductDetails.ingredientsContains=57,60,63" } }, ["City9:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails.ID=291", "ProductDetails.ingredientsContains=57,61,63" } },
        ["City9:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails.ID=292", "ProductDetails.ingredientsContains=57,59,60,63" } }, ["City9:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails.ID=293", "ProductDetails.ingredientsContains=57,59,61,63" } },
        ["City9:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails.ID=294", "ProductDetails.ingredientsContains=57,60,61,63" } }, ["City9:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails.ID=295", "ProductDetails.ingredientsContains=57,59,60,61,63" } },
        ["City9:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails.ID=296", "ProductDetails.ingredientsContains=57,65" } }, ["City9:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails.ID=297", "ProductDetails.ingredientsContains=57,59,65" } },
        ["City9:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails.ID=298", "ProductDetails.ingredientsContains=57,60,65" } }, ["City9:CustomerHandler.item[27]"] = new[] { new[] { "", "ProductDetails.ID=299", "ProductDetails.ingredientsContains=57,61,65" } },
        ["City9:CustomerHandler.item[28]"] = new[] { new[] { "", "ProductDetails.ID=300", "ProductDetails.ingredientsContains=57,59,60,65" } }, ["City9:CustomerHandler.item[29]"] = new[] { new[] { "", "ProductDetails.ID=301", "ProductDetails.ingredientsContains=57,59,61,65" } },
        ["City9:CustomerHandler.item[30]"] = new[] { new[] { "", "ProductDetails.ID=302", "ProductDetails.ingredientsContains=57,60,61,65" } }, ["City9:CustomerHandler.item[31]"] = new[] { new[] { "", "ProductDetails.ID=303", "ProductDetails.ingredientsContains=57,59,60,61,65" } },
        ["City9:CustomerHandler.item[32]"] = new[] { new[] { "", "ProductDetails.ID=304", "ProductDetails.ingredientsContains=58,64" } }, ["City9:CustomerHandler.item[33]"] = new[] { new[] { "", "ProductDetails.ID=305", "ProductDetails.ingredientsContains=58,59,64" } },
        ["City9:CustomerHandler.item[34]"] = new[] { new[] { "", "ProductDetails.ID=306", "ProductDetails.ingredientsContains=58,60,64" } }, ["City9:CustomerHandler.item[35]"] = new[] { new[] { "", "ProductDetails.ID=307", "ProductDetails.ingredientsContains=58,61,64" } },
        ["City9:CustomerHandler.item[36]"] = new[] { new[] { "", "ProductDetails.ID=308", "ProductDetails.ingredientsContains=58,59,60,64" } }, ["City9:CustomerHandler.item[37]"] = new[] { new[] { "", "ProductDetails.ID=309", "ProductDetails.ingredientsContains=58,59,61,64" } },
        ["City9:CustomerHandler.item[38]"] = new[] { new[] { "", "ProductDetails.ID=310", "ProductDetails.ingredientsContains=58,60,61,64" } }, ["City9:CustomerHandler.item[39]"] = new[] { new[] { "", "ProductDetails.ID=311", "ProductDetails.ingredientsContains=58,59,60,61,64" } },
        ["City9:CustomerHandler.item[40]"] = new[] { new[] { "", "ProductDetails.ID=312", "ProductDetails.ingredientsContains=62,64" } }, ["City9:CustomerHandler.item[41]"] = new[] { new[] { "", "ProductDetails.ID=313", "ProductDetails.ingredientsContains=59,62,64" } },
        ["City9:CustomerHandler.item[42]"] = new[] { new[] { "", "ProductDetails.ID=314", "ProductDetails.ingredientsContains=60,62,64" } }, ["City9:CustomerHandler.item[43]"] = new[] { new[] { "", "ProductDetails.ID=315", "ProductDetails.ingredientsContains=61,62,64" } },
        ["City9:CustomerHandler.item[44]"] = new[] { new[] { "", "ProductDetails.ID=316", "ProductDetails.ingredientsContains=59,60,62,64" } }, ["City9:CustomerHandler.item[45]"] = new[] { new[] { "", "ProductDetails.ID=317", "ProductDetails.ingredientsContains=59,61,62,64" } },
        ["City9:CustomerHandler.item[46]"] = new[] { new[] { "", "ProductDetails.ID=318", "ProductDetails.ingredientsContains=60,61,62,64" } }, ["City9:CustomerHandler.item[47]"] = new[] { new[] { "", "ProductDetails.ID=319", "ProductDetails.ingredientsContains=59,60,61,62,64" } },
        ["City9:CustomerHandler.item[48]"] = new[] { new[] { "", "ProductDetails.ID=320", "ProductDetails.ingredientsContains=63,64" } }, ["City9:CustomerHandler.item[49]"] = new[] { new[] { "", "ProductDetails.ID=321", "ProductDetails.ingredientsContains=59,63,64" } },
        ["City9:CustomerHandler.item[50]"] = new[] { new[] { "", "ProductDetails.ID=322", "ProductDetails.ingredientsContains=60,63,64" } }, ["City9:CustomerHandler.item[51]"] = new[] { new[] { "", "ProductDetails.ID=323", "ProductDetails.ingredientsContains=61,63,64" } },
        ["City9:CustomerHandler.item[52]"] = new[] { new[] { "", "ProductDetails.ID=324", "ProductDetails.ingredientsContains=59,60,63,64" } }, ["City9:CustomerHandler.item[53]"] = new[] { new[] { "", "ProductDetails.ID=325", "ProductDetails.ingredientsContains=59,61,63,64" } },
        ["City9:CustomerHandler.item[54]"] = new[] { new[] { "", "ProductDetails.ID=326", "ProductDetails.ingredientsContains=60,61,63,64" } }, ["City9:CustomerHandler.item[55]"] = new[] { new[] { "", "ProductDetails.ID=327", "ProductDetails.ingredientsContains=59,60,61,63,64" } },
        ["City9:CustomerHandler.item[56]"] = new[] { new[] { "", "ProductDetails.ID=328", "ProductDetails.ingredientsContains=64,65" } }, ["City9:CustomerHandler.item[57]"] = new[] { new[] { "", "ProductDetails.ID=329", "ProductDetails.ingredientsContains=59,64,65" } },
        ["City9:CustomerHandler.item[58]"] = new[] { new[] { "", "ProductDetails.ID=330", "ProductDetails.ingredientsContains=60,64,65" } }, ["City9:CustomerHandler.item[59]"] = new[] { new[] { "", "ProductDetails.ID=331", "ProductDetails.ingredientsContains=61,64,65" } },
        ["City9:CustomerHandler.item[60]"] = new[] { new[] { "", "ProductDetails.ID=332", "ProductDetails.ingredientsContains=59,60,64,65" } }, ["City9:CustomerHandler.item[61]"] = new[] { new[] { "", "ProductDetails.ID=333", "ProductDetails.ingredientsContains=59,61,64,65" } },
        ["City9:CustomerHandler.item[62]"] = new[] { new[] { "", "ProductDetails.ID=334", "ProductDetails.ingredientsContains=60,61,64,65" } }, ["City9:CustomerHandler.item[63]"] = new[] { new[] { "", "ProductDetails.ID=335", "ProductDetails.ingredientsContains=59,60,61,64,65" } },
        ["City9:CustomerHandler.item[64]"] = new[] { new[] { "", "ProductDetails.ID=336", "ProductDetails.ingredientsContains=57,58,64" } }, ["City9:CustomerHandler.item[65]"] = new[] { new[] { "", "ProductDetails.ID=337", "ProductDetails.ingredientsContains=57,58,59,64" } },
        ["City9:CustomerHandler.item[66]"] = new[] { new[] { "", "ProductDetails.ID=338", "ProductDetails.ingredientsContains=57,58,60,64" } }, ["City9:CustomerHandler.item[67]"] = new[] { new[] { "", "ProductDetails.ID=339", "ProductDetails.ingredientsContains=57,58,61,64" } },
        ["City9:CustomerHandler.item[68]"] = new[] { new[] { "", "ProductDetails.ID=340", "ProductDetails.ingredientsContains=57,58,59,60,64" } }, ["City9:CustomerHandler.item[69]"] = new[] { new[] { "", "ProductDetails.ID=341", "ProductDetails.ingredientsContains=57,58,59,61,64" } },
        ["City9:CustomerHandler.item[70]"] = new[] { new[] { "", "ProductDetails.ID=342", "ProductDetails.ingredientsContains=57,58,60,61,64" } }, ["City9:CustomerHandler.item[71]"] = new[] { new[] { "", "ProductDetails.ID=343", "ProductDetails.ingredientsContains=57,58,59,60,61,64" } },
        ["City9:CustomerHandler.item[72]"] = new[] { new[] { "", "ProductDetails.ID=344", "ProductDetails.ingredientsContains=57,62,64" } }, ["City9:CustomerHandler.item[73]"] = new[] { new[] { "", "ProductDetails.ID=345", "ProductDetails.ingredientsContains=57,59,62,64" } },
        ["City9:CustomerHandler.item[74]"] = new[] { new[] { "", "ProductDetails.ID=346", "ProductDetails.ingredientsContains=57,60,62,64" } }, ["City9:CustomerHandler.item[75]"] = new[] { new[] { "", "ProductDetails.ID=347", "ProductDetails.ingredientsContains=57,61,62,64" } },
        ["City9:CustomerHandler.item[76]"] = new[] { new[] { "", "ProductDetails.ID=348", "ProductDetails.ingredientsContains=57,59,60,62,64" } }, ["City9:CustomerHandler.item[77]"] = new[] { new[] { "", "ProductDetails.ID=349", "ProductDetails.ingredientsContains=57,59,61,62,64" } },
        ["City9:CustomerHandler.item[78]"] = new[] { new[] { "", "ProductDetails.ID=350", "ProductDetails.ingredientsContains=57,60,61,62,64" } }, ["City9:CustomerHandler.item[79]"] = new[] { new[] { "", "ProductDetails.ID=351", "ProductDetails.ingredientsContains=57,59,60,61,62,64" } },
        ["City9:CustomerHandler.item[80]"] = new[] { new[] { "", "ProductDetails.ID=352", "ProductDetails.ingredientsContains=57,63,64" } }, ["City9:CustomerHandler.item[81]"] = new[] { new[] { "", "ProductDetails.ID=353", "ProductDetails.ingredientsContains=57,59,63,64" } },
        ["City9:CustomerHandler.item[82]"] = new[] { new[] { "", "ProductDetails.ID=354", "ProductDetails.ingredientsContains=57,60,63,64" } }, ["City9:CustomerHandler.item[83]"] = new[] { new[] { "", "ProductDetails.ID=355", "ProductDetails.ingredientsContains=57,61,63,64" } },
        ["City9:CustomerHandler.item[84]"] = new[] { new[] { "", "ProductDetails.ID=356", "ProductDetails.ingredientsContains=57,59,60,63,64" } }, ["City9:CustomerHandler.item[85]"] = new[] { new[] { "", "ProductDetails.ID=357", "ProductDetails.ingredientsContains=57,59,61,63,64" } },
        ["City9:CustomerHandler.item[86]"] = new[] { new[] { "", "ProductDetails.ID=358", "ProductDetails.ingredientsContains=57,60,61,63,64" } }, ["City9:CustomerHandler.item[87]"] = new[] { new[] { "", "ProductDetails.ID=359", "ProductDetails.ingredientsContains=57,59,60,61,63,64" } },
        ["City9:CustomerHandler.item[88]"] = new[] { new[] { "", "ProductDetails.ID=360", "ProductDetails.ingredientsContains=57,64,65" } }, ["City9:CustomerHandler.item[89]"] = new[] { new[] { "", "ProductDetails.ID=361", "ProductDetails.ingredientsContains=57,59,64,65" } },
        ["City9:CustomerHandler.item[90]"] = new[] { new[] { "", "ProductDetails.ID=362", "ProductDetails.ingredientsContains=57,60,64,65" } }, ["City9:CustomerHandler.item[91]"] = new[] { new[] { "", "ProductDetails.ID=363", "ProductDetails.ingredientsContains=57,61,64,65" } },
        ["City9:CustomerHandler.item[92]"] = new[] { new[] { "", "ProductDetails.ID=364", "ProductDetails.ingredientsContains=57,59,60,64,65" } }, ["City9:CustomerHandler.item[93]"] = new[] { new[] { "", "ProductDetails.ID=365", "ProductDetails.ingredientsContains=57,59,61,64,65" } },
        ["City9:CustomerHandler.item[94]"] = new[] { new[] { "", "ProductDetails.ID=366", "ProductDetails.ingredientsContains=57,60,61,64,65" } }, ["City9:CustomerHandler.item[95]"] = new[] { new[] { "", "ProductDetails.ID=367", "ProductDetails.ingredientsContains=57,59,60,61,64,65" } },
        ["City9:CustomerHandler.item[96]"] = new[] { new[] { "", "ProductDetails.ID=368" } }, ["City9:CustomerHandler.item[97]"] = new[] { new[] { "", "ProductDetails.ID=369" } },
        ["City9:CustomerHandler.item[98]"] = new[] { new[] { "", "ProductDetails.ID=370" } }, ["City9:CustomerHandler.item[99]"] = new[] { new[] { "", "ProductDetails.ID=371" } },
        // Bubble Tea street (City11). On the counter: the lime matcha bowl (its ID starts its blender), the blenders
        // (JuiceMaker), the boba steamer, the whipped cream, the fruit garnish, the balloons, the glass stack of upgrade level 0, the pretzel
        // oven and the fortune cookie tray by the name the kitchen compares.
        ["BubbleTeaKitchenManager"] = new[]
        {
            new[] { "Lime_Matcha_0", "IngredientDetails.ID=77", "SpriteRenderer.sprite=LimeMatcha", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "JuiceMaker", "JuiceMaker" },
            new[] { "BobaSteamer", "BobaSteamer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "WhippedCream_0", "SpriteRenderer.sprite=WhippedCream", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Fruit_Garnish_0", "SpriteRenderer.sprite=FruitGarnish", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Baloon_0", "SpriteRenderer.sprite=Baloon", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "GlassChunk_0", "SpriteRenderer.sprite=GlassChunk", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Pretzel Oven Maker", "PretzelOvenMaker", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
        },
        // a blender's juice (the name the kitchen compares, the ID a glass adds), on its blender (JuiceDetails, by the
        // blender's index) with its lid (child 0)
        ["JuiceMaker.juiceMakers/Blender.juiceMakerJuice"] = new[] { new[] { "", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "SpriteRenderer" } },
        ["JuiceMaker.juiceMakers[0]/Blender.juiceMakerJuice"] = new[] { new[] { "=Blueberry_blackberry_Juice", "IngredientDetails.ID=82" }, new[] { "^", "JuiceDetails.ID=0" } },
        ["JuiceMaker.juiceMakers[1]/Blender.juiceMakerJuice"] = new[] { new[] { "=Coconut_Vanila_Juice", "IngredientDetails.ID=79" }, new[] { "^", "JuiceDetails.ID=1" } },
        ["JuiceMaker.juiceMakers[2]/Blender.juiceMakerJuice"] = new[] { new[] { "=Strawberry_Raspberry_Juice", "IngredientDetails.ID=83" }, new[] { "^", "JuiceDetails.ID=2" } },
        ["JuiceMaker.juiceMakers[3]/Blender.juiceMakerJuice"] = new[] { new[] { "=Taro_Lavender_Juice", "IngredientDetails.ID=78" }, new[] { "^", "JuiceDetails.ID=3" } },
        ["JuiceMaker.juiceMakers[4]/Blender.juiceMakerJuice"] = new[] { new[] { "=Lime_Matcha_Juice", "IngredientDetails.ID=77" }, new[] { "^", "JuiceDetails.ID=4" } },
        ["JuiceMaker.juiceMakers[5]/Blender.juiceMakerJuice"] = new[] { new[] { "=Mango_PassionFruit_Juice", "IngredientDetails.ID=80" }, new[] { "^", "JuiceDetails.ID=5" } },
        // the steamer's bobas, named from 1, with the ID a glass adds
        ["BobaSteamer.boba"] = new[] { new[] { "", "IngredientDetails.ID=84", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" } },
        ["BobaSteamer.boba[0]"] = new[] { new[] { "=Boba_1" } }, ["BobaSteamer.boba[1]"] = new[] { new[] { "=Boba_2" } }, ["BobaSteamer.boba[2]"] = new[] { new[] { "=Boba_3" } },
        // what a tap on the whipped cream, the fruit garnish, the balloons and the other merchandise carries (the chunk's
        // object 1, by the name the kitchen compares, which the dustbin reads too): the ingredient a glass adds, or the
        // product a customer is served
        ["BubbleTeaKitchenManager.whippedCreameChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "IngredientDetails.ID=76", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[0]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_0" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[1]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_1" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[2]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_2" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[3]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_3" } },
        ["BubbleTeaKitchenManager.fruit_GarnishChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "IngredientDetails.ID=81", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.fruit_GarnishChunk[0]/IngredientChunk.obj[1]"] = new[] { new[] { "=Fruit_Garnish_0" } },
        ["BubbleTeaKitchenManager.fruit_GarnishChunk[1]/IngredientChunk.obj[1]"] = new[] { new[] { "=Fruit_Garnish_1" } },
        ["BubbleTeaKitchenManager.fruit_GarnishChunk[2]/IngredientChunk.obj[1]"] = new[] { new[] { "=Fruit_Garnish_2" } },
        ["BubbleTeaKitchenManager.fruit_GarnishChunk[3]/IngredientChunk.obj[1]"] = new[] { new[] { "=Fruit_Garnish_3" } },
        ["BubbleTeaKitchenManager.baloonChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails.ID=524", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.baloonChunk[0]/IngredientChunk.obj[1]"] = new[] { new[] { "=Baloon_0" } },
        ["BubbleTeaKitchenManager.baloonChunk[1]/IngredientChunk.obj[1]"] = new[] { new[] { "=Baloon_1" } },
        ["BubbleTeaKitchenManager.baloonChunk[2]/IngredientChunk.obj[1]"] = new[] { new[] { "=Baloon_2" } },
        ["BubbleTeaKitchenManager.baloonChunk[3]/IngredientChunk.obj[1]"] = new[] { new[] { "=Baloon_3" } },
        ["BubbleTeaKitchenManager.cupChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails.ID=525", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.lolipopChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails.ID=526", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.popcornChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails.ID=527", "SpriteRenderer" } },
        // a glass (a name with "Glass"; its PlateDetails.ID picks its shadow) holds its tea as child "Item", and the tea
        // its layers by name with their IDs: Wcr whipped cream, the teas Lmch lime matcha, Tlv taro lavender, Cvl coconut
        // vanilla, Mpf mango passion fruit, Bbr blueberry blackberry, Strrs strawberry raspberry, FGs fruit garnish, Boba
        ["BubbleTeaKitchenManager.glass"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer.sprite=Glass", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "ProductManager.item=.", "SpriteRenderer" },
            new[] { "Item/Wcr", "IngredientDetails.ID=76", "SpriteRenderer", "inactive" }, new[] { "Item/Lmch", "IngredientDetails.ID=77", "SpriteRenderer", "inactive" },
            new[] { "Item/Tlv", "IngredientDetails.ID=78", "SpriteRenderer", "inactive" }, new[] { "Item/Cvl", "IngredientDetails.ID=79", "SpriteRenderer", "inactive" },
            new[] { "Item/Mpf", "IngredientDetails.ID=80", "SpriteRenderer", "inactive" }, new[] { "Item/FGs", "IngredientDetails.ID=81", "SpriteRenderer", "inactive" },
            new[] { "Item/Bbr", "IngredientDetails.ID=82", "SpriteRenderer", "inactive" }, new[] { "Item/Strrs", "IngredientDetails.ID=83", "SpriteRenderer", "inactive" },
            new[] { "Item/Boba", "IngredientDetails.ID=84", "SpriteRenderer", "inactive" },
        },
        ["BubbleTeaKitchenManager.glass[0]"] = new[] { new[] { "=Glass1", "PlateDetails.ID=0" }, new[] { "^/^", "BubbleTeaKitchenManager.platesOrignalScale=1" } },
        ["BubbleTeaKitchenManager.glass[1]"] = new[] { new[] { "=Glass2", "PlateDetails.ID=1" } },
        ["BubbleTeaKitchenManager.glass[2]"] = new[] { new[] { "=Glass3", "PlateDetails.ID=2" } },
        ["BubbleTeaKitchenManager.glass[3]"] = new[] { new[] { "=Glass4", "PlateDetails.ID=3" } },
        // the order items by product ID: a tea by its ingredients in ascending order (placeholders: lime matcha, taro
        // lavender, coconut vanilla, mango passion fruit, blueberry blackberry, strawberry raspberry, each alone, with
        // whipped cream, fruit garnish, boba, boba and cream, cream and garnish, garnish and boba, all three, 476 to 523),
        // the balloon 524, cups 525, lollipop 526, popcorn 527, pretzel 528, 529, the fortune cookies 530
        ["City11:CustomerHandler.item"] = new[] { new[] { "", "SpriteRenderer" } },
        ["City11:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails.ID=476", "ProductDetails.ingredientsContains=77" } }, ["City11:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails.ID=477", "ProductDetails.ingredientsContains=76,77" } },
        ["City11:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails.ID=478", "ProductDetails.ingredientsContains=77,81" } }, ["City11:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails.ID=479", "ProductDetails.ingredientsContains=77,84" } },
        ["City11:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails.ID=480", "ProductDetails.ingredientsContains=76,77,84" } }, ["City11:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails.ID=481", "ProductDetails.ingredientsContains=76,77,81" } },
        ["City11:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails.ID=482", "ProductDetails.ingredientsContains=77,81,84" } }, ["City11:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails.ID=483", "ProductDetails.ingredientsContains=76,77,81,84" } },
        ["City11:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails.ID=484", "ProductDetails.ingredientsContains=78" } }, ["City11:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails.ID=485", "ProductDetails.ingredientsContains=76,78" } },
        ["City11:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails.ID=486", "ProductDetails.ingredientsContains=78,81" } }, ["City11:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails.ID=487", "ProductDetails.ingredientsContains=78,84" } },
        ["City11:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails.ID=488", "ProductDetails.ingredientsContains=76,78,84" } }, ["City11:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails.ID=489", "ProductDetails.ingredientsContains=76,78,81" } },
        ["City11:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails.ID=490", "ProductDetails.ingredientsContains=78,81,84" } }, ["City11:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails.ID=491", "ProductDetails.ingredientsContains=76,78,81,84" } },
        ["City11:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails.ID=492", "ProductDetails.ingredientsContains=79" } }, ["City11:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails.ID=493", "ProductDetails.ingredientsContains=76,79" } },
        ["City11:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails.ID=494", "ProductDetails.ingredientsContains=79,81" } }, ["City11:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails.ID=495", "ProductDetails.ingredientsContains=79,84" } },
        ["City11:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails.ID=496", "ProductDetails.ingredientsContains=76,79,84" } }, ["City11:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails.ID=497", "ProductDetails.ingredientsContains=76,79,81" } },
        ["City11:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails.ID=498", "ProductDetails.ingredientsContains=79,81,84" } }, ["City11:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails.ID=499", "ProductDetails.ingredientsContains=76,79,81,84" } },
        ["City11:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails.ID=500", "ProductDetails.ingredientsContains=80" } }, ["City11:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails.ID=501", "ProductDetails.ingredientsContains=76,80" } },
        ["City11:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails.ID=502", "ProductDetails.ingredientsContains=80,81" } }, ["City11:CustomerHandler.item[27]"] = new[] { new[] { "", "ProductDetails.ID=503", "ProductDetails.ingredientsContains=80,84" } },
        ["City11:CustomerHandler.item[28]"] = new[] { new[] { "", "ProductDetails.ID=504", "ProductDetails.ingredientsContains=76,80,84" } }, ["City11:CustomerHandler.item[29]"] = new[] { new[] { "", "ProductDetails.ID=505", "ProductDetails.ingredientsContains=76,80,81" } },
        ["City11:CustomerHandler.item[30]"] = new[] { new[] { "", "ProductDetails.ID=506", "ProductDetails.ingredientsContains=80,81,84" } }, ["City11:CustomerHandler.item[31]"] = new[] { new[] { "", "ProductDetails.ID=507", "ProductDetails.ingredientsContains=76,80,81,84" } },
        ["City11:CustomerHandler.item[32]"] = new[] { new[] { "", "ProductDetails.ID=508", "ProductDetails.ingredientsContains=82" } }, ["City11:CustomerHandler.item[33]"] = new[] { new[] { "", "ProductDetails.ID=509", "ProductDetails.ingredientsContains=76,82" } },
        ["City11:CustomerHandler.item[34]"] = new[] { new[] { "", "ProductDetails.ID=510", "ProductDetails.ingredientsContains=81,82" } }, ["City11:CustomerHandler.item[35]"] = new[] { new[] { "", "ProductDetails.ID=511", "ProductDetails.ingredientsContains=82,84" } },
        ["City11:CustomerHandler.item[36]"] = new[] { new[] { "", "ProductDetails.ID=512", "ProductDetails.ingredientsContains=76,82,84" } }, ["City11:CustomerHandler.item[37]"] = new[] { new[] { "", "ProductDetails.ID=513", "ProductDetails.ingredientsContains=76,81,82" } },
        ["City11:CustomerHandler.item[38]"] = new[] { new[] { "", "ProductDetails.ID=514", "ProductDetails.ingredientsContains=81,82,84" } }, ["City11:CustomerHandler.item[39]"] = new[] { new[] { "", "ProductDetails.ID=515", "ProductDetails.ingredientsContains=76,81,82,84" } },
        ["City11:CustomerHandler.item[40]"] = new[] { new[] { "", "ProductDetails.ID=516", "ProductDetails.ingredientsContains=83" } }, ["City11:CustomerHandler.item[41]"] = new[] { new[] { "", "ProductDetails.ID=517", "ProductDetails.ingredientsContains=76,83" } },
        ["City11:CustomerHandler.item[42]"] = new[] { new[] { "", "ProductDetails.ID=518", "ProductDetails.ingredientsContains=81,83" } }, ["City11:CustomerHandler.item[43]"] = new[] { new[] { "", "ProductDetails.ID=519", "ProductDetails.ingredientsContains=83,84" } },
        ["City11:CustomerHandler.item[44]"] = new[] { new[] { "", "ProductDetails.ID=520", "ProductDetails.ingredientsContains=76,83,84" } }, ["City11:CustomerHandler.item[45]"] = new[] { new[] { "", "ProductDetails.ID=521", "ProductDetails.ingredientsContains=76,81,83" } },
        ["City11:CustomerHandler.item[46]"] = new[] { new[] { "", "ProductDetails.ID=522", "ProductDetails.ingredientsContains=81,83,84" } }, ["City11:CustomerHandler.item[47]"] = new[] { new[] { "", "ProductDetails.ID=523", "ProductDetails.ingredientsContains=76,81,83,84" } },
        ["City11:CustomerHandler.item[48]"] = new[] { new[] { "", "ProductDetails.ID=524" } }, ["City11:CustomerHandler.item[49]"] = new[] { new[] { "", "ProductDetails.ID=525" } },
        ["City11:CustomerHandler.item[50]"] = new[] { new[] { "", "ProductDetails.ID=526" } }, ["City11:CustomerHandler.item[51]"] = new[] { new[] { "", "ProductDetails.ID=527" } },
        ["City11:CustomerHandler.item[52]"] = new[] { new[] { "", "ProductDetails.ID=528" } }, ["City11:CustomerHandler.item[53]"] = new[] { new[] { "", "ProductDetails.ID=529" } },
        ["City11:CustomerHandler.item[54]"] = new[] { new[] { "", "ProductDetails.ID=530" } },
    };

    /// <summary>An order item: its product id and, for a dish put together on a plate, its ingredient ids in ascending order.</summary>
    static string[][] Dish(int id, string ingredients = null)
        => new[] { new[] { "", "ProductDetails.ID=" + id }.Concat(ingredients == null ? new string[0] : new[] { "ProductDetails.ingredientsContains=" + ingredients.Replace(' ', ',') }).ToArray() };

    /// <summary>
    /// The cakes a bakery plate or oven item shows under path: a square (20) and a round (21) base, each with its butter cream,
    /// glaze and fruits by ingredient id and, as child 6, the mark of a baked cake.
    /// </summary>
    static IEnumerable<string[]> Cakes(string path) =>
        new[] { "SquareCakeBase:20", "RoundCakeBase:21" }.SelectMany(b => new[] { new[] { path + b.Split(':')[0], "SpriteRenderer", "IngredientDetails.ID=" + b.Split(':')[1], "inactive" } }
            .Concat(new[] { "ButterCream:22", "Glaze:23", "Strawberry:24", "Pineapple:25", "Cherry:26", "Kiwi:27", "Baked:-1" }
                .Select(d => new[] { path + b.Split(':')[0] + "/" + d.Split(':')[0], "SpriteRenderer", "IngredientDetails.ID=" + d.Split(':')[1], "inactive" })));

    /// <summary>The eight parts of a sandwich under path, by ingredient id, hidden until put on it: bread first, the bottom bread (-1) last.</summary>
    static IEnumerable<string[]> Sandwich(string path) =>
        new[] { "Bread:28", "Cheese:29", "Avocado:30", "Tomato:31", "Lettuce:32", "Ham:33", "Onion:34", "DownBread:-1" }
            .Select(p => new[] { path + p.Split(':')[0], "SpriteRenderer", "IngredientDetails.ID=" + p.Split(':')[1], "inactive" });

    /// <summary>A pan: the appliance that times it, the ingredient whose level picks its sprites, and what it cooks on child 0 ("Item").</summary>
    static string[][] Pan(int appliance, int ingredient, int id) => new[]
    {
        new[] { "", "FryingPanDetails.applianceIndex=" + appliance, "FryingPanDetails.ingredientIndex=" + ingredient, "FryingPanDetails.cookedSuffix=" },
        new[] { "Item", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "IngredientDetails.ID=" + id },
    };

    /// <summary>A BBQ plate the mac'n'cheese oven or the corn dog fryer fills: the plate (its own dish), its side, its type on the holder.</summary>
    static string[][] BBQCookedPlate(string name, int type) => new[]
    {
        new[] { "=" + name, "SpriteRenderer", "ProductManager.item=.", "ProductMover", "BoxCollider:1,1,1", "inactive" },
        new[] { "#0", "SpriteRenderer", "inactive" }, new[] { "^", "PlateDetails.ID=" + type, "SpriteRenderer" },
    };

    /// <summary>A city's order items, CustomerHandler.item in its scene, in slot order ("id" or "id:ingredient ids"), as many as its kitchen's matcher reads.</summary>
    static void Orders(string scene, params string[] items)
    {
        lengths[scene + ":CustomerHandler.item"] = items.Length;
        for (int i = 0; i < items.Length; i++)
        {
            string[] item = items[i].Split(':');
            children[scene + ":CustomerHandler.item[" + i + "]"] = Dish(int.Parse(item[0]), item.Length > 1 ? item[1] : null);
        }
    }

    /// <summary>Names the slots of a field's array by upgrade level as the kitchen compares them ("BokChoy_0".."BokChoy_3").</summary>
    static void LevelNames(string key, string prefix)
    {
        for (int level = 0; level < 4; level++) children[key + "[" + level + "]"] = new[] { new[] { "=" + prefix + level } };
    }

    /// <summary>An Alpine street pan: the appliance that times it, the ingredient whose level picks its sprites, and the piece it cooks (child 0), which the kitchen names as it cooks.</summary>
    static string[][] AlpinePan(int appliance, int ingredient, int id) => new[]
    {
        new[] { "", "FryingPanDetails.cookedSuffix=Cooked", "FryingPanDetails.applianceIndex=" + appliance, "FryingPanDetails.ingredientIndex=" + ingredient },
        new[] { "#0", "SpriteRenderer", "IngredientDetails.ID=" + id, "ProductMover", "BoxCollider:1,1,1", "inactive" },
    };

    /// <summary>
    /// An Alpine street ingredient's chunks, one per upgrade level: the piece on the counter (obj[0], tapped by the name the
    /// kitchen compares, the name and the level, under a holder with a sprite) and the piece a tap hands the player (obj[1], of that
    /// name, with the ingredient's id).
    /// </summary>
    static void AlpineChunks(string field, string name, int id)
    {
        children["AlpineKitchenManager." + field + "/IngredientChunk.obj[0]"] = new[] { new[] { "", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1", "active" }, new[] { "^", "SpriteRenderer" } };
        children["AlpineKitchenManager." + field + "/IngredientChunk.obj[1]"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=" + id } };
        for (int level = 0; level < 4; level++) children["AlpineKitchenManager." + field + "[" + level + "]/IngredientChunk.obj"] = new[] { new[] { "=" + name + level } };
    }

    /// <summary>
    /// A Ramen street side on the counter, one per upgrade level: the chunk the kitchen shows (obj[0], tapped by the name
    /// the kitchen compares, the name and the level) and what a tap on it picks up (the picker of that level, by that name, with
    /// the ingredient's id).
    /// </summary>
    static void RamenChunks(string field, string name, int id)
    {
        children["RamenStreetKitchenManager." + field + "Chunk/IngredientChunk.obj"] = new[] { new[] { "", "BoxCollider:1,1,1", "ProductMover" } };
        for (int level = 0; level < 4; level++) children["RamenStreetKitchenManager." + field + "Chunk[" + level + "]/IngredientChunk.obj"] = new[] { new[] { "=" + name + level } };
        children["RamenStreetKitchenManager." + field + "Picker"] = new[] { new[] { "", "IngredientDetails.ID=" + id, "SpriteRenderer" } };
        LevelNames("RamenStreetKitchenManager." + field + "Picker", name);
    }

    static Scenes()
    {
        // Pasta street's cheese and olives
        LevelNames("KitchenManager.sandwichCheese", "Ingredient2_");
        LevelNames("KitchenManager.sandwichLettuce", "Ingredient3_");
        // the toppings and sides on the counters of Oriental and BBQ streets
        LevelNames("AsianKitchenManager.bokChoy", "BokChoy_");
        LevelNames("AsianKitchenManager.soyGravy", "SoyGravy_");
        LevelNames("AsianKitchenManager.noodles", "Noodles_");
        LevelNames("BBQKitchenManager.mashedPotato", "MashedPotato_");
        LevelNames("BBQKitchenManager.hushPuppies", "HushPuppies_");
        LevelNames("BBQKitchenManager.grilledCorn", "GrilledCorn_");
        // the fruit a tap on Waffle street's bowls carries
        // the glaze and fruit a tap on Bakers street's counter carries: strawberry and pineapple by the names the kitchen compares
        LevelNames("BakeryKitchenManager.glaze", "Glaze_");
        LevelNames("BakeryKitchenManager.strawberry", "Raspberry_");
        LevelNames("BakeryKitchenManager.pineapple", "Orange_");
        LevelNames("WaffleKitchenManager.banana", "Banana_");
        LevelNames("WaffleKitchenManager.strawberry", "StrawBerry_");
        LevelNames("WaffleKitchenManager.blackberry", "Blackberry_");
        // what a tap on Tex-Mex street's toppings carries
        LevelNames("LorraraKitchenManager.sourCream", "SourCream_");
        LevelNames("LorraraKitchenManager.salad", "Salad_");
        LevelNames("LorraraKitchenManager.rice", "Rice_");
        // Oriental street (City6): the 24 plated dishes 189-212 are one cooked item (35 tofu, 36 fish, 37 steak) with any
        // of bok choy (38), soy gravy (39) and noodles (40), in that order; then green tea, dumplings and pudding
        Orders("City6", "189:35", "190:35 38", "191:35 39", "192:35 38 39", "193:35 40", "194:35 38 40", "195:35 39 40", "196:35 38 39 40",
            "197:36", "198:36 38", "199:36 39", "200:36 38 39", "201:36 40", "202:36 38 40", "203:36 39 40", "204:36 38 39 40",
            "205:37", "206:37 38", "207:37 39", "208:37 38 39", "209:37 40", "210:37 38 40", "211:37 39 40", "212:37 38 39 40",
            "213", "214", "215");
        // BBQ street (City7), 216-244: pork chops (41) alone, with grilled corn (44) or zucchini (46), and with bread (48);
        // side trays of one to four of mashed potato (42), hush puppies (43), bread and baked beans (49); corn dog (50) alone
        // and with zucchini; mac'n'cheese (47) alone and with root beer (45); root beer, key lime pie and merchandise ready-made
        Orders("City7", "216:41", "217:42", "218:43", "219:50", "220", "221:47", "222:41 44", "223:41 46", "224:41 48",
            "225:42 43", "226:42 48", "227:42 49", "228:43 48", "229:43 49", "230:48 49", "231:46 50", "232:45 47", "233:41 46 48",
            "234:41 44 48", "235:42 43 48", "236:42 43 49", "237:42 48 49", "238:43 48 49", "239:42 43 48 49",
            "240", "241", "242", "243", "244");
        // Alpine street (City13), 550-592: the rösti (96) and the bratwurst (sausage 90 in a pretzel bun 91) each alone and
        // with every set of ketchup (93), mustard (94), sauerkraut (95) and curry (98), bit 0 ketchup to bit 3 curry (550 the
        // rösti, 566 the bratwurst, 567 with ketchup); the potato skins (92) with every set of ketchup, mustard and curry; the
        // fondue, schorle and black-forest cake ready-made
        Orders("City13", "550:96", "551:93 96", "552:94 96", "553:93 94 96", "554:95 96", "555:93 95 96", "556:94 95 96",
            "557:93 94 95 96", "558:96 98", "559:93 96 98", "560:94 96 98", "561:93 94 96 98", "562:95 96 98", "563:93 95 96 98",
            "564:94 95 96 98", "565:93 94 95 96 98", "566:90 91", "567:90 91 93", "568:90 91 94", "569:90 91 93 94", "570:90 91 95",
            "571:90 91 93 95", "572:90 91 94 95", "573:90 91 93 94 95", "574:90 91 98", "575:90 91 93 98", "576:90 91 94 98",
            "577:90 91 93 94 98", "578:90 91 95 98", "579:90 91 93 95 98", "580:90 91 94 95 98", "581:90 91 93 94 95 98",
            "582:92", "583:92 93", "584:92 94", "585:92 93 94", "586:92 98", "587:92 93 98", "588:92 94 98", "589:92 93 94 98",
            "590", "591", "592");
        AlpineChunks("pretzelBunChunk", "Pretzel bun Raw_", 91);
        AlpineChunks("ketchupChunk", "Ketchup_", 93);
        AlpineChunks("mustardChunk", "Mustard_", 94);
        AlpineChunks("sauerkrautChunk", "Sauerkraut_", 95);
        // Tapas street (City14), 593-647: the plates 593-640, a base (calamari 99, from 617 chorizo 103) with every set of
        // olive (101) and lemon slice (102), bit 0 olive, bit 1 lemon, in turn with no side, patatas bravas (100) or padron
        // pepper (104), the twelve of them first without and then with chilli aioli (105); the croquette (107) alone and with
        // béchamel (106); the four frescas and the tres leches cake ready-made
        Orders("City14", "593:99", "594:99 101", "595:99 102", "596:99 101 102", "597:99 100", "598:99 100 101",
            "599:99 100 102", "600:99 100 101 102", "601:99 104", "602:99 101 104", "603:99 102 104", "604:99 101 102 104",
            "605:99 105", "606:99 101 105", "607:99 102 105", "608:99 101 102 105", "609:99 100 105", "610:99 100 101 105",
            "611:99 100 102 105", "612:99 100 101 102 105", "613:99 104 105", "614:99 101 104 105", "615:99 102 104 105",
            "616:99 101 102 104 105", "617:103", "618:101 103", "619:102 103", "620:101 102 103", "621:100 103",
            "622:100 101 103", "623:100 102 103", "624:100 101 102 103", "625:103 104", "626:101 103 104",
            "627:102 103 104", "628:101 102 103 104", "629:103 105", "630:101 103 105", "631:102 103 105",
            "632:101 102 103 105", "633:100 103 105", "634:100 101 103 105", "635:100 102 103 105",
            "636:100 101 102 103 105", "637:103 104 105", "638:101 103 104 105", "639:102 103 104 105",
            "640:101 102 103 104 105", "641:107", "642:106 107", "643", "644", "645", "646", "647");
        LevelNames("TapasKitchenManager.marinatedOlive", "MarinatedOlive_");
        LevelNames("TapasKitchenManager.lemonSlice", "LemonSlice_");
        // the sides a tap on Space street's counter takes
        LevelNames("SpaceStreetKitchenManager.ranceSauce", "RanceSauce_");
        LevelNames("SpaceStreetKitchenManager.spaceSalad", "SpaceSalad_");
        LevelNames("SpaceStreetKitchenManager.whiteRiceWithChopstick", "WhiteRiceWithChopStick_");
        // Space street (City15), 648-674: the kabab and the drink ready-made; the plates, a cooked base (108 star steak,
        // 109 crab, 110 burrito) with the sides 111-113 in the order of the bits of 0 to 7; the churros
        Orders("City15", "648", "649", "650:108", "651:108 111", "652:108 112", "653:108 111 112", "654:108 113",
            "655:108 111 113", "656:108 112 113", "657:108 111 112 113", "658:109", "659:109 111", "660:109 112",
            "661:109 111 112", "662:109 113", "663:109 111 113", "664:109 112 113", "665:109 111 112 113", "666:110",
            "667:110 111", "668:110 112", "669:110 111 112", "670:110 113", "671:110 111 113", "672:110 112 113",
            "673:110 111 112 113", "674");
        // Ramen street (City16), 675-703: ramen (noodles 114 in broth), onigiri, egg rolls, kombucha, gyoza, the other
        // bowls, trays and plates of the ingredients 114-123; the mochi and the souvenirs (700 chocolate sticks) ready-made
        Orders("City16", "675:114", "676:115", "677:116", "678:115 116", "679:118", "680:120", "681:114 121",
            "682:114 117 121", "683:114 119 121", "684:115 122", "685:116 122", "686:121", "687:115 121", "688:116 121",
            "689:115 116 122", "690:119 123", "691:118 120", "692:114 117", "693:114 119", "694:121 122", "695:115 116 121",
            "696:115 121 122", "697:116 121 122", "698:115 116 121 122", "699", "700", "701", "702", "703");
        RamenChunks("onigiri", "Onigiri_", 115);
        RamenChunks("eggRolls", "EggRolls_", 116);
        RamenChunks("katsu", "Katsu_", 121);
        // Taco street (City17), 704-728: hard shell tacos (132) alone and with the toppings 125 guacamole (705, the
        // tutorial's), 126 cheese, 127 salsa, 128 rice, 130 refried beans; bowl tacos (133); chips (131) with guacamole (724,
        // the tutorial's), salsa or refried beans; the empanada and the flan ready-made
        Orders("City17", "704:132", "705:125 132", "706:126 132", "707:127 132", "708:128 132", "709:130 132", "710:125 126 132",
            "711:125 127 132", "712:126 127 132", "713:125 126 127 132", "714:133", "715:125 133", "716:126 133",
            "717:128 133", "718:127 133", "719:130 133", "720:125 126 133", "721:125 127 133", "722:126 127 133",
            "723:125 126 127 133", "724:125 131", "725:127 131", "726:130 131", "727", "728");
    }

    static int nextCell;
    static Transform specialItemFields;

    public static void Build(string scene)
    {
        // a key may name one scene first ("City4:Type.field"): that scene's data stands before every scene's
        PlayerLoop.ArrayLength = (type, field) =>
            lengths.TryGetValue(scene + ":" + type.Name + "." + field, out int n) || lengths.TryGetValue(type.Name + "." + field, out n) ? n : 0;
        PlayerLoop.PlaceholderMade = (key, go) =>
        {
            // one scene's data comes after every scene's, so that it can size a collider otherwise
            foreach (string k in Keys(key))
                foreach (string sk in new[] { k, scene + ":" + k })
                    if (children.TryGetValue(sk, out var list)) foreach (var child in list) Add(go.transform, child);
            // Upgrades and refills: the special item's tray counts its children as its slots, so the other objects
            // its inspector names (those of its ProductMover too) sit beside it
            Transform owner = go.transform.parent.parent;
            if ((key.StartsWith("SpecialItem2.") || owner != null && owner.GetComponent<SpecialItem2>() != null) && specialItemFields != null)
                go.transform.parent.SetParent(specialItemFields, false);
            // Quests, missions, achievements: the achievements and missions lists sit in their pages, so that only the
            // page shown has live rows
            if (key == "DailyQuestUIHandler.go_AchievementsGrid" || key == "DailyQuestUIHandler.go_MissionsGrid")
            {
                DailyQuestUIHandler panel = go.transform.parent.parent.GetComponent<DailyQuestUIHandler>();
                go.transform.parent.SetParent((key.EndsWith("MissionsGrid") ? panel.go_Missions : panel.go_Achievements).transform, false);
            }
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
            // Upgrades and refills: the special item's tray on an object of its own, whose children are its 8 slots, each
            // a dish with its details (the kitchens reach the tray as a slot's parent); named as the kitchen's dispatch compares
            // it where the kitchen lists it (below)
            string[] tray = children.TryGetValue(cityKitchens[n - 1], out var kitchenObjects) ? Array.Find(kitchenObjects, o => Array.IndexOf(o, "SpecialItem2") > 0) : null;
            Add(tray ?? new[] { "SpecialItem2", "SpecialItem2", "BoxCollider:1,1,1" });
            for (int i = 0; i < 8; i++) Add(new[] { (tray?[0] ?? "SpecialItem2") + "/#" + i, "ProductDetails", "SpriteRenderer" });
            specialItemFields = new GameObject("SpecialItem2 (inspector)").transform;
            Add(new[] { "BoostUIHandler", "BoostUIHandler" });
            Add(new[] { "BeverageManager", "BeverageManager" });
            // Quests, missions, achievements, career: the achievements state and the quest panel come with the
            // main menu's system; the managers the mission and achievement checks reach through their instance
            Add(new[] { "MissionSystemManager", "MissionSystemManager", "GPAchievementManager" });
            GameObject kitchen = Add(new[] { "Kitchen", cityKitchens[n - 1], "ProductManager" });
            // what the kitchen's dispatch finds by name and no field holds: "KitchenType" lists it under the kitchen
            if (kitchenObjects != null) foreach (var o in kitchenObjects) if (o != tray) Add(kitchen.transform, o);
            // one result screen, shown by LevelResultState and read by the kitchen (input stops while it is up)
            GameObject result = new GameObject("ResultScreen");
            result.SetActive(false);
            result.transform.SetParent(Add(new[] { "ResultScreen (parent)", "Canvas" }).transform, false);
            foreach (Component c in new[] { GameObject.Find("MenuSystem").GetComponent(Find("LevelResultState")), kitchen.GetComponent(Find(cityKitchens[n - 1])) })
                c?.GetType().GetField("resultScreen")?.SetValue(c, result);
        }
    }

    /// <summary>
    /// The keys a placeholder takes scene data from, most particular first: an array's slot "Type.field[i]" its own, then
    /// what every slot of the field takes; a field of a class nested in a component ("Owner.field[i]/Type.field") what the
    /// owner's field (or its slot) lists for it, then what the class's field lists anywhere.
    /// </summary>
    static IEnumerable<string> Keys(string key)
    {
        int cut = key.LastIndexOf('/');
        string[] own = Slots(key.Substring(cut + 1));
        if (cut >= 0)
            foreach (string owner in Slots(key.Substring(0, cut)))
                foreach (string field in own) yield return owner + "/" + field;
        foreach (string field in own) yield return field;
    }

    static string[] Slots(string key) => key.EndsWith("]") ? new[] { key, key.Substring(0, key.LastIndexOf('[')) } : new[] { key };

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
            if (spec[i] == "lifted") { go.transform.SetParent(go.transform.parent.parent, false); continue; }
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
    /// A value the scene gives a component's member ("Type.member=value"), one the code reads and compares and nothing sets:
    /// an id, a flag, a price, a name part; "a,b" for an array (the ids a dish is made of); the name for a sprite (a blank
    /// one, named as the code reads it); for a reference the object itself (".") or the object at that path below it ("a,b" for
    /// an array of them). The component is added where the object has none.
    /// </summary>
    static void SetMember(GameObject go, string member, string value)
    {
        var invariant = System.Globalization.CultureInfo.InvariantCulture;
        int dot = member.LastIndexOf('.');
        Type type = Find(member.Substring(0, dot));
        Component c = go.GetComponent(type) ?? go.AddComponent(type);
        FieldInfo field = type.GetField(member.Substring(dot + 1));
        PropertyInfo property = field == null ? type.GetProperty(member.Substring(dot + 1)) : null;
        Type t = field?.FieldType ?? property.PropertyType;
        object v;
        if (t == typeof(Sprite))
        {
            Sprite sprite = Sprite.Create(new Texture2D(1, 1) { name = value }, new Rect(0f, 0f, 1f, 1f), Vector2.zero);
            sprite.name = value;
            v = sprite;
        }
        else if (IsReference(t)) v = Reference(go, t, value);
        else if (t.IsArray)
        {
            string[] items = value.Split(',');
            Type et = t.GetElementType();
            Array array = Array.CreateInstance(et, items.Length);
            for (int i = 0; i < items.Length; i++) array.SetValue(IsReference(et) ? Reference(go, et, items[i]) : Convert.ChangeType(items[i], et, invariant), i);
            v = array;
        }
        else v = Convert.ChangeType(value, t, invariant);
        if (field != null) field.SetValue(c, v); else property.SetValue(c, v);
    }

    static bool IsReference(Type t) => t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);

    /// <summary>The object itself (".") or the one at that path below it, as the field's type.</summary>
    static object Reference(GameObject go, Type t, string path)
    {
        Transform at = path == "." ? go.transform : go.transform.Find(path);
        return t == typeof(GameObject) ? (object)at.gameObject : at.GetComponent(t);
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

    /// <summary>Whether a button whose listener calls the handler ("Type.Method") shows, on target, the handler's component (its row).</summary>
    public static bool ButtonShows(string handler, Component target) =>
        buttons.TryGetValue(handler, out string button) && button.Split(" | ").Any(b => b.Split(" & ").All(o => Shows(o, target)));

    static bool Shows(string term, Component target)
    {
        string[] path = term.TrimStart('!').Split('.');
        Type type = Find(path[0]);
        object at = type.IsInstanceOfType(target) ? target : UnityEngine.Object.FindObjectOfType(type);
        for (int i = 1; i < path.Length && at != null; i++)
        {
            // "field[n]": the slot n of an array field; "field/Name": the object the code finds by that name below the field's
            string[] find = path[i].Split('/', 2), slot = find[0].Split('[', ']');
            at = at.GetType().GetField(slot[0]).GetValue(at);
            if (slot.Length > 1 && at is Array array) at = int.Parse(slot[1]) < array.Length ? array.GetValue(int.Parse(slot[1])) : null;
            if (find.Length > 1 && at is Component component) at = component.transform.Find(find[1])?.gameObject;
        }
        bool shown = at is GameObject go ? go != null && go.activeInHierarchy : at is Behaviour b && b != null && b.isActiveAndEnabled;
        return shown != term.StartsWith("!");
    }

    public static Type Find(string name)
    {
        return Type.GetType(name + ", Game") ?? Type.GetType("UnityEngine." + name + ", Stubs") ?? Type.GetType("UnityEngine.UI." + name + ", Stubs");
    }
}
