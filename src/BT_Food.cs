/// <summary>
/// Values are product IDs of the bubble tea street; an order icon carries one as its ProductDetails ID
/// (POPCORN and LOLLIPOP as its name). BubbleTeaKitchenManager.ResetCustomerOrderScale gives each group
/// the deliveryItemOrignalScale slot that the drag code gives the same IDs: slot 3 for 524 and 525, slot 4
/// for 527, slot 2 for 526 and 528, slot 1 for 530 (BubbleTeaJuiceIDs, BubbleTeaIceCreamIDs). The slot 0
/// group is drinks, IDs 476 to 523 (BubbleTeaKitchenManager.CheckProduct), numbered from 476 in the order the names appear.
/// </summary>
public enum BT_Food
{
	WAFFLE1 = 476,
	WAFFLE2 = 477,
	WAFFLE3 = 478,
	WAFFLE4 = 479,
	WAFFLE5 = 480,
	CRÊPE1 = 481,
	CRÊPE2 = 482,
	CRÊPE3 = 483,
	CRÊPE4 = 484,
	CRÊPE5 = 485,
	OMELETTE1 = 486,
	OMELETTE2 = 487,
	OMELETTE3 = 488,
	OMELETTE4 = 489,
	OMELETTE5 = 490,
	PANCAKE1 = 491,
	PANCAKE2 = 492,
	PANCAKE3 = 493,
	PANCAKE4 = 494,
	PANCAKE5 = 495,
	TOAST1 = 496,
	TOAST2 = 497,
	TOAST3 = 498,
	TOAST4 = 499,
	TOAST5 = 500,
	SPECIAL_ITEM1 = 501,
	SPECIAL_ITEM2 = 502,
	BOBA = 524,
	BALOON = 525,
	PRETZEL = 526,
	GELATO = 527,
	POPCORN = 528,
	LOLLIPOP = 530
}
