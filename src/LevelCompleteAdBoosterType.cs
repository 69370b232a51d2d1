/// <summary>
/// A remote variant is parsed to this type by name, so the names must match the variants.
/// </summary>
public enum LevelCompleteAdBoosterType
{
	var_ftc_50percentcoin_ad_onforall
}
