/// <summary>
/// Bubble tea street product IDs: WhippedCream 528 is the one item served on a holder, Vanilla 530
/// the special item (BubbleTeaKitchenManager.CheckProduct).
/// </summary>
public enum BubbleTeaIceCreamIDs
{
	WhippedCream = 528,
	Vanilla = 530
}
