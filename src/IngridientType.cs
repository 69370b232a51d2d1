/// <summary>
/// Waffle street IngredientDetails IDs of the syrups and ice cream. Nothing in the code fixes the
/// numbers, so they keep the order in which they first appear.
/// </summary>
public enum IngridientType
{
	Chocolate,
	Blueberry,
	MappleSyrup,
	Strawberry,
	IceCream
}
