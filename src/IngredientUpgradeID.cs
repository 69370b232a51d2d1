/// <summary>
/// Values index the bakery's ingredientUpgrade array. Glaze is 3, the index BakeryKitchenManager reads
/// for the glaze sprites; the toppings take 2 to 7 in order, as the bakery group of UMIngredientsID
/// (butterCream 2, glaze 3, then the four fruit toppings).
/// </summary>
public enum IngredientUpgradeID
{
	Frosting = 2,
	Glaze = 3,
	Coating = 4,
	Raspberry = 5,
	Cherry = 6,
	Caramel = 7
}
