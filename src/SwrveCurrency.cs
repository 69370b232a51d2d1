/// <summary>
/// Two currency kinds: Coin is 0 and the default, Gem is 1.
/// </summary>
public enum SwrveCurrency
{
	Coin,
	Gem
}
