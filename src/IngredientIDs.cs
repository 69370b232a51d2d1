/// <summary>
/// Ramen street IngredientDetails IDs. Nothing in the code fixes the numbers, so they keep the order
/// in which they first appear.
/// </summary>
public enum IngredientIDs
{
	NOODLES_SOUP,
	ONIGIRI_RICE,
	GYOZA_PAN,
	TAKOYAKI_MACHINE,
	POTATO_WEDGES,
	POUR_BTN_BROTH,
	POUR_BTN_KOMBUCHA,
	REFILL_MOCHI_BTN
}
