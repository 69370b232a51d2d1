/// <summary>
/// Pasta product IDs. PizzaKitchenManager.CheckProduct counts the same dishes by number: 0 red sauce,
/// 1 red sauce and cheese, 2 red sauce and olive, 3 red sauce, olive and cheese, 5 and 6 white pasta.
/// </summary>
public enum PastaID
{
	LASAGNA = 0,
	SAUCE_CHEESE = 1,
	SAUCE_OLIVE = 2,
	SAUCE_OLIVE_CHEESE = 3,
	CARBONARA = 5,
	ALFREDO_ALPHONSO = 6
}
