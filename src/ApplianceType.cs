/// <summary>
/// dairy is 5, the pasta street appliance read with "Ingredient5_Cooked" (applianceUpgrade[5]).
/// </summary>
public enum ApplianceType
{
	dairy = 5
}
