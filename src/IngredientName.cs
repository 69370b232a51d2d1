/// <summary>
/// Values index the oriental street's ingredientUpgrade array: Tofu 0 to Noodles 5, as in
/// UMIngredientsID (asianTofu to asianNoodles). BokchoyAndNoodles follows as 6.
/// </summary>
public enum IngredientName
{
	Tofu,
	Fish,
	Steak,
	Bokchoy,
	Sogravy,
	Noodles,
	BokchoyAndNoodles
}
