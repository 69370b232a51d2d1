using UnityEngine;

/// <summary>
/// Types and fields shared by the pieces of MainMenuState. Declarations only.
/// </summary>
public partial class MainMenuState : MenuState
{
	// Restaurants by Global.cityID, as the upgrade menu switches on them.
	public enum Cities
	{
		ITALIAN = 0,
		LORRARA = 2,
		ASIAN = 5,
		BBQ_GRILL = 6,
		BREAKFAST_TRUCK = 7,
		ICECREAM_PARLOUR = 9,
		BUBBLE_TEA = 10,
		ALPINE = 12,
		TAPAS = 13,
		SPACE_STREET = 14,
		RAMEN = 15,
		TACO = 16
	}
}
