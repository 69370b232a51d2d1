/// <summary>
/// Lists mission goals, one member per goal, each named after what the player must do; no values
/// are given, so each member's number is its position from zero.
/// </summary>
public enum Mission10Ids
{
	ServeYourFirstCandyFlossIceCream,
	UpgradeYourIceCreamMachineAtleastOnce,
	Serve10Balloons,
	UpgradeYourCandyFlossMakerAtleastOnce,
	DumpOneBallonInTheRecycleBin,
	UpgradeAllIceCreamFlavoursAtleastOnce,
	Serve50CandyFlossIceCreams,
	ServeAllYourFlavoursOfIceCreamIn10Seconds,
	FullyUpgradeYourIceCreamMachine,
	FullyUpgradeYourCandyFlossMaker,
	UpgradeEveryExteriorItemAtleastOnce,
	Serve250IceCreams,
	FullyUpgradeAllIceCreamFlavours,
	UpgradeAllBalloonsOnce,
	FullyUpgradeAllExteriorItemsForTips,
	Serve99Balloons,
	Serve500IceCreams,
	FullyUpgradeAllBalloons,
	FullyUpgradeHeliumTank,
	UpgradeYourExteriorForAdditionalCustomers,
	Serve3BalloonsIn15Sec,
	Serve50Cupcakes,
	CompleteAllKitchenUpgrades,
	/// <summary>
	/// Twenty-fourth member, so its value is 23.
	/// </summary>
	CompleteAllExteriorUpgrades
}
