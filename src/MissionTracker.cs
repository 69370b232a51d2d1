/*
 * Declares the serializable data shapes for missions, grouped into numbered sets, with one enum
 * per set naming that set's mission ids. Each MissionsN class has the same fields: a missionIDs of
 * the matching MissionNIds enum, display text, xp and coin rewards, target and current progress,
 * cheatValue, and unlock and claim flags. Only the enum type changes from class to class, so every
 * set keeps its own id space. FryingPanUpgradesPos nests an array of FryingPanPos, each holding a
 * float array, and StartMissionPosition holds two scene Transform references. The file has no
 * methods, so whatever fills, saves or compares these records lives outside it.
 */
using System;
using UnityEngine;
using Debug = System.Diagnostics.Debug;

/// <summary>
/// Serializable lets Unity store this class as a nested value inside a serialized field. Its array
/// of FryingPanPos gives a jagged structure, an array of float arrays, that plain field
/// serialization can represent.
/// </summary>
[Serializable]
public class FryingPanUpgradesPos
{
    /// <summary>
    /// Each element carries its own float array, so entries can differ in length. Nothing here
    /// fixes the element count or gives the order a meaning.
    /// </summary>
    public FryingPanPos[] fryingPanPos;
}

[Serializable]
public class FryingPanPos
{
    /// <summary>
    /// The type does not fix how many floats this holds. Whatever reads the array decides how many
    /// components it expects and how to map them.
    /// </summary>
    public float[] pos;
}

/// <summary>
/// This is the template for the shape repeated in Missions2 through Missions24, where only the enum
/// type of missionIDs changes. A field added or removed here has to be repeated in every MissionsN
/// class to keep the sets parallel.
/// </summary>
[Serializable]
public class Missions1
{
    /// <summary>
    /// The Mission1Ids type keeps a set-1 record from holding another set's id. Despite the plural
    /// name, it holds a single value.
    /// </summary>
    public Mission1Ids missionIDs;
    /// <summary>
    /// Title and description are not tied to missionIDs by any code here, so whoever fills the
    /// record must keep text and id consistent.
    /// </summary>
    public string title;
    public string description;
    /// <summary>
    /// The reward amounts are plain ints with no bounds in this type, so zero or negative values
    /// are representable.
    /// </summary>
    public int xp;
    public int coins;
    /// <summary>
    /// This pairs with currentProgress below. Nothing here compares the two or clamps
    /// currentProgress, so a value above the target can be stored.
    /// </summary>
    public int targetProgress;
    public int cheatValue;
    /// <summary>
    /// Both flags start false on a new instance, so a record reads as locked and unclaimed until
    /// serialized data or other code sets them.
    /// </summary>
    public bool isUnlocked, isClaimed;
    /// <summary>
    /// This defaults to 0, so a fresh record shows no progress toward targetProgress.
    /// </summary>
    public int currentProgress;
}

