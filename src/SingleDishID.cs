/// <summary>
/// Pasta street product IDs of items served without a plate: 4 is the main beverage (the coffee machine
/// steams for ID 4), 7 the garlic bread (plate-on-wood sound), 11 the cheese cake special item.
/// </summary>
public enum SingleDishID
{
	COFFEE = 4,
	POTATO_WEDGES = 7,
	SPECIAL_ITEM_1 = 11
}
