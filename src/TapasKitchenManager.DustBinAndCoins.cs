/*
 * Handles what happens when a held kitchen item is dropped on the dust bin. It charges the item's
 * price as lost coins, updates the discard counters and achievements, and returns the item's
 * source station, plate or slot to its empty state. It also restores the on-customer scale of
 * order icons, starts the collect-all-coins onboarding, slides a dragged item back, and answers
 * yes/no questions about the dishes on the `slab` plates. Most methods share the partial class's
 * drag state (`selectedObject`, `itemSelected`, `isItemSelected`, `scaleX`/`scaleY`, `doScale`),
 * so `HandleDustBin` must finish by clearing it for the next pick-up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class TapasKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static string kept in PlayerPrefs under the key "itemIDTexMex", so it survives between
	/// sessions; reading it before any write returns an empty string.
	/// </summary>
	public static string itemIDTexMex
	{
		get
		{
			return PlayerPrefs.GetString("itemIDTexMex", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString("itemIDTexMex", value);
		}
	}

	/// <summary>
	/// Discards whatever `selectedObject` holds, choosing a branch by the object's name: cooked
	/// tapas, the current-level sauces and toppings, "Main Beverage", "Appetizer", "SpecialItem2",
	/// or a plated "Item". Names that match no branch leave the drag state untouched.
	/// </summary>
	public void HandleDustBin()
	{
		if (selectedObject != null)
		{
			// A dump is never treated as a wrong delivery, so the flag is cleared before any
			// branch runs.
			wrongDelivery = false;
			SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
			string text = "Calamari";
			string text2 = "Calamari_Burnt";
			string text3 = "PadronPepper";
			string text4 = "PadronPepper_Burnt";
			string text5 = "PatatasBravas";
			string text6 = "PatatasBravas_Burnt";
			string text7 = "Chorizo";
			string text8 = "Chorizo_Burnt";
			// Exact-name test for the eight cooked or burnt pan foods. Both the plain and the
			// "_Burnt" name reach the same branch, so a burnt dish costs the same as a good one.
			if (selectedObject.name.Equals(text) || selectedObject.name.Equals(text2) || selectedObject.name.Equals(text3) || selectedObject.name.Equals(text4) || selectedObject.name.Equals(text5) || selectedObject.name.Equals(text6) || selectedObject.name.Equals(text7) || selectedObject.name.Equals(text8))
			{
				if (selectedObject.name.Contains(text) || selectedObject.name.Contains(text2))
				{
					// The zero-coins discard achievement is checked before the loss is recorded,
					// so it reflects the coin total at the moment of dumping.
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					// Per-level discard count, read by the ten-discards achievement checks at the
					// end of the method.
					Global.discardDishesIntoDustbinInALevel++;
					// Calamari uses ingredient upgrade slot 0. The other foods use slot 5
					// (PadronPepper), slot 1 (PatatasBravas) and slot 4 (Chorizo).
					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
					// The shown cost is the price at the ingredient's current upgrade level. For
					// example, with `price` {10, 15, 20} and `upgradeLevel` 2, the label reads
					// "-20" and `coinsLost` becomes 20.
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					// `coinsLost` is assigned, not added to, so it holds only the cost of the
					// latest discard.
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				else if (selectedObject.name.Contains(text3) || selectedObject.name.Contains(text4))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// Slot 5 of the city's ingredient upgrades prices PadronPepper dishes.
					IngredientUpgrade ingredientUpgrade2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
					scoreDeduction.text = "-" + ingredientUpgrade2.price[ingredientUpgrade2.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade2.price[ingredientUpgrade2.upgradeLevel];
				}
				else if (selectedObject.name.Contains(text5) || selectedObject.name.Contains(text6))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// Slot 1 of the city's ingredient upgrades prices PatatasBravas dishes.
					IngredientUpgrade ingredientUpgrade3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
					scoreDeduction.text = "-" + ingredientUpgrade3.price[ingredientUpgrade3.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade3.price[ingredientUpgrade3.upgradeLevel];
				}
				else if (selectedObject.name.Contains(text7) || selectedObject.name.Contains(text8))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// Slot 4 of the city's ingredient upgrades prices Chorizo dishes.
					IngredientUpgrade ingredientUpgrade4 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
					scoreDeduction.text = "-" + ingredientUpgrade4.price[ingredientUpgrade4.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade4.price[ingredientUpgrade4.upgradeLevel];
				}
				// Where the food came from decides the reset. A frying-pan child snaps back to
				// `itemPos` and the pan resets itself; a child of a "Storage" object is emptied in
				// place instead.
				if ((bool)selectedObject.transform.parent.GetComponent<FryingPanDetails>())
				{
					selectedObject.transform.position = itemPos;
					selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
				}
				else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
				{
					// The storage slot is emptied rather than destroyed. Its sprite is cleared, ID
					// set to -1 and price to 0, it is renamed and hidden, and the parent's
					// collider is turned back on so the slot can be used again.
					selectedObject.transform.position = itemPos;
					selectedObject.GetComponent<SpriteRenderer>().sprite = null;
					selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
					selectedObject.GetComponent<IngredientDetails>().ID = -1;
					selectedObject.GetComponent<IngredientDetails>().price = 0;
					selectedObject.name = "Cooked Ingredients";
					selectedObject.SetActive(false);
				}
				// The object's scale is restored from the values saved at pick-up before
				// `scaleX`/`scaleY` are zeroed. Reversing this order would shrink the object to
				// zero.
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
			}
			else if (selectedObject.name.Contains("LemonSlice_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) || selectedObject.name.Contains("BechamelSauce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel) || selectedObject.name.Contains("MarinatedOlive_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) || selectedObject.name.Contains("ChilliAioli_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
			{
				selectedObject.GetComponent<SpriteRenderer>().sprite = null;
				// The upgrade slot is picked by name: LemonSlice 3, BechamelSauce 7,
				// MarinatedOlive 2, ChilliAioli 6. The cost then comes from that slot's price at
				// its current level.
				int num = selectedObject.GetComponent<IngredientDetails>().ID;
				if (selectedObject.name.Contains("LemonSlice_"))
				{
					num = 3;
				}
				else if (selectedObject.name.Contains("BechamelSauce_"))
				{
					num = 7;
				}
				else if (selectedObject.name.Contains("MarinatedOlive_"))
				{
					num = 2;
				}
				else if (selectedObject.name.Contains("ChilliAioli_"))
				{
					num = 6;
				}
				// Unlike the pan foods, these toppings are destroyed outright instead of being
				// returned to a station.
				IngredientUpgrade ingredientUpgrade5 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + ingredientUpgrade5.price[ingredientUpgrade5.upgradeLevel];
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = ingredientUpgrade5.price[ingredientUpgrade5.upgradeLevel];
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Object.Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
			}
			else if (selectedObject.name.Equals("Main Beverage"))
			{
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				// Beverages carry their own price on `ProductDetails` rather than using an upgrade
				// table.
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				// IDs 643 to 646 each reset the matching fresca station, passing indices 0 to 3.
				// Any other ID resets no station.
				switch (selectedObject.GetComponent<ProductDetails>().ID)
				{
				case 643:
					cucumberFrescaManager.ResetAfterRightDelivery(0);
					break;
				case 644:
					pineappleFrescaManager.ResetAfterRightDelivery(1);
					break;
				case 645:
					tamarindFrescaManager.ResetAfterRightDelivery(2);
					break;
				case 646:
					watermelonFrescaManager.ResetAfterRightDelivery(3);
					break;
				}
				// `itemSelected` is the source slot the drink was dragged from. It is shown again
				// and released so another drink can be picked up.
				itemSelected.SetActive(true);
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				// Restoring the scale and then calling `Destroy` is safe in this order, because
				// Unity destroys the object only after the current update.
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Object.Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
				// `canMatchWithCustomers` is cleared so the discarded drink can no longer be
				// matched with a customer order.
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Contains("Appetizer"))
			{
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				// The appetizer's cost comes from `ProductManager.productPrice` on the dragged
				// object itself.
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductManager>().productPrice;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductManager>().productPrice;
				itemSelected.SetActive(false);
				// The appetizer station is two levels up from the source slot. It is reset before
				// the optional auto-cook restart below, so the croquette fryer starts on an
				// emptied station.
				itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
				if (Global.isAutoCookerEnabledForTapas)
				{
					// The croquette prep runs as a coroutine on this manager, so it continues
					// after this method returns.
					StartCoroutine(croquetteFyerManager.PrepareCroquetteAuto());
				}
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Object.Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Contains("SpecialItem2"))
			{
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				itemSelected.SetActive(false);
				// The `SpecialItem2` component on the slot's parent clears its station. The slot's
				// renderer is then shown again for the next item.
				itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Object.Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Contains("Item") && itemSelected != null)
			{
				// Only reached when a source slot is set. The slot is blanked, reactivated and
				// stripped of every active child topping, then both its renderer and its plate's
				// renderer are shown again.
				itemSelected.GetComponent<SpriteRenderer>().sprite = null;
				itemSelected.SetActive(true);
				for (int i = 0; i < itemSelected.transform.childCount; i++)
				{
					itemSelected.transform.GetChild(i).gameObject.SetActive(false);
				}
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				// For plated items the price is read from the source slot, not from the dragged
				// copy. It is read before the plate and product are reset below.
				scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;
				itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
				itemSelected.GetComponent<ProductManager>().Reset();
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Object.Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
			}
		}
		// These two discard-count checks run on every call, including when nothing was selected.
		CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
	}

	/// <summary>
	/// The bin's `BoxCollider` is toggled here, which decides whether the bin takes part in
	/// collider-based hit tests such as raycasts.
	/// </summary>
	public void EnableDustBinCollider()
	{
		dustbin.GetComponent<BoxCollider>().enabled = true;
	}

	public void DisableDustBinCollider()
	{
		dustbin.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// For every customer with a non-empty order, resets the scale of each order icon to its
	/// group's original size. A zero-length `Customers` array does nothing.
	/// </summary>
	private void ResetCustomerOrderScale()
	{
		int num = 0;
		while (num < CustomerHandler.instance.Customers.Length)
		{
			if (CustomerHandler.instance.Customers[num].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[num].GetComponent<MoveCustomer>().customerDetail.Count > 0)
			{
				// Children are walked from last to `customerDefaultChildCount`, so only children
				// added after the customer's default children are touched. For example, with 7
				// children and a default of 4, indices 6, 5 and 4 are visited.
				for (int num2 = CustomerHandler.instance.Customers[num].childCount - 1; num2 >= CustomerHandler.customerDefaultChildCount; num2--)
				{
					string name = CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name;
					// Names are compared as decimal strings of IDs. Each ID group maps to one slot
					// of `deliveryItemOrignalScale` (0 to 3), and z is always set to 1.
					if (name == 593.ToString() || name == 594.ToString() || name == 595.ToString() || name == 596.ToString() || name == 597.ToString() || name == 598.ToString() || name == 599.ToString() || name == 600.ToString() || name == 601.ToString() || name == 602.ToString() || name == 603.ToString() || name == 604.ToString() || name == 605.ToString() || name == 606.ToString() || name == 607.ToString() || name == 608.ToString() || name == 609.ToString() || name == 610.ToString() || name == 613.ToString() || name == 614.ToString() || name == 611.ToString() || name == 612.ToString() || name == 615.ToString() || name == 617.ToString() || name == 618.ToString() || name == 619.ToString() || name == 622.ToString() || name == 621.ToString() || name == 620.ToString() || name == 623.ToString() || name == 624.ToString() || name == 625.ToString() || name == 626.ToString() || name == 627.ToString() || name == 628.ToString() || name == 629.ToString() || name == 630.ToString() || name == 631.ToString() || name == 634.ToString() || name == 633.ToString() || name == 632.ToString() || name == 635.ToString() || name == 636.ToString() || name == 637.ToString() || name == 638.ToString() || name == 639.ToString() || name == 640.ToString() || name == 616.ToString())
					{
						// The same value is used for x and y, so the icon keeps a uniform scale.
						CustomerHandler.instance.Customers[num].GetChild(num2).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
					}
					if (CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 643.ToString() || CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 644.ToString() || CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 645.ToString() || CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 646.ToString())
					{
						CustomerHandler.instance.Customers[num].GetChild(num2).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
					}
					if (CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 641.ToString() || CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 642.ToString())
					{
						CustomerHandler.instance.Customers[num].GetChild(num2).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
					}
					if (CustomerHandler.instance.Customers[num].GetChild(num2).gameObject.name == 647.ToString())
					{
						CustomerHandler.instance.Customers[num].GetChild(num2).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1f);
					}
				}
			}
			num++;
		}
	}

	/// <summary>
	/// Single-customer form of the reset above, with the same name groups and scale slots.
	/// `customerID` indexes `Customers` directly, so it must be within that array's range.
	/// </summary>
	public void ResetCustomerOrderScale(int customerID)
	{
		// A customer with no order details, whether null or empty, is skipped entirely.
		if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail == null || CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count <= 0)
		{
			return;
		}
		// The loop runs backwards down to `customerDefaultChildCount` and leaves the default
		// children below that index untouched.
		for (int num = CustomerHandler.instance.Customers[customerID].childCount - 1; num >= CustomerHandler.customerDefaultChildCount; num--)
		{
			string name = CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name;
			if (name == 593.ToString() || name == 594.ToString() || name == 595.ToString() || name == 596.ToString() || name == 597.ToString() || name == 598.ToString() || name == 599.ToString() || name == 600.ToString() || name == 601.ToString() || name == 602.ToString() || name == 603.ToString() || name == 604.ToString() || name == 605.ToString() || name == 606.ToString() || name == 607.ToString() || name == 608.ToString() || name == 609.ToString() || name == 610.ToString() || name == 613.ToString() || name == 614.ToString() || name == 611.ToString() || name == 612.ToString() || name == 615.ToString() || name == 617.ToString() || name == 618.ToString() || name == 619.ToString() || name == 622.ToString() || name == 621.ToString() || name == 620.ToString() || name == 623.ToString() || name == 624.ToString() || name == 625.ToString() || name == 626.ToString() || name == 627.ToString() || name == 628.ToString() || name == 629.ToString() || name == 630.ToString() || name == 631.ToString() || name == 634.ToString() || name == 633.ToString() || name == 632.ToString() || name == 635.ToString() || name == 636.ToString() || name == 637.ToString() || name == 638.ToString() || name == 639.ToString() || name == 640.ToString() || name == 616.ToString())
			{
				CustomerHandler.instance.Customers[customerID].GetChild(num).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
			}
			if (CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 643.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 644.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 645.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 646.ToString())
			{
				CustomerHandler.instance.Customers[customerID].GetChild(num).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
			}
			if (CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 641.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 642.ToString())
			{
				CustomerHandler.instance.Customers[customerID].GetChild(num).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
			}
			if (CustomerHandler.instance.Customers[customerID].GetChild(num).gameObject.name == 647.ToString())
			{
				CustomerHandler.instance.Customers[customerID].GetChild(num).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1f);
			}
		}
	}

	/// <summary>
	/// Counts coins that are both active and assigned to a place (`placeID` other than -1). Returns
	/// at once if this onboarding has already been done.
	/// </summary>
	private void CheckAllCoinsCollected()
	{
		if (Global.isCollectAllCoinsOnBoardingDone)
		{
			return;
		}
		int num = 0;
		for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
		{
			if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
			{
				num++;
			}
		}
		// The onboarding fires only when exactly three coins are out. With 2 or 4 placed coins
		// nothing happens, so it waits for that exact count.
		if (num == 3 && !Global.isCollectAllCoinsOnBoardingDone)
		{
			StartCoroutine(DelayCoinCollect());
			// The onboarding timer is paused and its start time recorded before the prompt
			// appears.
			OnBoarding.instance.onBoardingPlaying = true;
			OnBoarding.instance.disableTimer = true;
			OnBoarding.instance.timeBeforeOnBoarding = Time.time;
		}
	}

	/// <summary>
	/// Queues the collect-all-coins prompt with a 1 s delay, then freezes game time.
	/// </summary>
	private IEnumerator DelayCoinCollect()
	{
		StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));
		// `WaitForSeconds` uses scaled time, so this wait finishes before `timeScale` is set to 0.
		// The freeze lands 0.25 s after the prompt is queued.
		yield return new WaitForSeconds(0.25f);
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Slides the held item toward `destinationPos` one frame at a time, then finishes the drop
	/// through `OnMouseUpCustom1`.
	/// </summary>
	private IEnumerator TraverseBack()
	{
		if (selectedObject != null)
		{
			// The loop stops within 0.5 units of the target, not exactly on it. For example, at a
			// speed of 10 and a frame time of 0.02 s the item moves 0.2 units per frame.
			while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
			{
				selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
				yield return new WaitForEndOfFrame();
			}
			// Runs only after the slide finishes, so the drop is handled with the item near its
			// destination.
			OnMouseUpCustom1();
		}
	}

	/// <summary>
	/// Each of these three methods passes straight through to the mission system's checks.
	/// </summary>
	public void CheckNoOfCustomerServedIn8Seconds()
	{
		MissionSystemManager.instance.Serve4CustomerIn8SecondsTapas();
	}

	public void CheckOnOfCroquetteServedWithBechamelSauceIn5Secs()
	{
		MissionSystemManager.instance.Server4CroquetteWithBechamelSauceIn5Secs();
	}

	private void CheckNoOfCustomerServedIn3Secs()
	{
		MissionSystemManager.instance.CheckMissions();
	}

	private void DisablePlateParticle()
	{
	}

	private void EnablePlateParticle()
	{
	}

	public void DisableAllParticles()
	{
	}

	private IEnumerator StopParticle(int id)
	{
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// True only when every `slab` entry's first child has a product (`productID` other than -1).
	/// The first empty plate returns false, and an empty `slab` array returns true.
	/// </summary>
	private bool CheckForAllPastaOnPlates()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager component = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
			if (component.productID == -1)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// True as soon as any slab's first child has a product. Returns false when all plates are
	/// empty or `slab` is empty.
	/// </summary>
	private bool CheckForMainDishMade()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager component = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
			if (component.productID != -1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Gathers the distinct non-empty product IDs from each slab's "Item" child.
	/// </summary>
	private bool CheckTableTopForDifferentDishes()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < slab.Length; i++)
		{
			Transform transform = slab[i].Find("Item");
			int productID = transform.GetComponent<ProductManager>().productID;
			if (productID == -1)
			{
				continue;
			}
			if (list.Count == 0)
			{
				list.Add(productID);
				continue;
			}
			if (!list.Contains(productID))
			{
				list.Add(productID);
			}
		}
		// True only when the number of distinct dishes equals the slab count, meaning every plate
		// is filled with a different dish. For example, IDs 5, 5, 7 on three slabs give {5, 7}, so
		// the result is false.
		if (list.Count == slab.Length)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sets `clipLength` to a fresca appliance's preparation time at its current upgrade level.
	/// Fresca 0 uses appliance 2, 1 uses 5, 2 uses 8 and 3 uses 9; any other ID leaves `clipLength`
	/// unchanged.
	/// </summary>
	public void CalculateClipLengthForFresca(int frescaID)
	{
		switch (frescaID)
		{
		case 0:
			clipLength = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
			break;
		case 1:
			clipLength = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
			break;
		case 2:
			clipLength = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[8].preprationTime[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[8].upgradeLevel];
			break;
		case 3:
			clipLength = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[9].preprationTime[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[9].upgradeLevel];
			break;
		}
	}
}
