/// <summary>
/// Bakery IngredientDetails IDs. Nothing in the code fixes the numbers, so they keep the order in
/// which they first appear.
/// </summary>
public enum IngredientID
{
	Base,
	Coating,
	Glaze,
	Frosting
}
