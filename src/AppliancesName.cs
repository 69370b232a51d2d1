/// <summary>
/// Values index the oriental street's applianceUpgrade array, as in UMApplianceID: asianTableTop 1
/// (the slab), asianPlates 2, asianTofuPan 3, asianFishPan 4, asianSteakPan 6.
/// </summary>
public enum AppliancesName
{
	SlabMachine = 1,
	Plates = 2,
	Tofu = 3,
	Fish = 4,
	SteakFryingPan = 6
}
