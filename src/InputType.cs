/// <summary>
/// SelectAndPut is the only input mode the kitchens test for.
/// </summary>
public enum InputType
{
	SelectAndPut
}
