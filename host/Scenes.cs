using System;
using System.Collections.Generic;
using System.Linq;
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
        // Pasta street (J07, City1): a counter plate and its sparkle per slot (white pasta from slot 3, "4 or 5" slots), a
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
        ["City1:CustomerHandler.item"] = 12,
        ["City1:BeverageManager.colaDispencer"] = 1,
        ["City1:BeverageManager.colaDrop"] = 1,
        ["City1:BeverageManager.steamParticle"] = 1,
        // Pizza street (J08, City2): four counter plates (PlateDetails.ID up to 3) and their sparkles, two ovens, the delivery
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
        // Oriental street (J12, City6): four slabs (the slab machine's capacity, levels 0-3), a tofu, fish and steak pan for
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
        // BBQ street (J13, City7): four main plates (the slab capacity, levels 0-3), two side trays (plate types 4 and 5), a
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
    };

    /// <summary>Each kitchen's dustbin (issue 7): the collider a dish is dropped on, and the lid states the kitchen switches.</summary>
    static readonly string[][] dustbin = { new[] { "=DustBin", "BoxCollider:1,1,1", "active" }, new[] { "open" }, new[] { "close" } };

    /// <summary>An object the kitchen finds by a name ending in an ingredient's upgrade level, once for each level (0 to 3).</summary>
    static string[][] PerLevel(string name, params string[] components) =>
        Array.ConvertAll(new[] { 0, 1, 2, 3 }, level => new[] { name + level }.Concat(components).ToArray());

    /// <summary>Pizza street (J08): the pizza on a plate or in an oven, a child per base shape with the toppings under each.</summary>
    static readonly string[][] pizzaItem = new[] { new[] { "Item", "SpriteRenderer", "ProductManager.item=." } }
        .Concat(new[] { "Round 7", "Square 8", "Triangle 9" }.SelectMany(shape => new[] { new[] { "Item/" + shape, "SpriteRenderer", "IngredientDetails.ID=" + shape.Split(' ')[1], "inactive" } }
            .Concat(new[] { "Cheese 10", "Olive 11", "Pepperoni 12", "Jalapeno 13" }.Select(top => new[] { "Item/" + shape + "/" + top, "SpriteRenderer", "IngredientDetails.ID=" + top.Split(' ')[1], "inactive" }))))
        .ToArray();

    /// <summary>Pasta street (J07): a red sauce pan (ingredient and appliance 1) and the sauce on it.</summary>
    static readonly string[][] redSaucePan =
    {
        new[] { "", "FryingPanDetails.applianceIndex=1", "FryingPanDetails.ingredientIndex=1" }, new[] { "#0/=Item", "IngredientDetails.ID=1" },
    };

    /// <summary>Upgrades and refills (J23-J26): a price or info box that the upgrade screen places by its parent's RectTransform.</summary>
    static readonly string[][] uiBox = { new[] { "^", "RectTransform" } };

    /// <summary>
    /// Scene data of the second kind: what the code finds by name or child index under the placeholder made for a field
    /// ("Type.field", each slot of an array, or "Type.field[i]", one slot; "City2:Type.field" in one scene only): a path below it ("#n" the child at index n, "" the placeholder itself, "=Name"
    /// the object reached so far by the name the code compares, "^" that object's parent), then its components;
    /// "BoxCollider:x,y,z" (or "BoxCollider2D:x,y") gives a collider the size a tap must reach; "active" shows an object
    /// that the scene shows from the start and the code never shows (a list the code fills with rows a tap must reach),
    /// "inactive" keeps an object hidden until the code shows it, and "cell" gives a spot the code sends objects to a place
    /// of its own in the camera's view; "Type.field=value" sets a value the code compares (SetValue). A kitchen's type name
    /// alone ("KitchenManager") lists the objects its dispatch finds by collider name only, made under the kitchen.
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
        // Pasta street (J07, City1). The pasta and the red sauce a tap starts, by name at each upgrade level; a counter
        // plate ("Plate" in its name) holds the dish as its first child "Item" (its ProductManager's item); a pan's first child is the sauce it cooks
        // (child "RedSauce" or "WhiteSauce" shown), carried to a plate by its own collider; the coffee glass
        // ("Main Beverage") stands under its dispenser beside the froth (the dispenser's child 2). The order items carry
        // their product ids, the pasta dishes the ingredient ids they are made of (PastaID: pasta 0 with red sauce 1, cheese
        // 2, olive 3; white pasta 4 with white sauce 5, basil 6).
        // the in-level tutorial greys out the pause button while a step shows (OnBoarding.HideInGameOnBoarding)
        ["InGameState.pauseBtn"] = new[] { new[] { "", "Button" } },
        ["KitchenManager"] = PerLevel("Ingredient0_", "IngredientDetails", "BoxCollider:1,1,1", "ProductMover")
            .Concat(PerLevel("Ingredient1_Raw", "BoxCollider:1,1,1", "ProductMover")).ToArray(),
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
        // Pizza street (J08, City2). The three bases (ingredients 7 round, 8 square, 9 triangle) a tap puts on a plate and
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
        ["City1:AutoCookerPan.redSaucePan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider" }, new[] { "#0", "SpriteRenderer", "BoxCollider", "IngredientDetails" }, new[] { "#0/RedSauce", "SpriteRenderer" },
        },
        ["City1:AutoCookerPan.whiteSaucePan"] = new[]
        {
            new[] { "", "SpriteRenderer", "BoxCollider" }, new[] { "#0", "SpriteRenderer", "BoxCollider", "IngredientDetails" }, new[] { "#0/WhiteSauce", "SpriteRenderer" },
        },
        ["City1:AutoCookerPan.redSaucePanTarget"] = new[] { new[] { "", "cell" } },
        ["City1:AutoCookerPan.whiteSaucePanTarget"] = new[] { new[] { "", "cell" } },
        // ProductMover's KitchenManager is Pasta street's kitchen, which no other city holds: there the scene leaves it
        // unassigned, so the placeholder made for it stays out of play (its Awake, plates and dustbin with it)
        ["ProductMover.KitchenManager"] = new[] { new[] { "", "inactive" } },
        // Oriental street (J12, City6). On the kitchen: its plates' scale, the raw tofu (its sprite's name is what the pan's
        // item is called while cooking, "Tofu_Cooking", and cooked, "Tofu") and the plate stack at each upgrade level. A slab
        // ("Plate1".."Plate4") holds its dish "Item", whose toppings T, F, S, B, Sg and N stand for the
        // ingredients 35 to 40. A pan cooks its first child, the item a tap picks up (tofu pans on appliance 3, fish on 4,
        // steak on 6, each keeping its ingredient's name when cooked). The toppings at each level are on the counter. The
        // green tea glass stands under its dispenser, whose third child hides while it is carried.
        ["AsianKitchenManager"] = new[] { new[] { "", "AsianKitchenManager.platesOrignalScale=1" } }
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
        ["AsianKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails.cookedSuffix=" },
            new[] { "#0/=Item", "SpriteRenderer", "ProductMover", "BoxCollider:1,1,1", "inactive" },
        },
        ["AsianKitchenManager.fryingPan[0]"] = AsianPan(3, 0), ["AsianKitchenManager.fryingPan[1]"] = AsianPan(3, 0),
        ["AsianKitchenManager.fryingPan[2]"] = AsianPan(3, 0), ["AsianKitchenManager.fryingPan[3]"] = AsianPan(3, 0),
        ["AsianKitchenManager.fryingPan[4]"] = AsianPan(4, 1), ["AsianKitchenManager.fryingPan[5]"] = AsianPan(4, 1),
        ["AsianKitchenManager.fryingPan[6]"] = AsianPan(4, 1), ["AsianKitchenManager.fryingPan[7]"] = AsianPan(4, 1),
        ["AsianKitchenManager.fryingPan[8]"] = AsianPan(6, 2), ["AsianKitchenManager.fryingPan[9]"] = AsianPan(6, 2),
        ["AsianKitchenManager.fryingPan[10]"] = AsianPan(6, 2), ["AsianKitchenManager.fryingPan[11]"] = AsianPan(6, 2),
        ["AsianKitchenManager.bokChoy"] = new[] { new[] { "", "SpriteRenderer", "IngredientDetails.ID=38", "ProductMover", "BoxCollider:1,1,1", "active" } },
        ["City6:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=213", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
        ["AsianKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        // BBQ street (J13, City7). On the kitchen: its plates' scale, the raw pork chops at each upgrade level and the plate
        // stack. A main plate ("plate1".."plate4", types 0-3) holds its dish "Item" with the pork chops (41, drawn in two
        // layers), grilled corn (44), grilled zucchini (46) and bread (48); a side tray ("Tray1", "Tray2", types 4 and 5)
        // holds mashed potato (42), hush puppies (43), bread and baked beans (49). A grill cooks its first child, the pork
        // chop a tap picks up. The sides at each level are on the counter. The root beer glass (ingredient 45) stands under
        // its dispenser.
        ["BBQKitchenManager"] = new[] { new[] { "", "BBQKitchenManager.platesOrignalScale=1" }, new[] { "PorkChopsPlatesChunk", "ProductMover", "BoxCollider:1,1,1" } }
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
        ["City7:BeverageManager.colaDispencer"] = new[]
        {
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=220", "ProductDetails.price=4", "IngredientDetails.ID=45", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
    };


    /// <summary>An Oriental street pan: the appliance whose time it cooks by and the ingredient it cooks (35 tofu, 36 fish, 37 steak).</summary>
    static string[][] AsianPan(int appliance, int ingredient) => new[]
    {
        new[] { "", "FryingPanDetails.applianceIndex=" + appliance, "FryingPanDetails.ingredientIndex=" + ingredient },
        new[] { "#0", "IngredientDetails.ID=" + (35 + ingredient) },
    };

    /// <summary>
    /// A city's order items, CustomerHandler.item in its scene ("id:ingredient ids", as many as its kitchen's matcher reads):
    /// each is named after its product id, which the kitchens compare, and carries the id and the ingredients it is made of.
    /// </summary>
    static void Orders(string scene, params string[] items)
    {
        lengths[scene + ":CustomerHandler.item"] = items.Length;
        for (int i = 0; i < items.Length; i++)
        {
            string[] item = items[i].Split(':');
            children[scene + ":CustomerHandler.item[" + i + "]"] = new[] { new[] { "=" + item[0], "ProductDetails.ID=" + item[0], "ProductDetails.ingredientsContains=" + item[1] } };
        }
    }

    /// <summary>Names the slots of a field's array by upgrade level as the kitchen compares them ("BokChoy_0".."BokChoy_3").</summary>
    static void LevelNames(string key, string prefix)
    {
        for (int level = 0; level < 4; level++) children[key + "[" + level + "]"] = new[] { new[] { "=" + prefix + level } };
    }

    static Scenes()
    {
        // the toppings and sides on the counters of Oriental and BBQ streets (J12, J13)
        LevelNames("AsianKitchenManager.bokChoy", "BokChoy_");
        LevelNames("BBQKitchenManager.mashedPotato", "MashedPotato_");
        LevelNames("BBQKitchenManager.hushPuppies", "HushPuppies_");
        // Oriental street (J12, City6): the 24 plated dishes 189-212 are one cooked item (35 tofu, 36 fish, 37 steak) with any
        // of bok choy (38), soy gravy (39) and noodles (40), in that order; then green tea, dumplings and pudding
        Orders("City6", "189:35", "190:35,38", "191:35,39", "192:35,38,39", "193:35,40", "194:35,38,40", "195:35,39,40", "196:35,38,39,40",
            "197:36", "198:36,38", "199:36,39", "200:36,38,39", "201:36,40", "202:36,38,40", "203:36,39,40", "204:36,38,39,40",
            "205:37", "206:37,38", "207:37,39", "208:37,38,39", "209:37,40", "210:37,38,40", "211:37,39,40", "212:37,38,39,40",
            "213:", "214:", "215:");
        // BBQ street (J13, City7), 216-244: pork chops (41) alone, with grilled corn (44) or zucchini (46), and with bread (48);
        // side trays of one to four of mashed potato (42), hush puppies (43), bread and baked beans (49); corn dog (50) alone
        // and with zucchini; mac'n'cheese (47) alone and with root beer (45); root beer, key lime pie and merchandise ready-made
        Orders("City7", "216:41", "217:42", "218:43", "219:50", "220:", "221:47", "222:41,44", "223:41,46", "224:41,48",
            "225:42,43", "226:42,48", "227:42,49", "228:43,48", "229:43,49", "230:48,49", "231:46,50", "232:45,47", "233:41,46,48",
            "234:41,44,48", "235:42,43,48", "236:42,43,49", "237:42,48,49", "238:43,48,49", "239:42,43,48,49",
            "240:", "241:", "242:", "243:", "244:");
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
            // named as the kitchen's tap compares it: "SpecialItem2" on Pasta and Pizza streets (and Bakers street, which taps
            // none), "SpecialItem Parent" on the others (Oriental and BBQ streets, J12 and J13, ...)
            string tray = n == 1 || n == 2 || n == 4 ? "SpecialItem2" : "SpecialItem Parent";
            Add(new[] { tray, "SpecialItem2", "BoxCollider:1,1,1" });
            for (int i = 0; i < 8; i++) Add(new[] { tray + "/#" + i, "ProductDetails" });
            specialItemFields = new GameObject("SpecialItem2 (inspector)").transform;
            Add(new[] { "BoostUIHandler", "BoostUIHandler" });
            Add(new[] { "BeverageManager", "BeverageManager" });
            // Quests, missions, achievements, career (J05, J28-J30): the achievements state and the quest panel come with the
            // main menu's system; the managers the mission and achievement checks reach through their instance
            Add(new[] { "MissionSystemManager", "MissionSystemManager", "GPAchievementManager" });
            GameObject kitchen = Add(new[] { "Kitchen", cityKitchens[n - 1], "ProductManager" });
            // what the kitchen's dispatch finds by collider name alone (its ingredients), listed under the kitchen's type
            if (children.TryGetValue(cityKitchens[n - 1], out var named)) foreach (var child in named) Add(kitchen.transform, child);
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
            if (spec[i].Contains("=")) { SetValue(go, spec[i]); continue; }
            string[] part = spec[i].Split(':');
            Type type = Find(part[0]);
            if (type == null) continue;
            Component c = go.GetComponent(type) ?? go.AddComponent(type);
            if (part.Length > 1) Size(c, Array.ConvertAll(part[1].Split(','), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
        }
        return go;
    }

    /// <summary>
    /// "Type.member=value": a value the scene gives a component and the code reads, an id, a flag, a name's suffix, a scale,
    /// the ids a dish is made of ("ProductDetails.ingredientsContains=0,1", none after "="), a blank sprite of that name, or
    /// for a reference the object itself (".") or its child of that name; the component is added where the object has none.
    /// </summary>
    static void SetValue(GameObject go, string token)
    {
        int eq = token.IndexOf('='), dot = token.LastIndexOf('.', eq);
        string value = token.Substring(eq + 1);
        Type type = Find(token.Substring(0, dot));
        Component c = go.GetComponent(type) ?? go.AddComponent(type);
        var field = type.GetField(token.Substring(dot + 1, eq - dot - 1));
        var property = field == null ? type.GetProperty(token.Substring(dot + 1, eq - dot - 1)) : null;
        Type vt = field?.FieldType ?? property.PropertyType;
        Transform at = value == "." ? go.transform : go.transform.Find(value);
        object v = vt == typeof(string) ? value
            : vt == typeof(int[]) ? (value == "" ? new int[0] : Array.ConvertAll(value.Split(','), int.Parse))
            : vt == typeof(Sprite) ? Blank<Sprite>(value)
            : typeof(UnityEngine.Object).IsAssignableFrom(vt) ? (object)at.GetComponent(vt)
            : Convert.ChangeType(value, vt, System.Globalization.CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(c, v); else property.SetValue(c, v);
    }

    static T Blank<T>(string name) where T : UnityEngine.Object
    {
        T asset = (T)Activator.CreateInstance(typeof(T), true);
        asset.name = name;
        return asset;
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
