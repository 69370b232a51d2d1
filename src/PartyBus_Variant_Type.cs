/// <summary>
/// Values follow the remote variants "type1" to "type4" in SwrveManager.
/// </summary>
public enum PartyBus_Variant_Type
{
	oldPartyBus,
	PartyBus_With_Ads,
	PartyBus_WithOut_LevelUp,
	PartyBus_Disabled
}
