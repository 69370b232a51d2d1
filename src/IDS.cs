/// <summary>
/// Values are the oriental street product IDs 189 to 215; order icons are named after the number.
/// The first 24 are the plated dishes 189 to 212 (AsianKitchenManager.CheckProduct); the last three are
/// the ProductDetails items 213 to 215. Numbered in the order the names appear, 213 and 214 get the
/// deliveryItemOrignalScale slots 1 and 2 that the drag scaling gives them.
/// </summary>
public enum IDS
{
	TOFU = 189,
	FISH = 190,
	STEAK = 191,
	BOKCHOY = 192,
	SOYGRAVY = 193,
	NOODLES = 194,
	KIWI = 195,
	WATERMELON = 196,
	DRAGONFRUIT = 197,
	BAO = 198,
	DUMPLING = 199,
	PRAWN_SOUP = 200,
	NASI_GORENG = 201,
	GYOUZA = 202,
	RICE = 203,
	CHOCONUT_SORBET = 204,
	GOJI_BERRY = 205,
	PINEAPPLE = 206,
	COCONUT = 207,
	ALMOND_JELLY = 208,
	DURIAN = 209,
	RAMBUTAN = 210,
	KEROMBONG = 211,
	PLATES = 212,
	DUMPLING_SOUP = 213,
	GREEN_TEA = 214,
	PUDDING = 215
}
