/// <summary>
/// Values are the BBQ street product IDs 216 to 244: order icons are named after the number.
/// BBQKitchenManager.ResetCustomerOrderScale and the drag scaling in BBQKitchenManager give the same
/// deliveryItemOrignalScale slot to each group: slot 0 for 216, 222, 223, 224, 233 and 234 (the plates),
/// slot 1 for 220 (Bread), slot 2 for 221 and 232, slot 5 for 219 and 231, slot 3 for 240 and slots 6 to 9
/// for 241 to 244; the meat outlines take the remaining IDs, which use slot 4. Within a group the IDs
/// go in the order the names first appear.
/// </summary>
public enum BBQFoodItems
{
	Plate = 216,
	MeatLeftOutline = 217,
	MeatRightOutline = 218,
	BakedBeans = 219,
	Bread = 220,
	GrilledCorn = 221,
	Tray = 222,
	MyPlateWithChops = 223,
	MyPlateWithChopsMirrored = 224,
	MeatTopLeftOutline = 225,
	MeatTopMidOutline = 226,
	MeatTopRightOutline = 227,
	MeatBottomLeftOutline = 228,
	MeatBottomMidOutline = 229,
	MeatBottomRightOutline = 230,
	HushPuppies = 231,
	GrilledZucchini = 232,
	PlateWithMacCheese = 233,
	PlateWithCornDog = 234,
	MeatLeftMidOutline = 235,
	MeatRightMidOutline = 236,
	MeatLeftBottomOutline = 237,
	MeatRightBottomOutline = 238,
	MeatMidOutline = 239,
	MyTopRightPot = 240,
	CupKetchup = 241,
	CupMustard = 242,
	CupSauce = 243,
	CupDietcola = 244
}