/// <summary>
/// The fields match Missions1, with missionIDs typed Mission2Ids. Splitting the two flags across
/// separate lines declares the same fields as the combined form used elsewhere.
/// </summary>
[Serializable]
public class Missions2
{
    public Mission2Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked;
    public bool isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions3
{
    public Mission3Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

/// <summary>
/// This holds scene Transform references rather than coordinates, so it only means something where
/// those objects exist. An unassigned slot is null, and code reading coin or xp has to expect that.
/// </summary>
[Serializable]
public class StartMissionPosition
{
    public Transform coin;
    public Transform xp;
}

/// <summary>
/// The shape is the same as Missions1; only the enum type of missionIDs differs.
/// </summary>
[Serializable]
public class Missions4
{
    public Mission4Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions5
{
    public Mission5Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions6
{
    public Mission6Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions7
{
    public Mission7Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions8
{
    public Mission8Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

/// <summary>
/// Missions9 and Missions12 have identical fields and their enums have identical member lists, but
/// the two classes are still distinct types and are not interchangeable.
/// </summary>
[Serializable]
public class Missions9
{
    public Mission9Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions10
{
    public Mission10Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions11
{
    public Mission11Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions12
{
    public Mission12Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}


/// <summary>
/// Missions13 pairs with Mission13Ids, whose members repeat Mission10Ids name for name.
/// </summary>
[Serializable]
public class Missions13
{
    public Mission13Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

/// <summary>
/// Missions14 pairs with Mission14Ids, whose members repeat Mission11Ids name for name.
/// </summary>
[Serializable]
public class Missions14
{
    public Mission14Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions15
{
    public Mission15Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}


/// <summary>
/// Mission16Ids through Mission24Ids contain only defaultID. missionIDs in Missions16 through
/// Missions24 can therefore hold only that value, 0, unless an integer outside the enum is cast in.
/// </summary>
[Serializable]
public class Missions16
{
    public Mission16Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions17
{
    public Mission17Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions18
{
    public Mission18Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions19
{
    public Mission19Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

/// <summary>
/// The shape is the same as Missions1. Its enum, Mission20Ids, has the single defaultID member.
/// </summary>
[Serializable]
public class Missions20
{
    public Mission20Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions21
{
    public Mission21Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions22
{
    public Mission22Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

[Serializable]
public class Missions23
{
    public Mission23Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}

/// <summary>
/// This is the last set in the file. It has the same fields as every other MissionsN class and a
/// single-member enum.
/// </summary>
[Serializable]
public class Missions24
{
    public Mission24Ids missionIDs;
    public string title;
    public string description;
    public int xp;
    public int coins;
    public int targetProgress;
    public int cheatValue;
    public bool isUnlocked, isClaimed;
    public int currentProgress;
}


/// <summary>
/// Members take the values 0 upward in declaration order, because none are assigned explicitly.
/// Unity stores enum fields as that integer, so inserting, removing or reordering members makes
/// saved or Inspector-set missionIDs refer to a different mission. For example,
/// upgradeCoffeeAtleastOnce is 8, and inserting a member before it would make a stored 8 read as
/// upgradeAtleastOnce's neighbour. Append new ids at the end.
/// </summary>
public enum Mission1Ids {
    serve50RedSaucePastas , 
    serve50WhiteSaucePastas ,
    goToStoreFreeSectionAndEarnFreeCoins,
    fullyUpgradeRedSaucePan,
    fullyUpgradeWhiteSaucePan,
    upgradeRedPastaSaucePanAtleastOnce,
    upgradeWhitePastaSaucePanAtleastOnce,
    serve40CupsOfCoffee,
    upgradeCoffeeAtleastOnce,
    fullyUpgradeTheOven,
    fullyUpgradeGarlicBread,
    serve2CupsOfCoffeeIn3Seconds,
    serve3CupsOfCoffeeIn5Seconds,
    upgradePlatesAtleastOnce,
    burnRedPastaSauceAtleastOnce,
    upgradeAllKitchenAppliancesAtleastOnce,
    fullyUpgradeAllPastaPlates,
    /// <summary>
    /// C# allows the trailing comma, and it adds no member. The enum has 18 members and ends at
    /// this one, with value 17.
    /// </summary>
    placePastasOnAllthePlateAtOnce,
}

/// <summary>
/// Sets hold different numbers of ids: 20 here and 18 in Mission1Ids. Code that walks a set's ids
/// should take the count from the enum itself, for example with Enum.GetValues, rather than from a
/// fixed number.
/// </summary>
public enum Mission2Ids
{
	upgradeIcedTeaDispensertolevel1,
	purchaseAnExtraspaceOnTheTabletop,
	serve2Pizzasin10seconds,
	upgradeEveryApplianceToLevel1,
	upgradeRoundPizzaBaseToLevel1,
	serve2LemonIcedTeasIn7Seconds,
	serve140LemonIcedTeas,
	purchase3IngredientUpgrades,
	purchaseAnUpgradeWorthAtLeast4000Coins,
	purchase10IngredientUpgrades,
	upgradeyourDeepFryerToLevel3,
	purchaseAnUpgradeThatOnlyIncreasesTippingTime,
	purchaseAllTheSpacesOnTheTableTop,
	fillTheTabletopWithDifferentDishes,
	serve5ChickenWingsIn8Seconds,
	upgradeLemonIcedTeaToLevel3,
	serve400ChickenWings,
	treatEveryInterestingCustomerWithATruffleInALevel,
	serve4PizzasIn5Seconds,
	upgradeEveryTipIncreasingItemToLevel2
}

/// <summary>
/// fillTheTabletopWithDifferentDishes is 12 here but 13 in Mission2Ids. Same-named members in
/// different enums are unrelated values, so ids must not be converted across sets by name or by
/// number.
/// </summary>
public enum Mission3Ids
{
	collectTipFromEveryCustomer,
	upgradeSmoothieDispenserToLevel1,
	upgradeQuesadillaPanToLevel1,
	purchaseAnExtraTableTopSpace,
	serve2QuesadillasIn4Seconds,
	upgradeChickenSteakPanToLevel1,
	dontLeaveAnyDishOrIngredientBehindAtEndOfLevel,
	serve2SmoothiesIn7Seconds,
	upgradeChickenSteakAndQuesadillaToLevel1,
	collectMoneyOf4PeopleFromLeftToRight,
	upgradeStrawberrySmoothieToLevel1,
	serve4QuesadillasIn10Seconds,
	fillTheTabletopWithDifferentDishes,
	upgradePlatesToLevel1,
	serve4ChimichangaIn6Seconds,
	serve500Customers,
	upgradeEveryIngredientToLevel1,
	serve10Churros,
	makeEverySingleDish,
	purchase7UpgradesThatIncreasesTips,
	upgradeCornGrillToLevel2,
	serve100CornDishes,
	upgradeEveryExteriorItemToLevel1,
	serve1000MainDishes,
}

/// <summary>
/// Mission4Ids members are PascalCase, while Mission1Ids to Mission3Ids use camelCase. Enum.Parse
/// is case-sensitive by default, so any string lookup must use each enum's own spelling.
/// </summary>
public enum Mission4Ids
{
	UpgradeEveryApplianceToLevel1,
	Serve2CakesIn5Seconds,
	UpgradeYourHotChocolateDispenserToLevel2,
	Serve2GlassesOfHotChocolateIn5seconds,
	DontMakeASingleCustomerSadThroughOutTheLevel,
	UpgradeGreenButterCreamToLevel1,
	Serve4KidsInaRow,
	DontLeaveaSingleDishOrIngredientBehindAtTheEndOfaLevel,
	Serve100Waffles,
	Make200Cakes,
	KeepASpotOnTheWaffleServingTableOccupiedForAsLongAsPossible,
	CollectTheMoneyOf4CustomersAtOnceFromRightToLeft,
	Serve4CakesIn8Seconds,
	UpgradeBothCakeMouldsToLevel1,
	RepeatALevelRightAfterPlayingIt,
	FillTheTabletopWithDifferentCakes,
	UpgradeYourIngredients7Times,
	UpgradeEveryExteriorItemToLevel1,
	Serve150CakesWithCherryOnIt
}

/// <summary>
/// A field of this type that was never set holds 0, which is IncreaseYourUsableTabletopSpace. An
/// unset missionIDs therefore reads as the first mission rather than as no mission.
/// </summary>
public enum Mission5Ids
{
	IncreaseYourUsableTabletopSpace,
	DontLeaveTheGrillForMoreThan5SecondsThroughoutALevel,
	Serve100Sandwich,
	UpgradeYourGrillOnce,
	Serve5Kids,
	UpgradeEveryApplianceToLevel1,
	UpgradeBeanBags,
	MakeAnSandwichWithAllOfThePossibleIngredients,
	ImproveTheQualityOfYourOnion,
	Server350SandwichesWithCheese,
	DontLeaveASingleCustomerSadDuringALevel,
	CollectTheMoneyOf4CustomersIn1Second,
	Serve20Cookies,
	UpgradeEveryApplianceToLevel2,
	Serve500Cola,
	FillTheWholeTabletopWithDifferentDishes,
	UpgradeTheChessBoard,
	Serve4SandwichIn3Seconds,
	Serve4Clientsin3Seconds,
	Buy10ExteriorUpgrades
}

public enum Mission6Ids
{
	PurchaseAnExtraSpaceOnTheTabletop,
	Serve3TeaCupsIn8Seconds,
	ServeAllTheCustomerInSameMannerAsTheyOrderedThroughOutTheAllOfTheLevel,
	Upgrade3Ingridients,
	BuyYourFoodTruckAMahjong,
	Serve5TofuIn7Seconds,
	UpgradeAsianPuddingToLevel3,
	ClaimATotalOf1000CoinsAsDailyIncomeFromTheStatisticsWindow,
	Serve2PuddingsIn2Seconds,
	MakeEverySingleDish,
	MakeYourFoodTruckmoreEntertaining,
	Serve50Fishes,
	FillTheWholeTabletopWithDifferentDishes,
	FillAnyOfTheUpgradesBarsInStatisticsWindowFull,
	Fill9PansWithFoodAtOnce,
	Serve1000Dishes,
	Serve30PiecesOfPudding,
	Serve1000BowlsOfSoyGravy,
	Purchase15ExteriorUpgrades
}

public enum Mission7Ids
{
	DontLoseASingleCustomerInAlevel,
	CollectTipFromEachCustomerInALevel,
	Serve25DishesWithPorkChop,
	UpgradeYourGrillToLevel1,
	UpgradeEveryItemInYourKitchenAtLeastOnce,
	UpgradeAny3DifferentIngredientsAtleastOnce,
	Serve2PortionsOfPorkChopsAndGrilledZucchiniIn10Seconds,
	UpgradeEveryItemInYourExteriorAtleastOnce,
	Serve100DishesWithPorkChop,
	UpgradeYourDartboardToLevel2,
	UpgradeYourRootBeerDispenserToLevel3,
	Serve3RootBeersIn6Seconds,
	DontLoseAnyCustomersFor5LevelsInARow,
	Serve500DishesWithPorkChop,
	UpgradeEveryItemInYourKitchenUpgradesTwice,
	UpgradeEveryItemInYourExteriorUpgradesTwice,
	Serve3CornDogsIn6Seconds,
	Serve3MacnCheeseIn6Seconds,
	FullyUpgradeAllKitchenItems,
	FullyUpgradeAllExteriorItems
}

public enum Mission8Ids
{
	Serve4WomenInARow,
	Serve2CustomerIn1Sec,
	DontLoseASingleCustomerDuringALevel,
	UpgradeYourEggPanAtleastOnce,
	PurchaseAnExtraTabletopSpace,
	UpgradeYourJuicMixerAtleastOnce,
	Serve2EggIn3Seconds,
	UpgradeYourBaconFryPanAtleastOnce,
	Serve2PancakesIn7Seconds,
	Serve2GlassesOfJuiceIn2Seconds,
	DontLeaveTheEggPanEmptyForMoreThan6SecondsThroughoutLevel,
	KeepSausageOnTheFoodWarmerForExactly5Seconds,
	UpgradeYourSausagePanAtleastOnce,
	DontLeaveASingleCustomerSadDuringALevel,
	UpgradePlatesToAtleastOnce,
	FillTheWholeTabletopWithDifferentDishes,
	Upgrade5Ingredients,
	PurchaseAnUpgradeThatIncreasesTips,
	Serve4SausagesIn6Seconds,
	Serve100Pancakes,
	UseUpto1000Ingredients,
	Purchase15ExteriorUpgrades,
	CollectCoinsFrom5CustomersUnder5Seconds
}

public enum Mission9Ids
{
	UpgradeSkilletPanOnce,
	UpgradeyourTableTopOnce,
	Serve50cod,
	UpgradeYourBeerBatterOnce,
	GetYourCustomersToBeMoreGenerousWithTips,
	UpgradeAllSaucesOnce,
	UpgradeAllItemsThatIncreaseCustomerWaitingtimeOnce,
	Serve250Cods,
	FullyUpgradeYourCiderDispenser,
	UnlockAllTableTopPlaces,
	Serve150Crumpets,
	Serve3CodIn5Seconds,
	Get3AdditionalCustomers,
	FullyUpgradeAllSauces,
	FullyUpgradeYourCrumpetPan,
	Serve500Cod,
	FullyUpgradeSkilletPan,
	Serve50CherryBakewellTart,
	CompleteAllKitchenUpgrades,
	CompleteAllExteriorUpgrades
}

public enum Mission10Ids
{
	Serve50PortionsOfPotatoSkins,
	UpgradeYourSausagePanOnce,
	UpgradeYourOvenOnce,
	UpgradeYourTableTop,
	UpgradeYourRostiPanOnce,
	UpgradeEveryExteriorItemAtleastOnce,
	DontLoseAnyCustomers5LevelsInARow,
	FullyUpgradeTheFollowingItemsDartsGateBannerPinataDeckChairs,
	GetTipsFromeVeryCustomerInOneLevel,
	FullyUpgradeTheOven,
	Serve3PotatoSkinsIn5Seconds,
	FullyUpgradeTheSausagePan,
	FullyUpgradeTheRostiPan,
	CompleteTheFirst20levelsWith3Stars,
	Serve50BlackForestCake,
	Complete4CustomerOrdersIn7Seconds,
	FullyUpgradeAllExteriorItems,
	FullyUpgradeAllKitchenAndIngredientItems,
	CompleteAllLevelsWith3Stars
}

public enum Mission11Ids
{
	UpgradeCalamariPanOnce,
	UpgradeCucumberFrescaDispenserOnce,
	UpgradeMarinatedOliveOnce,
	Serve50CucumberFresca,
	DontLooseAnyCustomerFor3LevelsInARow,
	UpgradeEveryItemInKitchenAtleastOnce,
	UpgradePatataBravasTwice,
	DontLooseAnyCustomerFor6LevelsInARow,
	UpgradePineappleFrecsaDispenserTwice,
	GetTipsFromEveryCustomerInALevel,
	FullyUpgradeTamarindFrescaDispenser,
	Serve3CroquetteWithBachamelSauceIn5Secs,
	Complete4CustomerOrderIn8Secs,
	FullyUpgradeMarinatedOlives,
	FullyUpgradeLemonSlice,
	FullyUpgradeChilliAioli,
	CompleteFirst20LevelsWith3Stars,
	CompleteAllExteriorUpgrades,
	CompleteAllKitchenUpgrades,
	CompleteAllLevelsWith3Stars
}

/// <summary>
/// The member names and order match Mission9Ids exactly, so a given integer names the same mission
/// in both. Converting between them still needs an explicit cast, because they are separate enum
/// types.
/// </summary>
public enum Mission12Ids
{
	UpgradeSkilletPanOnce,
	UpgradeyourTableTopOnce,
	Serve50cod,
	UpgradeYourBeerBatterOnce,
	GetYourCustomersToBeMoreGenerousWithTips,
	UpgradeAllSaucesOnce,
	UpgradeAllItemsThatIncreaseCustomerWaitingtimeOnce,
	Serve250Cods,
	FullyUpgradeYourCiderDispenser,
	UnlockAllTableTopPlaces,
	Serve150Crumpets,
	Serve3CodIn5Seconds,
	Get3AdditionalCustomers,
	FullyUpgradeAllSauces,
	FullyUpgradeYourCrumpetPan,
	Serve500Cod,
	FullyUpgradeSkilletPan,
	Serve50CherryBakewellTart,
	CompleteAllKitchenUpgrades,
	CompleteAllExteriorUpgrades
}

/// <summary>
/// The member names and order match Mission10Ids exactly, so 13 is
/// CompleteTheFirst20levelsWith3Stars in both. Changing one list without the other breaks that
/// correspondence.
/// </summary>
public enum Mission13Ids
{
	Serve50PortionsOfPotatoSkins,
	UpgradeYourSausagePanOnce,
	UpgradeYourOvenOnce,
	UpgradeYourTableTop,
	UpgradeYourRostiPanOnce,
	UpgradeEveryExteriorItemAtleastOnce,
	DontLoseAnyCustomers5LevelsInARow,
	FullyUpgradeTheFollowingItemsDartsGateBannerPinataDeckChairs,
	GetTipsFromeVeryCustomerInOneLevel,
	FullyUpgradeTheOven,
	Serve3PotatoSkinsIn5Seconds,
	FullyUpgradeTheSausagePan,
	FullyUpgradeTheRostiPan,
	CompleteTheFirst20levelsWith3Stars,
	Serve50BlackForestCake,
	Complete4CustomerOrdersIn7Seconds,
	FullyUpgradeAllExteriorItems,
	FullyUpgradeAllKitchenAndIngredientItems,
	CompleteAllLevelsWith3Stars
}

/// <summary>
/// The member names and order match Mission11Ids exactly, with 20 members each. Keep the two lists
/// in step if either is edited.
/// </summary>
public enum Mission14Ids
{
	UpgradeCalamariPanOnce,
	UpgradeCucumberFrescaDispenserOnce,
	UpgradeMarinatedOliveOnce,
	Serve50CucumberFresca,
	DontLooseAnyCustomerFor3LevelsInARow,
	UpgradeEveryItemInKitchenAtleastOnce,
	UpgradePatataBravasTwice,
	DontLooseAnyCustomerFor6LevelsInARow,
	UpgradePineappleFrecsaDispenserTwice,
	GetTipsFromEveryCustomerInALevel,
	FullyUpgradeTamarindFrescaDispenser,
	Serve3CroquetteWithBachamelSauceIn5Secs,
	Complete4CustomerOrderIn8Secs,
	FullyUpgradeMarinatedOlives,
	FullyUpgradeLemonSlice,
	FullyUpgradeChilliAioli,
	CompleteFirst20LevelsWith3Stars,
	CompleteAllExteriorUpgrades,
	CompleteAllKitchenUpgrades,
	CompleteAllLevelsWith3Stars
}

#region MissionId for [EPISODE : 15]

/// <summary>
/// Like Mission3Ids, this enum has 24 members, and members that share a name with Mission3Ids sit
/// at the same positions. For example, upgradePlatesToLevel1 is 13 and serve500Customers is 15 in
/// both, while the dish-specific members differ in name.
/// </summary>
public enum Mission15Ids 
{
    collectTipFromEveryCustomerInLevel,
    upgradeYourNeutronZingDispenserToLevel1,
    upgradeYourStarSteakPanToLevel1,
    purchaseAnExtraTableTopSpace,
    serve2StarSteakIn4Seconds,
    upgradeYourSpaceCrabPanToLevel1,
    dontLeaveAnyDishOrIngredientBehindAtEndOfLevel,
    serve2NeutronZingIn7Seconds,
    upgradeSpaceCrabAndAstroBurritoToLevel1,
    collectMoneyOf4PeopleFromLeftToRight,
    upgradeNeutronZingToLevel1,
    serve4StarSteakIn10Seconds,
    fillTheTabletopWithDifferentDishes,
    upgradePlatesToLevel1,
    serve4AstroBurritoIn6Seconds,
    serve500Customers,
    upgradeEveryIngredientToLevel1,
    serve10TessaractChurros,
    makeEverySingleDish,
    purchase7UpgradesThatIncreasesTips,
    upgradeSpaceKababGrillToLevel2,
    serve100SpaceKababs,
    upgradeEveryExteriorItemToLevel1,
    serve1000MainDishes
}

/// <summary>
/// defaultID is the only member, and its value 0 is also what an unset field of this type holds.
/// </summary>
public enum Mission16Ids
{
	defaultID
}

public enum Mission17Ids
{
	defaultID
}

public enum Mission18Ids
{
	defaultID
}

public enum Mission19Ids
{
	defaultID
}

public enum Mission20Ids
{
	defaultID
}

public enum Mission21Ids
{
	defaultID
}

public enum Mission22Ids
{
	defaultID
}

public enum Mission23Ids
{
	defaultID
}

/// <summary>
/// This has the same single-member form as Mission16Ids. Adding ids after defaultID keeps stored
/// zeros meaning defaultID.
/// </summary>
public enum Mission24Ids
{
	defaultID
}

#endregion
