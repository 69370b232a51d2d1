/// <summary>
/// Alpine street (city 12) IngredientDetails IDs. The kitchen switches on the int ID of an
/// ingredient object, so these are int constants, not enum values. As in the other streets the IDs
/// run in the order of the city's ingredient upgrade list, from 90: Sausage 90, Pretzel Bun 91,
/// Potato Skin 92, Ketchup 93, Mustard Sauce 94, Sauerkraut 95, Rosti 96, Cheese 97, Curry Sauce 98
/// (the kitchen reads 90 sausage, 91 bun, 92 on the potato plate, 96 rosti and 97 cheese by number,
/// and the auto cooker gives its sausage 90). PretzelBunTop is the item of the potato plate, which
/// the kitchen reads at ingredient upgrade slot 2.
/// </summary>
public static class IngredientList
{
	public const int SausageRaw = 90;
	public const int PretzelBunBottom = 91;
	public const int PretzelBunTop = 92;
	public const int Ketchup = 93;
	public const int MustardSauce = 94;
	public const int Sauerkraut = 95;
	public const int RostiRaw = 96;
	public const int Curry = 98;
}
