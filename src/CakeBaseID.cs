/// <summary>
/// Square is 0 and Round 1, as squareCakeBase and roundCakeBase in UMIngredientsID.
/// </summary>
public enum CakeBaseID
{
	Square,
	Round
}
