/// <summary>
/// Lists another set of mission goals, one member per goal, numbered implicitly by position from
/// zero.
/// </summary>
public enum Mission11Ids
{
	UpgradeAnyFruitsAtleastOnce,
	UseBobaSteamerToMake3PortionsOfBobaPearlsWithoutReleasingYourFinger,
	UpgradeYourTabletop,
	UpgradeYourBobaSteamer,
	Serve3BubbleTeasOfAnyFlavourIn5Seconds,
	UpgradeTheBlender,
	Serve250BubbleTeasOfAnyFlavour,
	UpgradePretzelOven,
	UpgradeAllFruits,
	UpgradeEveryExteriorAtleastOnce,
	FullyUpgradeWhippedCream,
	FullyUpgradeFruitGarnish,
	FullyUpgradeBlender,
	FullyUpgradeAllFruits,
	FullyUpgradePretzelOven,
	Serve500BubbleTeas,
	FullyUpgradePretzels,
	Serve50FortuneCookies,
	/// <summary>
	/// Same name as in Mission10Ids, yet a separate member with value 18 here.
	/// </summary>
	CompleteAllKitchenUpgrades,
	CompleteAllExteriorUpgrades
}
