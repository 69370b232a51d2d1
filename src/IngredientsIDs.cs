/// <summary>
/// Values index the BBQ street's ingredientUpgrade array, as in UMIngredientsID: bbqPorkChops 0,
/// bbqMashedPotato 1, bbqHushPuppies 2, bbqGrilledCorn 3, bbqGrilledZucchhini 5, bbqArtisanBread 7 and
/// bbqBakedBeans 8.
/// </summary>
public enum IngredientsIDs
{
	PorkChops = 0,
	MashedPotato = 1,
	HushPuppies = 2,
	GrilledCorn = 3,
	Zucchini_1 = 5,
	Bread = 7,
	BakedBeans = 8
}
