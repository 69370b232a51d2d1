/// <summary>
/// The second tutorial customer is served coffee, product 4 (SingleDishID.COFFEE).
/// </summary>
public enum Customer02ServedItemID
{
	COFFEE = 4
}
