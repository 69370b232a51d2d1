/// <summary>
/// Indexes MoveCustomer.customerVoices; the values keep the order in which they first appear.
/// </summary>
public enum CustomerVoices
{
	Sorry,
	Thanks
}
