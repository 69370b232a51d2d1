/// <summary>
/// Order icons are compared by name (ToString), so only the names matter; they keep
/// the order in which they first appear.
/// </summary>
public enum ProductsType
{
	Burger,
	Cheese,
	Lettuce,
	Tomato,
	Pasta,
	BurgerSecondLayer,
	Sauce,
	Cola,
	Fries,
	Wings
}
