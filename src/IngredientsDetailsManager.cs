using UnityEngine;

/// <summary>
/// Every ingredient's details, indexed by ingredient ID (ProductOrderDetails._ID).
/// </summary>
public class IngredientsDetailsManager : MonoBehaviour
{
	public static IngredientsDetailsManager instance;

	public IngredientDetails[] AllIngredientDetails;

	private void Awake()
	{
		instance = this;
	}
}
