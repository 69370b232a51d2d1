/// <summary>
/// Values index the oriental street's productUpgrade array, as in UMProductID: asianGreenTea 0,
/// asianDumpling 1, asianPudding 2.
/// </summary>
public enum ProductName
{
	GreenTea = 0,
	Potstickers = 1,
	Pudding = 2
}
