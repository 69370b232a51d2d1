/// <summary>
/// CITYk is city k, 0 to 16: CitySelectionState sets CITYk in its case for city k.
/// </summary>
public enum CityStateID
{
	CITY0,
	CITY1,
	CITY2,
	CITY3,
	CITY4,
	CITY5,
	CITY6,
	CITY7,
	CITY8,
	CITY9,
	CITY10,
	CITY11,
	CITY12,
	CITY13,
	CITY14,
	CITY15,
	CITY16
}
