/// <summary>
/// Values index the pasta street's ingredientUpgrade array. Each matches the number in the item's
/// name: "Ingredient1_Cooked" is read with index 1 elsewhere in KitchenManager, "Ingredient5_Cooked" with 5.
/// </summary>
public enum IngredientType
{
	veg = 1,
	rice = 2,
	noodle = 3,
	dairy = 5,
	sauce = 6
}
