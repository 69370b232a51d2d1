using System;
using System.Collections.Generic;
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
        // Space street (J19, City15): six plates (the plate stack's cases 0 to 5), pans 0-3 for star steak, 4-7 for crab and
        // 8-11 for burrito (where each search starts), warmer slots and plates up to the largest capacity (4); one entry per
        // upgrade level (0 to 3) for the level-indexed sprites and objects; the 27 order items (648-674, the churros at 26)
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
        ["AutoCookerPanSpaceStreet.starSteakRaw"] = 4,
        ["AutoCookerPanSpaceStreet.grilledSpaceCrabRaw"] = 4,
        ["AutoCookerPanSpaceStreet.astroBurritoRaw"] = 4,
        ["City15:SpecialItem2.shadowObj"] = 8,
        ["City15:CustomerHandler.item"] = 27,
        // Ramen street (J20, City16): bowls, trays and pans up to the largest capacity (4) with their locks, three gyoza and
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
        ["City16:CustomerHandler.item"] = 29,
        // Taco street (J21, City17): plates, chips plates and taco makers up to the largest capacity (4), one entry per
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
        ["City17:CustomerHandler.item"] = 25,
    };

    /// <summary>Each kitchen's dustbin (issue 7): the collider a dish is dropped on, shown from the start, and the lid states the kitchen switches.</summary>
    static readonly string[][] dustbin = { new[] { "=DustBin", "BoxCollider:1,1,1", "active" }, new[] { "open" }, new[] { "close" } };

    /// <summary>
    /// Scene data of the second kind: what the code finds by name or child index under the placeholder made for a field
    /// ("Type.field", each slot of an array, or "Type.field[i]", one slot; "City2:Type.field" in one scene only): a path below it ("#n" the child at index n, "" the placeholder itself, "=Name"
    /// the object reached so far by the name the code compares, "^" that object's parent), then its components;
    /// "BoxCollider:x,y,z" (or "BoxCollider2D:x,y") gives a collider the size a tap must reach, and "SpriteRenderer:Name" a
    /// sprite renderer a blank sprite of the name the code composes others from (a raw ingredient's, which names the dish it cooks into); "active" shows an object
    /// that the scene shows from the start and the code never shows (a list the code fills with rows a tap must reach),
    /// "inactive" keeps an object hidden until the code shows it, and "cell" gives a spot the code sends objects to a place
    /// of its own in the camera's view.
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
        // Space street (J19, City15): a plate holds its dish ("Item", child 0) with the toppings the drag looks up; a pan
        // its dish (child 0); a warmer slot its dish (child 0) and a lid (child 1); an appetizer plate two children; the
        // tray of churros its eight pieces
        ["SpaceStreetKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "Item", "ProductManager", "SpriteRenderer" },
            new[] { "Item/Ss", "IngredientDetails", "SpriteRenderer" }, new[] { "Item/Gsc", "IngredientDetails", "SpriteRenderer" },
            new[] { "Item/Ab", "IngredientDetails", "SpriteRenderer" }, new[] { "Item/Rs", "IngredientDetails", "SpriteRenderer" },
            new[] { "Item/Sal", "IngredientDetails", "SpriteRenderer" }, new[] { "Item/Wr", "IngredientDetails", "SpriteRenderer" },
        },
        ["SpaceStreetKitchenManager.fryingPan"] = new[] { new[] { "", "FryingPanDetails" }, new[] { "#0", "IngredientDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" } },
        ["SpaceStreetKitchenManager.storage"] = new[]
        {
            new[] { "=Storage", "StorageDetails", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "IngredientDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "inactive" }, new[] { "#1" },
        },
        ["SpaceStreetKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        ["SpaceStreetKitchenManager.tessaractChurrosTray"] = new[]
        {
            new[] { "=SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "ProductDetails", "SpriteRenderer" },
            new[] { "#1", "ProductDetails", "SpriteRenderer" }, new[] { "#2", "ProductDetails", "SpriteRenderer" }, new[] { "#3", "ProductDetails", "SpriteRenderer" },
            new[] { "#4", "ProductDetails", "SpriteRenderer" }, new[] { "#5", "ProductDetails", "SpriteRenderer" }, new[] { "#6", "ProductDetails", "SpriteRenderer" },
            new[] { "#7", "ProductDetails", "SpriteRenderer" },
        },
        ["City15:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        // what the dispatch compares for the kabab and the star steak plate: the raw star steak of each upgrade level (the
        // auto cooker shows the one of the level), whose sprite names the cooked steak; the plate stack of each level; the
        // steak pans' dish; the kabab's raw tap of each level and the stew pot that cooks it into the appetizer
        ["AutoCookerPanSpaceStreet.starSteakRaw"] = new[] { new[] { "", "SpriteRenderer:StarSteak", "BoxCollider:1,1,1", "ProductMover" } },
        ["AutoCookerPanSpaceStreet.starSteakRaw[0]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_0" } },
        ["AutoCookerPanSpaceStreet.starSteakRaw[1]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_1" } },
        ["AutoCookerPanSpaceStreet.starSteakRaw[2]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_2" } },
        ["AutoCookerPanSpaceStreet.starSteakRaw[3]"] = new[] { new[] { "=Ingredient_StarSteak_Raw_3" } },
        ["SpaceStreetKitchenManager.slab[0]"] = new[]
        {
            new[] { "=Plate1" },
            new[] { "^/^/PlateChunk_0", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^/^/PlateChunk_1", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/PlateChunk_2", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^/^/PlateChunk_3", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["SpaceStreetKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["SpaceStreetKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["SpaceStreetKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        ["SpaceStreetKitchenManager.slab[4]"] = new[] { new[] { "=Plate5" } },
        ["SpaceStreetKitchenManager.slab[5]"] = new[] { new[] { "=Plate6" } },
        ["SpaceStreetKitchenManager.fryingPan[0]"] = new[] { new[] { "#0/=StarSteakOnPan" } },
        ["SpaceStreetKitchenManager.fryingPan[1]"] = new[] { new[] { "#0/=StarSteakOnPan" } },
        ["SpaceStreetKitchenManager.fryingPan[2]"] = new[] { new[] { "#0/=StarSteakOnPan" } },
        ["SpaceStreetKitchenManager.fryingPan[3]"] = new[] { new[] { "#0/=StarSteakOnPan" } },
        ["SpaceStreetKitchenManager.appetizerRaw"] = new[] { new[] { "=Appetizer_Raw", "BoxCollider:1,1,1", "ProductMover" } },
        ["SpaceStreetKitchenManager.stewPot"] = new[] { new[] { "", "PotatoWedgesManager" } },
        // the tutorial's steps (the first star steak order) make the pause button interactable again
        ["InGameState.pauseBtn"] = new[] { new[] { "", "Button" } },
        ["City15:PotatoWedgesManager.appetizer"] = new[] { new[] { "=Appetizer", "ProductDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^", "SpriteRenderer" } },
        // a plate's dish refers to its own object in the scene; the holder of the placeholder made for it sits among the dish's
        // children, which the kitchen reads as ingredients
        ["City15:ProductManager.item"] = new[] { new[] { "^", "IngredientDetails", "SpriteRenderer" } },
        // Ramen street (J20, City16): a bowl holds its ramen (child 0) whose pieces the kitchen reads as ingredients; a tray its
        // dish ("Item", child 0) and a base with a child; a pan its noodles (child 0); a gyoza or takoyaki plate its garnish
        // (child 0); the serving plate a child; the product pickers their price
        ["RamenStreetKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1.6,1", "ProductMover" }, new[] { "Item", "ProductManager", "SpriteRenderer" }, new[] { "#1" },
            new[] { "Item/Noodles", "IngredientDetails", "SpriteRenderer", "inactive" },
        },
        ["RamenStreetKitchenManager.slab[0]"] = new[] { new[] { "=Bowl1" } },
        ["RamenStreetKitchenManager.slab[1]"] = new[] { new[] { "=Bowl2" } },
        ["RamenStreetKitchenManager.slab[2]"] = new[] { new[] { "=Bowl3" } },
        ["RamenStreetKitchenManager.slab[3]"] = new[] { new[] { "=Bowl4" } },
        ["RamenStreetKitchenManager.tray"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1" }, new[] { "Item", "ProductManager", "SpriteRenderer" }, new[] { "base", "SpriteRenderer" },
            new[] { "base/#0", "SpriteRenderer" },
        },
        ["RamenStreetKitchenManager.fryingPan"] = new[]
        {
            new[] { "", "FryingPanDetails" }, new[] { "#0/=NoodlesOnPan", "IngredientDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
        },
        // the raw noodles of each upgrade level, beside the pans
        ["RamenStreetKitchenManager.fryingPan[0]"] = new[]
        {
            new[] { "^/^/NoodlesRaw_0", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^/^/NoodlesRaw_1", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/NoodlesRaw_2", "BoxCollider:1,1,1", "ProductMover" }, new[] { "^/^/NoodlesRaw_3", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["RamenStreetKitchenManager.gyozaPlate"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0", "SpriteRenderer" } },
        ["RamenStreetKitchenManager.takoyakiPlate"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0", "SpriteRenderer" } },
        ["RamenStreetKitchenManager.mainPlate"] = new[] { new[] { "#0", "SpriteRenderer" } },
        ["RamenStreetKitchenManager.BrothPotSprite"] = new[] { new[] { "=Broth Pot", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["RamenStreetKitchenManager.kawaiiPlushiesPicker"] = new[] { new[] { "", "ProductDetails" } },
        // the chocolate sticks the player picks up at each upgrade level, and the box of them a tap reaches
        ["RamenStreetKitchenManager.chocolateSticksPicker"] = new[] { new[] { "=ChocolateSticksPicker", "ProductDetails", "SpriteRenderer", "active" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[0]"] = new[] { new[] { "^/ChocolateSticks_0", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[1]"] = new[] { new[] { "^/ChocolateSticks_1", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[2]"] = new[] { new[] { "^/ChocolateSticks_2", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.chocolateSticksPicker[3]"] = new[] { new[] { "^/ChocolateSticks_3", "BoxCollider:1,1,1", "ProductMover" } },
        ["RamenStreetKitchenManager.kitsuneMaskPicker"] = new[] { new[] { "", "ProductDetails" } },
        ["RamenStreetKitchenManager.japaneseFanPicker"] = new[] { new[] { "", "ProductDetails" } },
        ["City16:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        // the kitchen holds a dragged dish 7 % of the screen above the finger (StartGameplay's offsetY, 0.7 units here) and drops
        // it where the dish is, so a bowl or a customer a dish is dropped on reaches that far above its cell
        ["City16:CustomerHandler.Customers"] = new[] { new[] { "", "BoxCollider:1,1.6,1" } },
        ["City16:ProductManager.item"] = new[] { new[] { "^", "IngredientDetails", "SpriteRenderer" } },
        // Taco street (J21, City17): a plate holds its dish ("Item"); a chips plate its nachos ("NachoItem"); the plate stack two
        // children; a hard shell maker its cooker with its fryer, and the cooker's stages each a taco (child 0); the game
        // timer the cookers count on sits on the kitchen
        ["TacoKitchenManager.slab"] = new[] { new[] { "", "PlateDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "Item", "ProductManager", "SpriteRenderer" } },
        ["TacoKitchenManager.slab[0]"] = new[] { new[] { "=Plates_1" } },
        ["TacoKitchenManager.slab[1]"] = new[] { new[] { "=Plates_2" } },
        ["TacoKitchenManager.slab[2]"] = new[] { new[] { "=Plates_3" } },
        ["TacoKitchenManager.slab[3]"] = new[] { new[] { "=Plates_4" } },
        ["TacoKitchenManager.chips_Appatizer_Plates"] = new[] { new[] { "NachoItem", "ProductManager", "SpriteRenderer" } },
        // the plate stack (the level-1 tutorial taps it, so the scene shows it from the start), the plain tortillas, the
        // guacamole the player picks up and its bowl a tap reaches
        ["TacoKitchenManager.ingredient_Plate_Chunk"] = new[]
        {
            new[] { "=PlateChunk", "BoxCollider:1,1,1", "ProductMover", "active" }, new[] { "#0", "SpriteRenderer" }, new[] { "#1", "SpriteRenderer" },
        },
        ["TacoKitchenManager.ingredient_PlainTortilla_Chunk"] = new[] { new[] { "=PlainTortilla", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover", "active" } },
        ["TacoKitchenManager.ingredient_Guacamole_Picker"] = new[]
        {
            new[] { "=GuacamolePicker", "IngredientDetails", "SpriteRenderer", "active" }, new[] { "^/Guacamole", "BoxCollider:1,1,1", "ProductMover" },
        },
        ["TacoKitchenManager.ingredient_Cheese_Chunk"] = new[] { new[] { "#0" } },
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
            new[] { "=Taco_Cooked", "IngredientDetails", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "SpriteRenderer" },
        },
        ["TacoCooking.burnedObjectRef"] = new[] { new[] { "=Taco_Burned", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "SpriteRenderer" } },
        ["TacoKitchenManager.flanTray"] = new[] { new[] { "^/^", "GamePlayTimer" } },
        ["City17:CustomerHandler.item"] = new[] { new[] { "", "ProductDetails" } },
        ["City17:ProductManager.item"] = new[] { new[] { "^", "IngredientDetails", "SpriteRenderer" } },
    };

    static int nextCell;

    public static void Build(string scene)
    {
        // a key may name one scene first ("City4:Type.field"): that scene's data stands before every scene's
        PlayerLoop.ArrayLength = (type, field) =>
            lengths.TryGetValue(scene + ":" + type.Name + "." + field, out int n) || lengths.TryGetValue(type.Name + "." + field, out n) ? n : 0;
        PlayerLoop.PlaceholderMade = (key, go) =>
        {
            // an array's slot "Type.field[i]" takes its own, then what every slot of the field takes; one scene's data comes after
            // every scene's, so that it can size a collider otherwise
            int slot = key.IndexOf('[');
            foreach (string k in slot < 0 ? new[] { key } : new[] { key, key.Substring(0, slot) })
                foreach (string sk in new[] { k, scene + ":" + k })
                    if (children.TryGetValue(sk, out var list)) foreach (var child in list) Add(go.transform, child);
        };
        nextCell = 0;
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
            string[] part = spec[i].Split(':');
            Type type = Find(part[0]);
            if (type == null) continue;
            Component c = go.GetComponent(type) ?? go.AddComponent(type);
            // the art a sprite renderer shows is a blank sprite, under the name the code reads from it
            if (c is SpriteRenderer renderer && part.Length > 1) renderer.sprite = Blank(part[1]);
            else if (part.Length > 1) Size(c, Array.ConvertAll(part[1].Split(','), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
        }
        return go;
    }

    static Sprite Blank(string name)
    {
        Sprite sprite = Sprite.Create(null, new Rect(0f, 0f, 1f, 1f), Vector2.zero);
        sprite.name = name;
        return sprite;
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
