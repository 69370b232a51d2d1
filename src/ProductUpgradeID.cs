/// <summary>
/// Bakery is the donut, index 2 of the bakery's productUpgrade array, whose level every other
/// read of refillCostDonuts uses.
/// </summary>
public enum ProductUpgradeID
{
	Bakery = 2
}
