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
        // Breakfast street (J14, City8): four plates (the plate stack fills as many as its appliance's capacity, 4 at
        // most), eleven pans (egg pans 0-3, bacon 4-7, sausage 8-10, as the raw taps fill them), storage, food warmer
        // and appetizer plates as many as their capacity, the sprite and prefab sets by upgrade level (0 to 3), the pan
        // food's raw, cooked and burnt sprites, four delivery scales, the auto cooker's three targets, the nine customers'
        // scales; the street's 27 order items (245 to 271), and the Danish pastry tray's eight shadows (its stock)
        ["BreakfastKitchenManager.slab"] = 4,
        ["BreakfastKitchenManager.fryingPan"] = 11,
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
        ["AutoCookerBreakgast.eggPanTarget"] = 3,
        ["AutoCookerBreakgast.baconPanTarget"] = 3,
        ["AutoCookerBreakgast.sausagePanTarget"] = 3,
        ["AutoCookerBreakgast.eggkRaw"] = 4,
        ["AutoCookerBreakgast.baconRaw"] = 4,
        ["AutoCookerBreakgast.sausageRaw"] = 4,
        ["City8:CustomerHandler.item"] = 27,
        ["City8:SpecialItem2.shadowObj"] = 8,
        // Waffle street (J15, City9): four plates (as many as the plate stack's capacity), four domes, the maker's four
        // waffle slots, the prefabs, pickers, milkshake chunks and sprites by upgrade level (0 to 3), five delivery
        // scales, nine customers' scales, the street's 100 order items (272 to 371) and the cupcake tray's eight shadows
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
        ["City9:SpecialItem2.shadowObj"] = 8,
        // Bubble Tea street (J16, City11): four glasses and their shadows (as many as the glass stack's capacity), the
        // sprites and pickable chunks by upgrade level (0 to 3), each chunk's two objects (the stack and what a tap
        // carries), five delivery scales, nine customers' scales, six blenders, three boba and pretzel slots, five steamer
        // lights, the street's 55 order items (476 to 530) and the fortune cookie tray's eight shadows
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
        ["City11:SpecialItem2.shadowObj"] = 8,
    };

    /// <summary>Each kitchen's dustbin (issue 7): the collider a dish is dropped on, and the lid states the kitchen switches.</summary>
    static readonly string[][] dustbin = { new[] { "=DustBin", "BoxCollider:1,1,1", "active" }, new[] { "open" }, new[] { "close" } };

    /// <summary>
    /// Scene data of the second kind: what the code finds by name or child index under the placeholder made for a field
    /// ("Type.field", each slot of an array, or "Type.field[i]", one slot; "City2:Type.field" in one scene only): a path below it ("#n" the child at index n, "" the placeholder itself, "=Name"
    /// the object reached so far by the name the code compares, "^" that object's parent), then its components;
    /// "BoxCollider:x,y,z" (or "BoxCollider2D:x,y") gives a collider the size a tap must reach (other components take what
    /// Set reads: a sprite's name, an item's ID); "active" shows an object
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
        // Breakfast street (J14, City8). What the kitchen's taps compare by name, on the counter: the raw egg (its sprite
        // names the pan's food), the fried tomatoes and the toast of upgrade level 0, and the plate stack.
        ["BreakfastKitchenManager.fryingPan[0]"] = new[]
        {
            new[] { "^/^/Ingredient_Egg_Raw_0", "SpriteRenderer:Egg", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/Tomatoes_0", "SpriteRenderer:Tomatoes", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/Toast_0", "SpriteRenderer:Toast", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/PlateChunk_0", "SpriteRenderer:PlateChunk", "BoxCollider:1,1,1", "ProductMover" },
        },
        // a pan holds its food as child 0, taken from it to a plate
        ["BreakfastKitchenManager.fryingPan"] = new[] { new[] { "", "FryingPanDetails" }, new[] { "Item", "SpriteRenderer", "IngredientDetails", "BoxCollider:1,1,1", "ProductMover", "inactive" } },
        // the fried tomatoes, toast and beans of each upgrade level that a tap takes (as a copy), by the name the dustbin
        // compares, with the ingredient ID a plate adds
        ["BreakfastKitchenManager.tomatoesFry"] = new[] { new[] { "", "IngredientDetails:52", "SpriteRenderer" } },
        ["BreakfastKitchenManager.toast"] = new[] { new[] { "", "IngredientDetails:53", "SpriteRenderer" } },
        ["BreakfastKitchenManager.bakedBeans"] = new[] { new[] { "", "IngredientDetails:56", "SpriteRenderer" } },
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
            new[] { "", "PlateDetails", "SpriteRenderer:Plate", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "ProductManager", "SpriteRenderer" },
            new[] { "Item/E", "IngredientDetails:51", "SpriteRenderer", "inactive" }, new[] { "Item/Ft", "IngredientDetails:52", "SpriteRenderer", "inactive" },
            new[] { "Item/Tt", "IngredientDetails:53", "SpriteRenderer", "inactive" }, new[] { "Item/B", "IngredientDetails:54", "SpriteRenderer", "inactive" },
            new[] { "Item/Ss", "IngredientDetails:55", "SpriteRenderer", "inactive" }, new[] { "Item/Bn", "IngredientDetails:56", "SpriteRenderer", "inactive" },
        },
        ["BreakfastKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } },
        ["BreakfastKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["BreakfastKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["BreakfastKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        // an appetizer plate's overlay and dish
        ["BreakfastKitchenManager.appetizerPlates"] = new[] { new[] { "", "SpriteRenderer" }, new[] { "#0" }, new[] { "#1", "SpriteRenderer" } },
        // the Danish pastry tray: SpecialItem2 on the tray the kitchen shows, a piece for each of its eight slots
        ["BreakfastKitchenManager.danishPastryTray"] = new[]
        {
            new[] { "=SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "#0", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "#1", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "#2", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "#3", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "#4", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "#5", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "#6", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "#7", "ProductDetails", "SpriteRenderer", "inactive" },
        },
        // the order items by product ID: a dish by its ingredients in ascending order (placeholders: egg 245, bacon 246,
        // sausage 247 alone, then each with fried tomatoes, toast, beans and their pairs and all three), the orange juice
        // 248, the pancake 249, the Danish pastry 271
        ["City8:CustomerHandler.item"] = new[] { new[] { "", "SpriteRenderer" } },
        ["City8:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails:245:51" } },
        ["City8:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails:246:54" } },
        ["City8:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails:247:55" } },
        ["City8:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails:248" } },
        ["City8:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails:249" } },
        ["City8:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails:250:51,52" } },
        ["City8:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails:251:51,53" } },
        ["City8:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails:252:51,56" } },
        ["City8:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails:253:51,52,53" } },
        ["City8:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails:254:51,52,56" } },
        ["City8:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails:255:51,53,56" } },
        ["City8:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails:256:51,52,53,56" } },
        ["City8:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails:257:52,54" } },
        ["City8:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails:258:53,54" } },
        ["City8:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails:259:54,56" } },
        ["City8:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails:260:52,53,54" } },
        ["City8:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails:261:52,54,56" } },
        ["City8:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails:262:53,54,56" } },
        ["City8:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails:263:52,53,54,56" } },
        ["City8:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails:264:52,55" } },
        ["City8:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails:265:53,55" } },
        ["City8:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails:266:55,56" } },
        ["City8:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails:267:52,53,55" } },
        ["City8:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails:268:52,55,56" } },
        ["City8:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails:269:53,55,56" } },
        ["City8:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails:270:52,53,55,56" } },
        ["City8:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails:271" } },
        // Waffle street (J15, City9). On the counter: the waffle maker (its waffles Waffle_0.. are what a tap carries),
        // the chocolate syrup dispenser, the vanilla milkshake and the plate stack of upgrade level 0, and the cupcake tray
        // (SpecialItem2) with a piece for each of its eight slots.
        ["WaffleKitchenManager.WaffleSlab"] = new[]
        {
            new[] { "^/^/WaffleMaker", "WaffleMaker", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/ChocolateSyrup_0", "SpriteRenderer:ChocolateSyrup", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/VanilaMilkShake_0", "SpriteRenderer:VanilaMilkShake", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/PlateChunk_0", "SpriteRenderer:PlateChunk", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/SpecialItem Parent/#0", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#1", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "^/^/SpecialItem Parent/#2", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#3", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "^/^/SpecialItem Parent/#4", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#5", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "^/^/SpecialItem Parent/#6", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#7", "ProductDetails", "SpriteRenderer", "inactive" },
            // the slab a waffle stack is built on (a name with "Slab"), its layers by name with their IDs: W waffle,
            // I ice cream and the syrups Chs chocolate, Ss strawberry, Ms maple, Bs blueberry (each with its ice cream overlay)
            new[] { "", "ProductManager", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "W", "IngredientDetails:57", "SpriteRenderer", "inactive" }, new[] { "Chs", "IngredientDetails:58", "SpriteRenderer", "inactive" },
            new[] { "Chs/#0", "SpriteRenderer" },
            new[] { "Ss", "IngredientDetails:62", "SpriteRenderer", "inactive" }, new[] { "Ss/#0", "SpriteRenderer" },
            new[] { "Ms", "IngredientDetails:63", "SpriteRenderer", "inactive" }, new[] { "Ms/#0", "SpriteRenderer" },
            new[] { "I", "IngredientDetails:64", "SpriteRenderer", "inactive" },
            new[] { "Bs", "IngredientDetails:65", "SpriteRenderer", "inactive" }, new[] { "Bs/#0", "SpriteRenderer" },
        },
        // the level's tutorial (its first order, 272) gives the pause button back at each step's end
        ["InGameState.pauseBtn"] = new[] { new[] { "", "Button" } },
        ["WaffleMaker.waffles"] = new[] { new[] { "", "IngredientDetails:57", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" } },
        ["WaffleMaker.waffles[0]"] = new[] { new[] { "=Waffle_0" } }, ["WaffleMaker.waffles[1]"] = new[] { new[] { "=Waffle_1" } },
        ["WaffleMaker.waffles[2]"] = new[] { new[] { "=Waffle_2" } }, ["WaffleMaker.waffles[3]"] = new[] { new[] { "=Waffle_3" } },
        // what a tap carries away (as a copy), by the name the kitchen compares, with the ID the slab adds or the
        // customer is served
        ["WaffleKitchenManager.chocolateSyrup"] = new[] { new[] { "", "IngredientDetails:58", "SpriteRenderer" } },
        ["WaffleKitchenManager.chocolateSyrup[0]"] = new[] { new[] { "=ChocolateSyrup_0" } }, ["WaffleKitchenManager.chocolateSyrup[1]"] = new[] { new[] { "=ChocolateSyrup_1" } },
        ["WaffleKitchenManager.chocolateSyrup[2]"] = new[] { new[] { "=ChocolateSyrup_2" } }, ["WaffleKitchenManager.chocolateSyrup[3]"] = new[] { new[] { "=ChocolateSyrup_3" } },
        ["WaffleKitchenManager.vanilaMilkShake"] = new[] { new[] { "", "ProductDetails:369", "SpriteRenderer" } },
        // a plate holds its dish as child "Item", with the slab's layers by the same names and the fruit B banana,
        // Str strawberry and Bb blackberry
        ["WaffleKitchenManager.slab"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer:Plate", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "ProductManager", "SpriteRenderer" },
            new[] { "Item/W", "IngredientDetails:57", "SpriteRenderer", "inactive" }, new[] { "Item/Chs", "IngredientDetails:58", "SpriteRenderer", "inactive" },
            new[] { "Item/Chs/#0", "SpriteRenderer" }, new[] { "Item/B", "IngredientDetails:59", "SpriteRenderer", "inactive" },
            new[] { "Item/Str", "IngredientDetails:60", "SpriteRenderer", "inactive" }, new[] { "Item/Bb", "IngredientDetails:61", "SpriteRenderer", "inactive" },
            new[] { "Item/Ss", "IngredientDetails:62", "SpriteRenderer", "inactive" }, new[] { "Item/Ss/#0", "SpriteRenderer" },
            new[] { "Item/Ms", "IngredientDetails:63", "SpriteRenderer", "inactive" }, new[] { "Item/Ms/#0", "SpriteRenderer" },
            new[] { "Item/I", "IngredientDetails:64", "SpriteRenderer", "inactive" },
            new[] { "Item/Bs", "IngredientDetails:65", "SpriteRenderer", "inactive" }, new[] { "Item/Bs/#0", "SpriteRenderer" },
        },
        ["WaffleKitchenManager.slab[0]"] = new[] { new[] { "=Plate1" } },
        ["WaffleKitchenManager.slab[1]"] = new[] { new[] { "=Plate2" } },
        ["WaffleKitchenManager.slab[2]"] = new[] { new[] { "=Plate3" } },
        ["WaffleKitchenManager.slab[3]"] = new[] { new[] { "=Plate4" } },
        // a dome (a name with "Storage", opened from level 4) keeps a dish as child 0 and shows a waffle as child 2
        ["WaffleKitchenManager.StorageItems"] = new[]
        {
            new[] { "", "StorageDetails", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "ProductManager", "SpriteRenderer", "inactive" },
            new[] { "#2", "SpriteRenderer" },
        },
        ["WaffleKitchenManager.StorageItems[0]"] = new[] { new[] { "=Storage1", "StorageDetails:0" } },
        ["WaffleKitchenManager.StorageItems[1]"] = new[] { new[] { "=Storage2", "StorageDetails:1" } },
        ["WaffleKitchenManager.StorageItems[2]"] = new[] { new[] { "=Storage3", "StorageDetails:2" } },
        ["WaffleKitchenManager.StorageItems[3]"] = new[] { new[] { "=Storage4", "StorageDetails:3" } },
        ["WaffleKitchenManager.storageContainerTop"] = new[] { new[] { "", "SpriteRenderer" } },
        ["WaffleKitchenManager.storageContainerBase"] = new[] { new[] { "", "SpriteRenderer" } },
        // the order items by product ID: a waffle dish by its ingredients in ascending order (placeholders: the waffle,
        // the ice cream or both, each with one syrup (chocolate, strawberry, maple, blueberry), each with no fruit, one,
        // two or all three, 272 to 367), the red velvet hot chocolate 368, the vanilla 369 and chocolate 370 milkshakes,
        // the cupcake 371
        ["City9:CustomerHandler.item"] = new[] { new[] { "", "SpriteRenderer" } },
        ["City9:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails:272:57,58" } }, ["City9:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails:273:57,58,59" } },
        ["City9:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails:274:57,58,60" } }, ["City9:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails:275:57,58,61" } },
        ["City9:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails:276:57,58,59,60" } }, ["City9:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails:277:57,58,59,61" } },
        ["City9:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails:278:57,58,60,61" } }, ["City9:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails:279:57,58,59,60,61" } },
        ["City9:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails:280:57,62" } }, ["City9:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails:281:57,59,62" } },
        ["City9:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails:282:57,60,62" } }, ["City9:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails:283:57,61,62" } },
        ["City9:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails:284:57,59,60,62" } }, ["City9:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails:285:57,59,61,62" } },
        ["City9:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails:286:57,60,61,62" } }, ["City9:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails:287:57,59,60,61,62" } },
        ["City9:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails:288:57,63" } }, ["City9:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails:289:57,59,63" } },
        ["City9:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails:290:57,60,63" } }, ["City9:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails:291:57,61,63" } },
        ["City9:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails:292:57,59,60,63" } }, ["City9:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails:293:57,59,61,63" } },
        ["City9:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails:294:57,60,61,63" } }, ["City9:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails:295:57,59,60,61,63" } },
        ["City9:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails:296:57,65" } }, ["City9:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails:297:57,59,65" } },
        ["City9:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails:298:57,60,65" } }, ["City9:CustomerHandler.item[27]"] = new[] { new[] { "", "ProductDetails:299:57,61,65" } },
        ["City9:CustomerHandler.item[28]"] = new[] { new[] { "", "ProductDetails:300:57,59,60,65" } }, ["City9:CustomerHandler.item[29]"] = new[] { new[] { "", "ProductDetails:301:57,59,61,65" } },
        ["City9:CustomerHandler.item[30]"] = new[] { new[] { "", "ProductDetails:302:57,60,61,65" } }, ["City9:CustomerHandler.item[31]"] = new[] { new[] { "", "ProductDetails:303:57,59,60,61,65" } },
        ["City9:CustomerHandler.item[32]"] = new[] { new[] { "", "ProductDetails:304:58,64" } }, ["City9:CustomerHandler.item[33]"] = new[] { new[] { "", "ProductDetails:305:58,59,64" } },
        ["City9:CustomerHandler.item[34]"] = new[] { new[] { "", "ProductDetails:306:58,60,64" } }, ["City9:CustomerHandler.item[35]"] = new[] { new[] { "", "ProductDetails:307:58,61,64" } },
        ["City9:CustomerHandler.item[36]"] = new[] { new[] { "", "ProductDetails:308:58,59,60,64" } }, ["City9:CustomerHandler.item[37]"] = new[] { new[] { "", "ProductDetails:309:58,59,61,64" } },
        ["City9:CustomerHandler.item[38]"] = new[] { new[] { "", "ProductDetails:310:58,60,61,64" } }, ["City9:CustomerHandler.item[39]"] = new[] { new[] { "", "ProductDetails:311:58,59,60,61,64" } },
        ["City9:CustomerHandler.item[40]"] = new[] { new[] { "", "ProductDetails:312:62,64" } }, ["City9:CustomerHandler.item[41]"] = new[] { new[] { "", "ProductDetails:313:59,62,64" } },
        ["City9:CustomerHandler.item[42]"] = new[] { new[] { "", "ProductDetails:314:60,62,64" } }, ["City9:CustomerHandler.item[43]"] = new[] { new[] { "", "ProductDetails:315:61,62,64" } },
        ["City9:CustomerHandler.item[44]"] = new[] { new[] { "", "ProductDetails:316:59,60,62,64" } }, ["City9:CustomerHandler.item[45]"] = new[] { new[] { "", "ProductDetails:317:59,61,62,64" } },
        ["City9:CustomerHandler.item[46]"] = new[] { new[] { "", "ProductDetails:318:60,61,62,64" } }, ["City9:CustomerHandler.item[47]"] = new[] { new[] { "", "ProductDetails:319:59,60,61,62,64" } },
        ["City9:CustomerHandler.item[48]"] = new[] { new[] { "", "ProductDetails:320:63,64" } }, ["City9:CustomerHandler.item[49]"] = new[] { new[] { "", "ProductDetails:321:59,63,64" } },
        ["City9:CustomerHandler.item[50]"] = new[] { new[] { "", "ProductDetails:322:60,63,64" } }, ["City9:CustomerHandler.item[51]"] = new[] { new[] { "", "ProductDetails:323:61,63,64" } },
        ["City9:CustomerHandler.item[52]"] = new[] { new[] { "", "ProductDetails:324:59,60,63,64" } }, ["City9:CustomerHandler.item[53]"] = new[] { new[] { "", "ProductDetails:325:59,61,63,64" } },
        ["City9:CustomerHandler.item[54]"] = new[] { new[] { "", "ProductDetails:326:60,61,63,64" } }, ["City9:CustomerHandler.item[55]"] = new[] { new[] { "", "ProductDetails:327:59,60,61,63,64" } },
        ["City9:CustomerHandler.item[56]"] = new[] { new[] { "", "ProductDetails:328:64,65" } }, ["City9:CustomerHandler.item[57]"] = new[] { new[] { "", "ProductDetails:329:59,64,65" } },
        ["City9:CustomerHandler.item[58]"] = new[] { new[] { "", "ProductDetails:330:60,64,65" } }, ["City9:CustomerHandler.item[59]"] = new[] { new[] { "", "ProductDetails:331:61,64,65" } },
        ["City9:CustomerHandler.item[60]"] = new[] { new[] { "", "ProductDetails:332:59,60,64,65" } }, ["City9:CustomerHandler.item[61]"] = new[] { new[] { "", "ProductDetails:333:59,61,64,65" } },
        ["City9:CustomerHandler.item[62]"] = new[] { new[] { "", "ProductDetails:334:60,61,64,65" } }, ["City9:CustomerHandler.item[63]"] = new[] { new[] { "", "ProductDetails:335:59,60,61,64,65" } },
        ["City9:CustomerHandler.item[64]"] = new[] { new[] { "", "ProductDetails:336:57,58,64" } }, ["City9:CustomerHandler.item[65]"] = new[] { new[] { "", "ProductDetails:337:57,58,59,64" } },
        ["City9:CustomerHandler.item[66]"] = new[] { new[] { "", "ProductDetails:338:57,58,60,64" } }, ["City9:CustomerHandler.item[67]"] = new[] { new[] { "", "ProductDetails:339:57,58,61,64" } },
        ["City9:CustomerHandler.item[68]"] = new[] { new[] { "", "ProductDetails:340:57,58,59,60,64" } }, ["City9:CustomerHandler.item[69]"] = new[] { new[] { "", "ProductDetails:341:57,58,59,61,64" } },
        ["City9:CustomerHandler.item[70]"] = new[] { new[] { "", "ProductDetails:342:57,58,60,61,64" } }, ["City9:CustomerHandler.item[71]"] = new[] { new[] { "", "ProductDetails:343:57,58,59,60,61,64" } },
        ["City9:CustomerHandler.item[72]"] = new[] { new[] { "", "ProductDetails:344:57,62,64" } }, ["City9:CustomerHandler.item[73]"] = new[] { new[] { "", "ProductDetails:345:57,59,62,64" } },
        ["City9:CustomerHandler.item[74]"] = new[] { new[] { "", "ProductDetails:346:57,60,62,64" } }, ["City9:CustomerHandler.item[75]"] = new[] { new[] { "", "ProductDetails:347:57,61,62,64" } },
        ["City9:CustomerHandler.item[76]"] = new[] { new[] { "", "ProductDetails:348:57,59,60,62,64" } }, ["City9:CustomerHandler.item[77]"] = new[] { new[] { "", "ProductDetails:349:57,59,61,62,64" } },
        ["City9:CustomerHandler.item[78]"] = new[] { new[] { "", "ProductDetails:350:57,60,61,62,64" } }, ["City9:CustomerHandler.item[79]"] = new[] { new[] { "", "ProductDetails:351:57,59,60,61,62,64" } },
        ["City9:CustomerHandler.item[80]"] = new[] { new[] { "", "ProductDetails:352:57,63,64" } }, ["City9:CustomerHandler.item[81]"] = new[] { new[] { "", "ProductDetails:353:57,59,63,64" } },
        ["City9:CustomerHandler.item[82]"] = new[] { new[] { "", "ProductDetails:354:57,60,63,64" } }, ["City9:CustomerHandler.item[83]"] = new[] { new[] { "", "ProductDetails:355:57,61,63,64" } },
        ["City9:CustomerHandler.item[84]"] = new[] { new[] { "", "ProductDetails:356:57,59,60,63,64" } }, ["City9:CustomerHandler.item[85]"] = new[] { new[] { "", "ProductDetails:357:57,59,61,63,64" } },
        ["City9:CustomerHandler.item[86]"] = new[] { new[] { "", "ProductDetails:358:57,60,61,63,64" } }, ["City9:CustomerHandler.item[87]"] = new[] { new[] { "", "ProductDetails:359:57,59,60,61,63,64" } },
        ["City9:CustomerHandler.item[88]"] = new[] { new[] { "", "ProductDetails:360:57,64,65" } }, ["City9:CustomerHandler.item[89]"] = new[] { new[] { "", "ProductDetails:361:57,59,64,65" } },
        ["City9:CustomerHandler.item[90]"] = new[] { new[] { "", "ProductDetails:362:57,60,64,65" } }, ["City9:CustomerHandler.item[91]"] = new[] { new[] { "", "ProductDetails:363:57,61,64,65" } },
        ["City9:CustomerHandler.item[92]"] = new[] { new[] { "", "ProductDetails:364:57,59,60,64,65" } }, ["City9:CustomerHandler.item[93]"] = new[] { new[] { "", "ProductDetails:365:57,59,61,64,65" } },
        ["City9:CustomerHandler.item[94]"] = new[] { new[] { "", "ProductDetails:366:57,60,61,64,65" } }, ["City9:CustomerHandler.item[95]"] = new[] { new[] { "", "ProductDetails:367:57,59,60,61,64,65" } },
        ["City9:CustomerHandler.item[96]"] = new[] { new[] { "", "ProductDetails:368" } }, ["City9:CustomerHandler.item[97]"] = new[] { new[] { "", "ProductDetails:369" } },
        ["City9:CustomerHandler.item[98]"] = new[] { new[] { "", "ProductDetails:370" } }, ["City9:CustomerHandler.item[99]"] = new[] { new[] { "", "ProductDetails:371" } },
        // Bubble Tea street (J16, City11). On the counter: the lime matcha bowl (its ID starts its blender), the blenders
        // (JuiceMaker), the boba steamer, the whipped cream, the balloons, the glass stack of upgrade level 0, the pretzel
        // oven and the fortune cookie tray (SpecialItem2) with a piece for each of its eight slots.
        ["BubbleTeaKitchenManager.whipperedcreamSpoonOnIcecream"] = new[]
        {
            new[] { "^/^/Lime_Matcha_0", "IngredientDetails:77", "SpriteRenderer:LimeMatcha", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/JuiceMaker", "JuiceMaker" },
            new[] { "^/^/BobaSteamer", "BobaSteamer", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/WhippedCream_0", "SpriteRenderer:WhippedCream", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/Baloon_0", "SpriteRenderer:Baloon", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/GlassChunk_0", "SpriteRenderer:GlassChunk", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/Pretzel Oven Maker", "PretzelOvenMaker", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/SpecialItem Parent", "SpecialItem2", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "^/^/SpecialItem Parent/#0", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#1", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "^/^/SpecialItem Parent/#2", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#3", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "^/^/SpecialItem Parent/#4", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#5", "ProductDetails", "SpriteRenderer", "inactive" },
            new[] { "^/^/SpecialItem Parent/#6", "ProductDetails", "SpriteRenderer", "inactive" }, new[] { "^/^/SpecialItem Parent/#7", "ProductDetails", "SpriteRenderer", "inactive" },
        },
        // a blender's juice (the name the kitchen compares, the ID a glass adds), on its blender (JuiceDetails, by the
        // blender's index) with its lid (child 0)
        ["JuiceMaker.juiceMakers/Blender.juiceMakerJuice"] = new[] { new[] { "", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" }, new[] { "#0", "SpriteRenderer" } },
        ["JuiceMaker.juiceMakers[0]/Blender.juiceMakerJuice"] = new[] { new[] { "=Blueberry_blackberry_Juice", "IngredientDetails:82" }, new[] { "^", "JuiceDetails:0" } },
        ["JuiceMaker.juiceMakers[1]/Blender.juiceMakerJuice"] = new[] { new[] { "=Coconut_Vanila_Juice", "IngredientDetails:79" }, new[] { "^", "JuiceDetails:1" } },
        ["JuiceMaker.juiceMakers[2]/Blender.juiceMakerJuice"] = new[] { new[] { "=Strawberry_Raspberry_Juice", "IngredientDetails:83" }, new[] { "^", "JuiceDetails:2" } },
        ["JuiceMaker.juiceMakers[3]/Blender.juiceMakerJuice"] = new[] { new[] { "=Taro_Lavender_Juice", "IngredientDetails:78" }, new[] { "^", "JuiceDetails:3" } },
        ["JuiceMaker.juiceMakers[4]/Blender.juiceMakerJuice"] = new[] { new[] { "=Lime_Matcha_Juice", "IngredientDetails:77" }, new[] { "^", "JuiceDetails:4" } },
        ["JuiceMaker.juiceMakers[5]/Blender.juiceMakerJuice"] = new[] { new[] { "=Mango_PassionFruit_Juice", "IngredientDetails:80" }, new[] { "^", "JuiceDetails:5" } },
        // the steamer's bobas, named from 1, with the ID a glass adds
        ["BobaSteamer.boba"] = new[] { new[] { "", "IngredientDetails:84", "SpriteRenderer", "BoxCollider:1,1,1", "ProductMover" } },
        ["BobaSteamer.boba[0]"] = new[] { new[] { "=Boba_1" } }, ["BobaSteamer.boba[1]"] = new[] { new[] { "=Boba_2" } }, ["BobaSteamer.boba[2]"] = new[] { new[] { "=Boba_3" } },
        // what a tap on the whipped cream, the balloons and the other merchandise carries (the chunk's object 1): the
        // ingredient a glass adds, or the product a customer is served
        ["BubbleTeaKitchenManager.whippedCreameChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "IngredientDetails:76", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[0]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_0" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[1]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_1" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[2]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_2" } },
        ["BubbleTeaKitchenManager.whippedCreameChunk[3]/IngredientChunk.obj[1]"] = new[] { new[] { "=WhippedCream_3" } },
        ["BubbleTeaKitchenManager.baloonChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails:524", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.cupChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails:525", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.lolipopChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails:526", "SpriteRenderer" } },
        ["BubbleTeaKitchenManager.popcornChunk/IngredientChunk.obj[1]"] = new[] { new[] { "", "ProductDetails:527", "SpriteRenderer" } },
        // a glass (a name with "Glass"; its PlateDetails.ID picks its shadow) holds its tea as child "Item", and the tea
        // its layers by name with their IDs: Wcr whipped cream, the teas Lmch lime matcha, Tlv taro lavender, Cvl coconut
        // vanilla, Mpf mango passion fruit, Bbr blueberry blackberry, Strrs strawberry raspberry, FGs fruit garnish, Boba
        ["BubbleTeaKitchenManager.glass"] = new[]
        {
            new[] { "", "PlateDetails", "SpriteRenderer:Glass", "BoxCollider:1,1,1", "ProductMover" },
            new[] { "Item", "ProductManager", "SpriteRenderer" },
            new[] { "Item/Wcr", "IngredientDetails:76", "SpriteRenderer", "inactive" }, new[] { "Item/Lmch", "IngredientDetails:77", "SpriteRenderer", "inactive" },
            new[] { "Item/Tlv", "IngredientDetails:78", "SpriteRenderer", "inactive" }, new[] { "Item/Cvl", "IngredientDetails:79", "SpriteRenderer", "inactive" },
            new[] { "Item/Mpf", "IngredientDetails:80", "SpriteRenderer", "inactive" }, new[] { "Item/FGs", "IngredientDetails:81", "SpriteRenderer", "inactive" },
            new[] { "Item/Bbr", "IngredientDetails:82", "SpriteRenderer", "inactive" }, new[] { "Item/Strrs", "IngredientDetails:83", "SpriteRenderer", "inactive" },
            new[] { "Item/Boba", "IngredientDetails:84", "SpriteRenderer", "inactive" },
        },
        ["BubbleTeaKitchenManager.glass[0]"] = new[] { new[] { "=Glass1", "PlateDetails:0" } },
        ["BubbleTeaKitchenManager.glass[1]"] = new[] { new[] { "=Glass2", "PlateDetails:1" } },
        ["BubbleTeaKitchenManager.glass[2]"] = new[] { new[] { "=Glass3", "PlateDetails:2" } },
        ["BubbleTeaKitchenManager.glass[3]"] = new[] { new[] { "=Glass4", "PlateDetails:3" } },
        // the order items by product ID: a tea by its ingredients in ascending order (placeholders: lime matcha, taro
        // lavender, coconut vanilla, mango passion fruit, blueberry blackberry, strawberry raspberry, each alone, with
        // whipped cream, fruit garnish, boba, boba and cream, cream and garnish, garnish and boba, all three, 476 to 523),
        // the balloon 524, cups 525, lollipop 526, popcorn 527, pretzel 528, 529, the fortune cookies 530
        ["City11:CustomerHandler.item"] = new[] { new[] { "", "SpriteRenderer" } },
        ["City11:CustomerHandler.item[0]"] = new[] { new[] { "", "ProductDetails:476:77" } }, ["City11:CustomerHandler.item[1]"] = new[] { new[] { "", "ProductDetails:477:76,77" } },
        ["City11:CustomerHandler.item[2]"] = new[] { new[] { "", "ProductDetails:478:77,81" } }, ["City11:CustomerHandler.item[3]"] = new[] { new[] { "", "ProductDetails:479:77,84" } },
        ["City11:CustomerHandler.item[4]"] = new[] { new[] { "", "ProductDetails:480:76,77,84" } }, ["City11:CustomerHandler.item[5]"] = new[] { new[] { "", "ProductDetails:481:76,77,81" } },
        ["City11:CustomerHandler.item[6]"] = new[] { new[] { "", "ProductDetails:482:77,81,84" } }, ["City11:CustomerHandler.item[7]"] = new[] { new[] { "", "ProductDetails:483:76,77,81,84" } },
        ["City11:CustomerHandler.item[8]"] = new[] { new[] { "", "ProductDetails:484:78" } }, ["City11:CustomerHandler.item[9]"] = new[] { new[] { "", "ProductDetails:485:76,78" } },
        ["City11:CustomerHandler.item[10]"] = new[] { new[] { "", "ProductDetails:486:78,81" } }, ["City11:CustomerHandler.item[11]"] = new[] { new[] { "", "ProductDetails:487:78,84" } },
        ["City11:CustomerHandler.item[12]"] = new[] { new[] { "", "ProductDetails:488:76,78,84" } }, ["City11:CustomerHandler.item[13]"] = new[] { new[] { "", "ProductDetails:489:76,78,81" } },
        ["City11:CustomerHandler.item[14]"] = new[] { new[] { "", "ProductDetails:490:78,81,84" } }, ["City11:CustomerHandler.item[15]"] = new[] { new[] { "", "ProductDetails:491:76,78,81,84" } },
        ["City11:CustomerHandler.item[16]"] = new[] { new[] { "", "ProductDetails:492:79" } }, ["City11:CustomerHandler.item[17]"] = new[] { new[] { "", "ProductDetails:493:76,79" } },
        ["City11:CustomerHandler.item[18]"] = new[] { new[] { "", "ProductDetails:494:79,81" } }, ["City11:CustomerHandler.item[19]"] = new[] { new[] { "", "ProductDetails:495:79,84" } },
        ["City11:CustomerHandler.item[20]"] = new[] { new[] { "", "ProductDetails:496:76,79,84" } }, ["City11:CustomerHandler.item[21]"] = new[] { new[] { "", "ProductDetails:497:76,79,81" } },
        ["City11:CustomerHandler.item[22]"] = new[] { new[] { "", "ProductDetails:498:79,81,84" } }, ["City11:CustomerHandler.item[23]"] = new[] { new[] { "", "ProductDetails:499:76,79,81,84" } },
        ["City11:CustomerHandler.item[24]"] = new[] { new[] { "", "ProductDetails:500:80" } }, ["City11:CustomerHandler.item[25]"] = new[] { new[] { "", "ProductDetails:501:76,80" } },
        ["City11:CustomerHandler.item[26]"] = new[] { new[] { "", "ProductDetails:502:80,81" } }, ["City11:CustomerHandler.item[27]"] = new[] { new[] { "", "ProductDetails:503:80,84" } },
        ["City11:CustomerHandler.item[28]"] = new[] { new[] { "", "ProductDetails:504:76,80,84" } }, ["City11:CustomerHandler.item[29]"] = new[] { new[] { "", "ProductDetails:505:76,80,81" } },
        ["City11:CustomerHandler.item[30]"] = new[] { new[] { "", "ProductDetails:506:80,81,84" } }, ["City11:CustomerHandler.item[31]"] = new[] { new[] { "", "ProductDetails:507:76,80,81,84" } },
        ["City11:CustomerHandler.item[32]"] = new[] { new[] { "", "ProductDetails:508:82" } }, ["City11:CustomerHandler.item[33]"] = new[] { new[] { "", "ProductDetails:509:76,82" } },
        ["City11:CustomerHandler.item[34]"] = new[] { new[] { "", "ProductDetails:510:81,82" } }, ["City11:CustomerHandler.item[35]"] = new[] { new[] { "", "ProductDetails:511:82,84" } },
        ["City11:CustomerHandler.item[36]"] = new[] { new[] { "", "ProductDetails:512:76,82,84" } }, ["City11:CustomerHandler.item[37]"] = new[] { new[] { "", "ProductDetails:513:76,81,82" } },
        ["City11:CustomerHandler.item[38]"] = new[] { new[] { "", "ProductDetails:514:81,82,84" } }, ["City11:CustomerHandler.item[39]"] = new[] { new[] { "", "ProductDetails:515:76,81,82,84" } },
        ["City11:CustomerHandler.item[40]"] = new[] { new[] { "", "ProductDetails:516:83" } }, ["City11:CustomerHandler.item[41]"] = new[] { new[] { "", "ProductDetails:517:76,83" } },
        ["City11:CustomerHandler.item[42]"] = new[] { new[] { "", "ProductDetails:518:81,83" } }, ["City11:CustomerHandler.item[43]"] = new[] { new[] { "", "ProductDetails:519:83,84" } },
        ["City11:CustomerHandler.item[44]"] = new[] { new[] { "", "ProductDetails:520:76,83,84" } }, ["City11:CustomerHandler.item[45]"] = new[] { new[] { "", "ProductDetails:521:76,81,83" } },
        ["City11:CustomerHandler.item[46]"] = new[] { new[] { "", "ProductDetails:522:81,83,84" } }, ["City11:CustomerHandler.item[47]"] = new[] { new[] { "", "ProductDetails:523:76,81,83,84" } },
        ["City11:CustomerHandler.item[48]"] = new[] { new[] { "", "ProductDetails:524" } }, ["City11:CustomerHandler.item[49]"] = new[] { new[] { "", "ProductDetails:525" } },
        ["City11:CustomerHandler.item[50]"] = new[] { new[] { "", "ProductDetails:526" } }, ["City11:CustomerHandler.item[51]"] = new[] { new[] { "", "ProductDetails:527" } },
        ["City11:CustomerHandler.item[52]"] = new[] { new[] { "", "ProductDetails:528" } }, ["City11:CustomerHandler.item[53]"] = new[] { new[] { "", "ProductDetails:529" } },
        ["City11:CustomerHandler.item[54]"] = new[] { new[] { "", "ProductDetails:530" } },
    };

    /// <summary>The city scenes whose kitchen holds SpecialItem2 on its special-item tray.</summary>
    static readonly string[] specialItemTrays = { "City8", "City9", "City11" };

    static int nextCell;

    public static void Build(string scene)
    {
        // a key may name one scene first ("City4:Type.field"): that scene's data stands before every scene's
        PlayerLoop.ArrayLength = (type, field) =>
            lengths.TryGetValue(scene + ":" + type.Name + "." + field, out int n) || lengths.TryGetValue(type.Name + "." + field, out n) ? n : 0;
        PlayerLoop.PlaceholderMade = (key, go) =>
        {
            foreach (string k in Keys(key))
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
            // SpecialItem2 sits on the kitchen's special-item tray where the scene data puts one there
            Add(Array.FindAll(new[] { "GameManager", "GameManager", "CustomerHandler", "CustomerSpawnHandler", "AutoCookerManager", "SpecialItem2", "LevelHandler" },
                c => c != "SpecialItem2" || Array.IndexOf(specialItemTrays, scene) < 0));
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
            string[] part = spec[i].Split(':');
            Type type = Find(part[0]);
            if (type == null) continue;
            Component c = go.GetComponent(type) ?? go.AddComponent(type);
            if (part.Length > 1) Set(c, part);
        }
        return go;
    }

    /// <summary>
    /// What the scene sets on a component and the code reads: a collider's size ("BoxCollider:x,y,z"), the blank sprite a
    /// renderer shows, by its name ("SpriteRenderer:Eggs"), or the ID the code tells an item by, with the ingredient IDs an
    /// order item is matched on ("IngredientDetails:53", "ProductDetails:251:51,53").
    /// </summary>
    static void Set(Component c, string[] part)
    {
        if (c is Collider || c is Collider2D)
            Size(c, Array.ConvertAll(part[1].Split(','), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)));
        else if (c is SpriteRenderer renderer)
        {
            renderer.sprite = Sprite.Create(null, new Rect(0f, 0f, 1f, 1f), Vector2.zero);
            renderer.sprite.name = part[1];
        }
        else
        {
            c.GetType().GetField("ID").SetValue(c, int.Parse(part[1]));
            if (part.Length > 2) c.GetType().GetField("ingredientsContains").SetValue(c, Array.ConvertAll(part[2].Split(','), int.Parse));
        }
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
