/// <summary>
/// Values are the breakfast street product IDs 245 to 271; order icons are named after the number.
/// The plated dishes 245 to 247 and 250 to 270 share deliveryItemOrignalScale slot 0; 248 and 249 use
/// slots 1 and 2 and the special item 271 its own size, in BreakfastKitchenManager's drag scaling as in
/// ResetCustomerOrderScale. The plated names take their IDs in the order they first appear.
/// </summary>
public enum BreakfastClips
{
	PancakeMixSprite = 245,
	NailPolishAndRemoverSprite = 246,
	CameraSprite = 247,
	PaperSprite = 248,
	GoldSprite = 249,
	ForkAndSpoonSprite = 250,
	SaltAndPepper = 251,
	SaltSprite = 252,
	BurnedItems = 253,
	PepperSprite = 254,
	PlateHolderSprite = 255,
	BeansSprite = 256,
	ToolBoxSprite = 257,
	BikeCapSprite = 258,
	CoinsAndMoneyBagSprite = 259,
	SpoonSprite = 260,
	SyrupSprite = 261,
	CerealSprite = 262,
	ForkSprite = 263,
	SandCastleSprite = 264,
	BeachBallSprite = 265,
	ButterDishSprite = 266,
	FrisbeeSprite = 267,
	SurfBoardSprite = 268,
	HotDogSprite = 269,
	MixBowlSprite = 270,
	HashedTag = 271
}
