/// <summary>
/// A customer's side order of a special item: which customer (seat number) ordered which item, its
/// waiting time, when it appears, and whether it was served or timed out.
/// </summary>
public class SpecialItemDetail
{
	public int CustomerNumber;
	public int ItemId;
	public bool IsOrdered;
	public bool IsServed;
	public bool IsTimeOver;
	public float WaitingTime;
	public float SpawnTime;
}
