/// <summary>
/// Values are pizza street product IDs; order icons are named after the number. Pizzas are 12 to 22
/// and 26 to 38 (PizzaKitchenManager.CheckProduct) and share deliveryItemOrignalScale slot 0 with the
/// literal IDs 17 to 22 and 28 listed beside these names; Plate 23, DishPlate 24 and BoxOrder 25 are the
/// drink, side and special item, which the drag scaling gives slots 1, 2 and their own size.
/// </summary>
public enum ProductList
{
	Firelighter = 12,
	HandSanitizer = 13,
	PizzaCutter = 14,
	SodaBottle = 15,
	SoftServeCone = 16,
	Plate = 23,
	DishPlate = 24,
	BoxOrder = 25,
	IceCreamCone = 26,
	MenstrualPad = 27
}
