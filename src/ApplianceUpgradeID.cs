/// <summary>
/// Values index the bakery's applianceUpgrade array: the plate counter 0 and the ingredient
/// counter 1, as squareCakeTableTop and roundCakeTableTop in UMApplianceID.
/// </summary>
public enum ApplianceUpgradeID
{
	GlassCounterPlates = 0,
	GlassCounterIngredients = 1
}
