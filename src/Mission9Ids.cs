/// <summary>
/// Lists a further set of mission goals, one member per goal; as in the other mission enums, values
/// come from declaration order starting at zero.
/// </summary>
public enum Mission9Ids
{
    UpgradeChocolateOrStrawberryOrBlueBerryOnce,
    Make150IceCreamDishes,
    CompleteLevel10Using1TabelTop,
    UpgradeAllExteriorOnce,
    UnlockAllTableTops,
    Serve3WafflesIn3Seconds,
    BuyUpgradeThatIncreasesTips,
    FullyUpgradeWaffles,
    Serve50VanillaMilkshakes,
    Serve3RedVelvetHotChocolateIn3Seconds,
    Make3WafflesIn7Seconds,
    FullyUpgradeDomePlates,
    FillAllDomePlatesWithWaffles,
    FullyUpgradeStrawberryBlueberryAndChocolateSyrups,
    Serve50Cupcakes,
    Make500Waffles,
    Make1000Waffles,
    FullyUpgradeIngredientsAndAppliances,
    /// <summary>
    /// Final member, value 18.
    /// </summary>
    FullyUpgradeAllExteriorItems
}
