/// <summary>
/// Bubble tea street product IDs of the four items picked up directly and served with the milkshake
/// sound (BubbleTeaKitchenManager.CheckProduct cases 524 to 527), in the order the names appear.
/// </summary>
public enum BubbleTeaJuiceIDs
{
	Matcha = 524,
	Taro = 525,
	Blueberry = 526,
	Lime = 527
}
