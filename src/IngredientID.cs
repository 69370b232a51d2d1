/// <summary>
/// Bakery IngredientDetails IDs, as ProductManager.SetPlateItemsForBakery and PizzaOven.startNowBakery
/// number them: the square cake base 20 (Base), the round one 21 (Frosting, whose baked cakes go to the
/// round plates), butter cream 22 (Coating, which a cake needs before it bakes) and glaze 23.
/// </summary>
public enum IngredientID
{
	Base = 20,
	Coating = 22,
	Glaze = 23,
	Frosting = 21
}
