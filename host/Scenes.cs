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
        // Oriental street (J12, City6): four slabs (the slab machine's capacity, levels 0-3), a tofu, fish and steak pan for
        // each unit of capacity (tofu from 0, fish from 4, steak from 8), nine customers' scales, the order icons' four
        // scales; per upgrade level (0-3) the toppings, warmer storage and appetizer plates, sprites and pan sprite sets
        // (each three frames), per pudding level (0-2) its sprites; one green tea dispenser; the auto cooker's three targets
        // and raw sprites per level; a pudding tray of eight pieces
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
        ["AutoCookerPanAsian.tofuPanTarget"] = 3,
        ["AutoCookerPanAsian.fishPanTarget"] = 3,
        ["AutoCookerPanAsian.steakPanTarget"] = 3,
        ["AutoCookerPanAsian.tofuRaw"] = 4,
        ["AutoCookerPanAsian.fishRaw"] = 4,
        ["AutoCookerPanAsian.steakRaw"] = 4,
        ["City6:SpecialItem2UpgradeSprites.specialItem2Upgrade"] = 3,
        ["City6:SpecialItem2Upgrade.sprites"] = 8,
        // BBQ street (J13, City7): four main plates (the slab capacity, levels 0-3), two side trays (plate types 4 and 5), a
        // pork chop grill for each unit of capacity, nine customers' scales, ten order icon scales; per upgrade level (0-3)
        // the sides on the counter, their sprites, the plate and chop sprites, the merchandise, the mac'n'cheese and corn dog
        // plates, the root beer sprites; per key lime pie level (0-2) its sprites; one root beer dispenser; a key lime pie
        // tray of eight pieces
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
        ["City7:SpecialItem2UpgradeSprites.specialItem2Upgrade"] = 3,
        ["City7:SpecialItem2Upgrade.sprites"] = 8,
    };

    /// <summary>Each kitchen's dustbin (issue 7): the collider a dish is dropped on, shown from the start, and the lid states the kitchen switches.</summary>
    static readonly string[][] dustbin = { new[] { "=DustBin", "BoxCollider:1,1,1", "active" }, new[] { "open" }, new[] { "close" } };

    /// <summary>
    /// Scene data of the second kind: what the code finds by name or child index under the placeholder made for a field
    /// ("Type.field", each slot of an array, or "Type.field[i]", one slot; "City2:Type.field" in one scene only): a path below it ("#n" the child at index n, "" the placeholder itself, "=Name"
    /// the object reached so far by the name the code compares, "^" that object's parent), then its components;
    /// "BoxCollider:x,y,z" (or "BoxCollider2D:x,y") gives a collider the size a tap must reach; "active" shows an object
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
        // Oriental street (J12, City6). On the kitchen: its plates' scale, the raw tofu (its sprite's name is what the pan's
        // item is called while cooking, "Tofu_Cooking", and cooked, "Tofu") and the plate stack at each upgrade level. A slab
        // ("Plate1".."Plate4", open and empty) holds its dish "Item", whose toppings T, F, S, B, Sg and N stand for the
        // ingredients 35 to 40. A pan cooks its first child, the item a tap picks up (tofu pans on appliance 3, fish on 4,
        // steak on 6, each keeping its ingredient's name when cooked). The toppings at each level are on the counter. The
        // green tea glass stands under its dispenser, whose third child hides while it is carried; the pudding tray holds
        // SpecialItem2.
        ["AsianKitchenManager"] = new[]
        {
            new[] { "", "AsianKitchenManager.platesOrignalScale=1" },
            new[] { "Ingredient_Tofu_Raw_0", "SpriteRenderer.sprite=Tofu_", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Ingredient_Tofu_Raw_1", "SpriteRenderer.sprite=Tofu_", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Ingredient_Tofu_Raw_2", "SpriteRenderer.sprite=Tofu_", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "Ingredient_Tofu_Raw_3", "SpriteRenderer.sprite=Tofu_", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "PlateChunk_0", "ProductMover", "BoxCollider:1,1,1" }, new[] { "PlateChunk_1", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "PlateChunk_2", "ProductMover", "BoxCollider:1,1,1" }, new[] { "PlateChunk_3", "ProductMover", "BoxCollider:1,1,1" },
        },
        ["AsianKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=true", "PlateDetails.isUnlocked=true", "ProductMover", "BoxCollider:1,1,1" },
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
            new[] { "=Main Beverage", "SpriteRenderer", "ProductDetails.ID=213", "ProductDetails.price=4", "BeverageDispenser", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "^/#2" },
        },
        ["AsianKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        ["AsianKitchenManager.puddingTray"] = SpecialItemTray(),
        // BBQ street (J13, City7). On the kitchen: its plates' scale, the raw pork chops at each upgrade level and the plate
        // stack. A main plate ("plate1".."plate4", types 0-3) holds its dish "Item" with the pork chops (41, drawn in two
        // layers), grilled corn (44), grilled zucchini (46) and bread (48); a side tray ("Tray1", "Tray2", types 4 and 5)
        // holds mashed potato (42), hush puppies (43), bread and baked beans (49). A grill cooks its first child, the pork
        // chop a tap picks up. The sides at each level are on the counter. The root beer glass (ingredient 45) stands under
        // its dispenser; the key lime pie tray holds SpecialItem2.
        ["BBQKitchenManager"] = new[]
        {
            new[] { "", "BBQKitchenManager.platesOrignalScale=1" },
            new[] { "PorkChopsRaw_0", "ProductMover", "BoxCollider:1,1,1" }, new[] { "PorkChopsRaw_1", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "PorkChopsRaw_2", "ProductMover", "BoxCollider:1,1,1" }, new[] { "PorkChopsRaw_3", "ProductMover", "BoxCollider:1,1,1" },
            new[] { "PorkChopsPlatesChunk", "ProductMover", "BoxCollider:1,1,1" },
        },
        ["BBQKitchenManager.slab"] = new[]
        {
            new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=true", "PlateDetails.isUnlocked=true", "ProductMover", "BoxCollider:1,1,1" },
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
            new[] { "", "SpriteRenderer", "PlateDetails.isEmpty=true", "PlateDetails.isUnlocked=true", "ProductMover", "BoxCollider:1,1,1" },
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
        // an onboarding step that ends in a level gives the pause button back (BBQ street's tutorial, J13)
        ["InGameState.pauseBtn"] = new[] { new[] { "", "Button" } },
        ["BBQKitchenManager.KeyLimePieTray"] = SpecialItemTray(),
    };

    /// <summary>The cities (scene numbers) whose kitchen data places the special-item tray, SpecialItem2, under the kitchen.</summary>
    static readonly HashSet<int> trayInKitchen = new HashSet<int>
    {
        6, 7,   // Oriental and BBQ streets (J12, J13)
    };

    /// <summary>
    /// A special-item tray ("SpecialItem Parent", Oriental and BBQ streets): SpecialItem2 on the tray the kitchen's tap
    /// reaches, its eight pieces its only children (SpecialItem2 fills them from the last by child index), each with its
    /// shadow, which the tray's arrays reference by the same index.
    /// </summary>
    static string[][] SpecialItemTray()
    {
        var spec = new List<string[]>();
        string pieces = "", shadows = "";
        for (int i = 0; i < 8; i++)
        {
            spec.Add(new[] { "#" + i, "ProductDetails", "SpriteRenderer" });
            spec.Add(new[] { "#" + i + "/Shadow" });
            pieces += (i == 0 ? "" : ",") + "#" + i;
            shadows += (i == 0 ? "" : ",") + "#" + i + "/Shadow";
        }
        spec.Add(new[] { "=SpecialItem Parent", "ProductMover", "SpecialItem2", "BoxCollider:1,1,1", "SpecialItem2.specialItem2SpriteRenderer=" + pieces,
            "SpecialItem2.shadowObj=" + shadows, "SpecialItem2.selectedPeace=." });
        return spec.ToArray();
    }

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
            // a kitchen whose special-item tray the scene data places holds SpecialItem2 there, on the tray's own object
            var managers = new List<string> { "GameManager", "GameManager", "CustomerHandler", "CustomerSpawnHandler", "AutoCookerManager", "SpecialItem2", "LevelHandler" };
            if (trayInKitchen.Contains(n)) managers.Remove("SpecialItem2");
            Add(managers.ToArray());
            Add(new[] { "BoostUIHandler", "BoostUIHandler" });
            Add(new[] { "BeverageManager", "BeverageManager" });
            // Quests, missions, achievements, career (J05, J28-J30): the achievements state and the quest panel come with the
            // main menu's system; the managers the mission and achievement checks reach through their instance
            Add(new[] { "MissionSystemManager", "MissionSystemManager", "GPAchievementManager" });
            GameObject kitchen = Add(new[] { "Kitchen", cityKitchens[n - 1], "ProductManager" });
            // what the kitchen itself holds: the counter's objects that no field names, and its own inspector values
            if (children.TryGetValue(cityKitchens[n - 1], out var own)) foreach (var spec in own) Add(kitchen.transform, spec);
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
            if (spec[i].IndexOf('=') > 0) { SetValue(go, spec[i]); continue; }
            string[] part = spec[i].Split(':');
            Type type = Find(part[0]);
            if (type == null) continue;
            Component c = go.GetComponent(type) ?? go.AddComponent(type);
            if (part.Length > 1) Size(c, Array.ConvertAll(part[1].Split(','), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
        }
        return go;
    }

    /// <summary>
    /// "Type.member=value": what the inspector gives a component's field where the code reads it and nothing sets it (an
    /// id, a flag, a name's suffix, a scale): a number, a flag, text, ids separated by commas, a blank sprite of that name,
    /// or "." for a reference to the object itself. The component is added where the object has none.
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
        object v = vt == typeof(string) ? value
            : vt == typeof(int[]) ? (value == "" ? new int[0] : Array.ConvertAll(value.Split(','), int.Parse))
            : vt == typeof(Sprite) ? Blank<Sprite>(value)
            : vt.IsArray ? References(go.transform, value.Split(','), vt.GetElementType())
            : typeof(UnityEngine.Object).IsAssignableFrom(vt) ? Reference(go.transform, value, vt)
            : Convert.ChangeType(value, vt, System.Globalization.CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(c, v); else property.SetValue(c, v);
    }

    /// <summary>The objects at paths below t ("#n" the child at index n, "." t itself), as the element type.</summary>
    static Array References(Transform t, string[] paths, Type type)
    {
        Array refs = Array.CreateInstance(type, paths.Length);
        for (int i = 0; i < paths.Length; i++) refs.SetValue(Reference(t, paths[i], type), i);
        return refs;
    }

    static object Reference(Transform t, string path, Type type)
    {
        foreach (string part in path.Split('/'))
            if (part != ".") t = part.StartsWith("#") ? t.GetChild(int.Parse(part.Substring(1))) : t.Find(part);
        return type == typeof(GameObject) ? t.gameObject : type == typeof(Transform) ? t : (object)t.GetComponent(type);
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
