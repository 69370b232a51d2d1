/// <summary>
/// Ramen street ProductDetails IDs. KOMBUCHA_TEA is 679, the beverage in
/// RamenStreetKitchenManager.CheckProduct; nothing in the code fixes the others, which keep the order
/// in which they first appear.
/// </summary>
public enum ProductIDs
{
	RAMEN_BOWLS,
	ONIGIRI,
	GYOZA,
	POTATO_WEDGES,
	TAKOYAKI,
	KOMBUCHA_TEA = 679
}
