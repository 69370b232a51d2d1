/// <summary>
/// Coffee is 4, the ProductDetails ID of the coffee dispenser: the same steam check in
/// KitchenManager and AsianKitchenManager tests for ID 4. COFFEE is passed to BeverageManager.StartNow,
/// which takes a dispenser index; it is 0, the dispenser there from the start.
/// </summary>
public enum BeverageType
{
	COFFEE = 0,
	Coffee = 4
}
