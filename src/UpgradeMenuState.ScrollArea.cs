/*
 * Opens the store from the upgrade menu and resets the menu's scroll area. ResetScrollArea puts
 * the appliance and ingredient grids back at their saved positions and resizes the appliance row.
 * It then reorders each item list by priority and applies the current city's auto-cooker flag
 * through SetUIForAutoCooker. CalculateTotalUpgradesNumber counts upgrades across the game and
 * sends a one-time analytics event on the second.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class UpgradeMenuState : MenuState 
{
	public void OnStoreClick()
	{
		// While the level-up flag is set, the store stays closed and only the disabled-tap sound
		// plays.
		if (Global.isPlayerLevelUp) 
		{
			SoundManager.instance.PlaySFX (SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		
		// The store state is opened first, then the in-app entry is chosen by the selected city's
		// storeID, and the store OK button is hidden.
		MenuSystem.instance.GetComponent<StoreMenuState> ().OnClickStoreState ();

		MainMenuState.instance.isNotEnoughCurrencyPitch = true;
		MenuSystem.instance.GetComponent<StoreMenuState> ().OnClickChooseInApp (CitySelectionState.instance.storeID);
		storeOkButton.SetActive (false);
	}

	void ResetScrollArea()
	{
		appliancesGrid.localPosition = appliancesGridPos;
		ingredientsGrid.localPosition = ingredientsGridPos;
		ResetGrid ();
		SetSequence ();
		// A city ID with no matching case leaves the auto-cooker UI as it was.
		switch (Global.cityID) 
		{
		case (int)MainMenuState.Cities.ITALIAN:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForPasta);
			break;
		case (int)MainMenuState.Cities.LORRARA:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForLorrara);
			break;
		case (int)MainMenuState.Cities.ASIAN:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForAsian);
			break;
		case (int)MainMenuState.Cities.BBQ_GRILL:
			SetUIForAutoCooker (Global.isAutoOvenEnabledForBBQ);
			break;
		case (int)MainMenuState.Cities.BREAKFAST_TRUCK:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForBreakfast);
			break;
		case (int)MainMenuState.Cities.ICECREAM_PARLOUR:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForIceCream);
			break;
		case (int)MainMenuState.Cities.BUBBLE_TEA:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForBubbleTea);
			break;
		case (int)MainMenuState.Cities.ALPINE:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForAlpine);
			break;
		case (int)MainMenuState.Cities.TAPAS:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForTapas);
			break;
		case (int)MainMenuState.Cities.SPACE_STREET:
			SetUIForAutoCooker (Global.isAutoCookerEnabledForSpaceStreet);
			break;
		case (int)MainMenuState.Cities.RAMEN:
			SetUIForAutoCooker (Global.isAutoOvenEnabledForRamen);
			break;
		case (int)MainMenuState.Cities.TACO:
			SetUIForAutoCooker (Global.IsAutoCookerEnabledForTacoStreet);
			break;
		}
	}

	/// <summary>
	/// The appliance row is given room for every one of its slots again, 210 wide each and 300
	/// high; the lock checks and the auto-cooker panel narrow it to the shown slots afterwards.
	/// </summary>
	void ResetGrid()
	{
		appliancesGrid.sizeDelta = new Vector2(appliancesGrid.transform.childCount * 210, 300);
	}

	void SetSequence()
	{
		// Only element 0 of each details array is used. Each item moves to the sibling index held
		// in its priority, so a priority of 2 makes it the third child. Moves run in array order,
		// and a later move can shift an item placed earlier.
		for (int i = 0; i < kitchenUpgradeDetails [0].upgradeDetailsForKitchen.Length; i++) 
		{
			kitchenUpgradeDetails [0].upgradeDetailsForKitchen [i].itemTransform.SetSiblingIndex (kitchenUpgradeDetails [0].upgradeDetailsForKitchen [i].priority);
		}

		for (int i = 0; i < ingredientUpgradeDetails [0].upgradeDetailsForIngredients.Length; i++) 
		{
			ingredientUpgradeDetails [0].upgradeDetailsForIngredients [i].itemTransform.SetSiblingIndex (ingredientUpgradeDetails [0].upgradeDetailsForIngredients [i].priority);
		}

		for (int i = 0; i < productUpgradeDetails [0].upgradeDetailsForProduct.Length; i++) 
		{
			productUpgradeDetails [0].upgradeDetailsForProduct [i].itemTransform.SetSiblingIndex (productUpgradeDetails [0].upgradeDetailsForProduct [i].priority);
		}

	}

	void CalculateTotalUpgradesNumber()
    {
		// The counter rises on every call. The event fires only when the count is exactly 2 and
		// the flag is unset, and setting the flag stops a repeat.
		Global.NumberOfUpgardesDoneThroughoutTheGame++;
		
		if(Global.NumberOfUpgardesDoneThroughoutTheGame == 2 && !Global.IsFTUE026_SecondUpgradeDone)
        {
			Global.IsFTUE026_SecondUpgradeDone = true;
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_second_upgrade_done);
		}
	}
}
