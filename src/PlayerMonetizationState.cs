/// <summary>
/// Tiers from the lowest spend to the highest, so Minnow, the tier of a player who has spent nothing,
/// is 0.
/// </summary>
public enum PlayerMonetizationState
{
	Minnow,
	Dolphin,
	Whale,
	SuperWhale,
	SuperEpicWhale
}
