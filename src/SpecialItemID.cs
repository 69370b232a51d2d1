/// <summary>
/// Pasta street special item IDs: MoveCustomer spawns the bruschetta for 10 and the cheese cake for 11.
/// </summary>
public enum SpecialItemID
{
	bruschetta = 10,
	cheese_cake = 11
}
