/// <summary>
/// NULL is 0, the "no mood yet" value MoveCustomer.OnEnable assigns. The moods follow the case order of
/// MoveCustomer.ChangeCustomerMood, from NORMAL to FURIOUS.
/// </summary>
public enum CustomerMoods
{
	NULL,
	NORMAL,
	NOEXPRESSION,
	DISAPPOINTED,
	ANGRY,
	FURIOUS
}
