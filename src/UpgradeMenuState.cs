/*
 * Toggles the upgrade menu's appliance, ingredient and product slots between usable and locked for
 * the current city. CheckLockedItems either compares the city's latest unlocked level with the
 * slots' unlock levels or, for Space Street, reads recipe unlock flags. Both paths end in the
 * Set...Availabilty methods, which show or hide a slot's widgets. The widgets come from the first
 * entry of each details array, and unlock and upgrade levels come from UpgradeManager's per-city
 * tables indexed by Global.cityID.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class UpgradeMenuState : MenuState
{
	/// <summary>
	/// Shows each appliance, ingredient and product slot of the current city as usable or locked.
	/// Space Street follows its recipes' unlock flags; in the other cities a slot is usable once
	/// the city's latest unlocked level has reached the slot's unlock level, the level its lock
	/// label shows.
	/// </summary>
	void CheckLockedItems()
	{
		// Space Street returns early, so the level comparison loops below never run for it.
		if (Global.cityID == (int)MainMenuState.Cities.SPACE_STREET) {
			CheckLockedItemsForSpaceStreet ();
			return;
		}
		// Read once and compared with each slot's unlock level. With levelReached 7, a slot with
		// unlock level 7 is usable and one with unlock level 8 stays locked, because the test is
		// >=.
		int levelReached = Global.latestLevelUnlocked [Global.cityID];
		// The loop bound comes from the menu's slot array, but that bound also indexes the city's
		// upgrade table. That table needs at least as many entries as there are slots.
		for (int i = 0; i < kitchenUpgradeDetails [0].upgradeDetailsForKitchen.Length; i++) {
			SetKitchenApplianceAvailabilty (i, levelReached >= UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [i].unlockLevel);
		}
		for (int i = 0; i < ingredientUpgradeDetails [0].upgradeDetailsForIngredients.Length; i++) {
			SetIngredientsAvailabilty (i, levelReached >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [i].unlockLevel);
		}
		for (int i = 0; i < productUpgradeDetails [0].upgradeDetailsForProduct.Length; i++) {
			SetProductAvailabilty (i, levelReached >= UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [i].unlockLevel);
		}
	}

	/// <summary>
	/// Sets slot indices directly rather than comparing levels. Slots not named here keep whatever
	/// state they already had.
	/// </summary>
	void CheckLockedItemsForSpaceStreet()
	{
		// Appliances 1 and 2 are made usable regardless of any flag.
		SetKitchenApplianceAvailabilty (1, true);
		SetKitchenApplianceAvailabilty (2, true);
		// Any nonzero flag counts as unlocked. One flag can drive both an ingredient slot and an
		// appliance slot, so they lock and unlock together.
		if (Global.GrilledSpaceCrabUnlocked != 0) {
			SetIngredientsAvailabilty (1, true);
			SetKitchenApplianceAvailabilty (5, true);
		} else {
			SetIngredientsAvailabilty (1, false);
			SetKitchenApplianceAvailabilty (5, false);
		}
		if (Global.AstroBurritoUnlocked != 0) {
			SetIngredientsAvailabilty (2, true);
			SetKitchenApplianceAvailabilty (6, true);
		} else {
			SetIngredientsAvailabilty (2, false);
			SetKitchenApplianceAvailabilty (6, false);
		}
		if (Global.WhiteRiceWithChopStickUnlocked != 0) {
			SetIngredientsAvailabilty (5, true);
		} else {
			SetIngredientsAvailabilty (5, false);
		}
		if (Global.SpaceKababUnlocked != 0) {
			SetProductAvailabilty (1, true);
			SetKitchenApplianceAvailabilty (7, true);
		} else {
			SetProductAvailabilty (1, false);
			SetKitchenApplianceAvailabilty (7, false);
		}
		if (Global.TessaractChurrosUnlocked != 0) {
			SetProductAvailabilty (2, true);
		} else {
			SetProductAvailabilty (2, false);
		}
	}

	/// <summary>
	/// The same flag drives every widget here: the info, image, lock icon and unlock-level label.
	/// Locked slots get a label text, and unlocked ones get an empty label.
	/// </summary>
	private void SetIngredientsAvailabilty(int ingredientID, bool availability)
	{
        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemInfo.SetActive(availability);
        // In cities 6 and 15, ingredients 1, 2 and 8 toggle the image's parent object. Every other
        // case toggles the image object itself.
        if (Global.cityID == 6)
        {
            if(ingredientID == 1 || ingredientID == 8 || ingredientID == 2)
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemImage.transform.parent.gameObject
                                    .SetActive(availability);
            }
            else
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemImage.gameObject.SetActive(availability);
            }
        }
        else if(Global.cityID == 15)
        {
            if (ingredientID == 1 || ingredientID == 8 || ingredientID == 2)
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemImage.transform.parent.gameObject
                                    .SetActive(availability);
            }
            else
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemImage.gameObject.SetActive(availability);
            }
        }
        else
        {
            ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemImage.gameObject.SetActive(availability);
        }
		
		ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].itemImage.gameObject.SetActive(availability);
		ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].lockImgObj.SetActive(!availability);		
		ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].unlockLevelText.gameObject.SetActive(!availability);
		if(availability == false){
			// The label is the localized "itemUnlockLvl" string, a space and the unlock level; for
			// unlock level 5 it is that string followed by " 5". For Arabic it goes through
			// ArabicFixer, and a lower-left label is moved to lower-right.
			if(Global.oldLanguageSelected == "Arabic")
			{
				ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].unlockLevelText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get ("itemUnlockLvl") + " " + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientID].unlockLevel, false, false);
				if(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].unlockLevelText.alignment == TextAnchor.LowerLeft)
				{
					ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].unlockLevelText.alignment = TextAnchor.LowerRight;	
				}
			}
			else
			{
				ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].unlockLevelText.text = Localization.Get ("itemUnlockLvl") + " " + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientID].unlockLevel;
			}
		}else{
			ingredientUpgradeDetails[0].upgradeDetailsForIngredients[ingredientID].unlockLevelText.text = string.Empty;
			// Only city 0 gets extra handling once a slot is usable.
			switch (Global.cityID) {
			case 0:
				// For ingredients 2 and above, itemInfo's last child is shown while the
				// ingredient's upgrade level is 0 and hidden after any upgrade.
				if (ingredientID >= 2) {
					if (UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientID].upgradeLevel == 0) {
						ingredientUpgradeDetails [0].upgradeDetailsForIngredients [ingredientID].itemInfo.transform.GetChild (ingredientUpgradeDetails [0].upgradeDetailsForIngredients [ingredientID].itemInfo.transform.childCount - 1).gameObject.SetActive (true);
					} else {
						ingredientUpgradeDetails [0].upgradeDetailsForIngredients [ingredientID].itemInfo.transform.GetChild (ingredientUpgradeDetails [0].upgradeDetailsForIngredients [ingredientID].itemInfo.transform.childCount - 1).gameObject.SetActive (false);
					}
				}
				break;

			default:
				break;
			}

		}
	}
}
