/*
 * Part of the Asian kitchen's manager that throws the held item into the dust bin, detects the
 * collect-all-coins onboarding moment, resets the scale of order icons above customers, toggles
 * steam particles, and inspects the counter for missions and level end. The counter here means the
 * slabs, pans, storage, tea and dumpling holders. HandleDustBin works on the shared selectedObject
 * and itemSelected state: it charges a coin penalty from the item's price, updates discard
 * counters and achievements, returns or resets the station the item came from, and clears the
 * selection. The check methods only read scene state, except CheckForMainDishAsiaStreat, which
 * appends newly seen dish IDs to a PlayerPrefs string and then has the mission system re-evaluate.
 * TraverseBack slides a released item back to destinationPos before finishing the release through
 * OnMouseUpCustom1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class AsianKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Twelve pan sprite names, four per food in tofu, fish, steak order; the other tables hold
	/// three entries for the pudding tables and four elsewhere.
	/// </summary>
	public static string[] fryingPanSpritesName = { "TofuPan_0", "TofuPan_1", "TofuPan_2", "TofuPan_3", "FishPan_0", "FishPan_1", "FishPan_2", "FishPan_3", "SteakPan_0", "SteakPan_1", "SteakPan_2", "SteakPan_3" };
	public static string[] teaPotSpritesName = { "TeaPot_0", "TeaPot_1", "TeaPot_2", "TeaPot_3" };
	public static string[] dumplingDelivarySpriteName = { "Dumpling_0", "Dumpling_0", "Dumpling_1", "Dumpling_2" };
	public static string[] greenTeaDeliverySpriteName = { "TeaGlassFillUpgrade_0", "TeaGlassFillUpgrade_1", "TeaGlassFillUpgrade_2", "TeaGlassFillUpgrade_3" };
	public static string[] puddingDeliverySpriteName = { "PuddingUpgrade_0", "PuddingUpgrade_1", "PuddingUpgrade_2" };
	public static string[] puddingSpriteName = { "Pudding_0", "Pudding_1", "Pudding_2" };
	public static string[] plateSpritesName = { "Plates_0", "Plates_1", "Plates_2", "Plates_3" };
	public static string[] tofuSpritesName = { "CookedTofu_0", "CookedTofu_1", "CookedTofu_2", "CookedTofu_3" };
	public static string[] fishSpritesName = { "CookedFish_0", "CookedFish_1", "CookedFish_2", "CookedFish_3" };
	public static string[] steakSpritesName = { "CookedSteak_0", "CookedSteak_1", "CookedSteak_2", "CookedSteak_3" };
	public static string[] bokchoySpritesName = { "BokChoy_0", "BokChoy_1", "BokChoy_2", "BokChoy_3" };
	public static string[] soygravySpritesName = { "SoyGravy_0", "SoyGravy_1", "SoyGravy_2", "SoyGravy_3" };
	public static string[] noodlesSpritesName = { "Noodles_0", "Noodles_1", "Noodles_2", "Noodles_3" };

	public static string shadowName = "PuddingShadow";
	public static int selectedSlab = -1;
	public static float[] increaseWaitingTime = new float[] { 0, 10, 15 };

	#region Properties
	/// <summary>
	/// Every read and write goes straight to PlayerPrefs under the same key, so the recorded list
	/// survives restarts. An unset key reads as an empty string, and a += on it is a read followed
	/// by a full write.
	/// </summary>
	public static string itemIDAsiaStreat
	{
		get { return PlayerPrefs.GetString("itemIDAsiaStreat", string.Empty); }
		set { PlayerPrefs.SetString("itemIDAsiaStreat", value); }
	}
	#endregion

	/// <summary>
	/// Counts coin objects that have been given a place (placeID other than -1) and are active.
	/// When exactly three are on the board and the collect-all-coins onboarding has not run, it
	/// starts that onboarding and marks it as playing with its timer disabled. A board with two or
	/// four such coins does not trigger it.
	/// </summary>
	void CheckAllCoinsCollected()
	{
		if (!Global.isCollectAllCoinsOnBoardingDone)
		{
			int AllObjectsDone = 0;
			for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
			{
				if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1
				   && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
				{
					AllObjectsDone++;
				}
			}

			if (AllObjectsDone == 3 && !Global.isCollectAllCoinsOnBoardingDone)
			{
				StartCoroutine(DelayCoinCollect());
				OnBoarding.instance.onBoardingPlaying = true;
				OnBoarding.instance.disableTimer = true;
				// Time.time is taken here, before DelayCoinCollect sets timeScale to 0, so it
				// records the moment the onboarding was triggered.
				OnBoarding.instance.timeBeforeOnBoarding = Time.time;
			}
		}
	}

	/// <summary>
	/// Starts the onboarding display with its own one-second delay, then after 0.25 s freezes the
	/// game by setting timeScale to 0. The 0.25 s wait runs on scaled time, so it completes before
	/// the freeze takes effect.
	/// </summary>
	IEnumerator DelayCoinCollect()
	{
		StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));

		yield return new WaitForSeconds(0.25f);
		Time.timeScale = 0.0f;
	}

	/// <summary>
	/// Discards selectedObject and does nothing with it when it is null. The branch is chosen by
	/// name: pan foods go back to their pan or auto cooker, while side ingredients, beverages,
	/// appetizers, special items and plated items are destroyed after their source station is
	/// reset. Each branch records a dump made while coins are at zero or below, increments the
	/// per-level discard count, shows the price as a deduction and sets GameManager.coinsLost to
	/// that price.
	/// </summary>
	public void HandleDustBin()
	{
		if (selectedObject != null)
		{
			wrongDelivery = false;
			SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

			// Exact names are required here, so pan foods are matched before the looser Contains
			// tests below.
			if (selectedObject.name.Equals("Tofu") || selectedObject.name.Equals("Tofu_Burnt") || selectedObject.name.Equals("Fish") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak") || selectedObject.name.Equals("Steak_Burnt"))
			{
				if (selectedObject.name.Contains("Tofu") || selectedObject.name.Contains("Tofu_Burnt"))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel += 1;
					// The tofu branch uses ingredient upgrade slot 0, fish uses 1 and steak uses
					// 2. The penalty is the price at the current upgrade level, so with
					// upgradeLevel 2 the text shows a minus sign followed by price[2].
					var temp = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
					scoreDeduction.text = "-" + temp.price[temp.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					// coinsLost is assigned, not added to, so it holds only this discard's
					// penalty.
					GameManager.coinsLost = temp.price[temp.upgradeLevel];
				}
				else if (selectedObject.name.Contains("Fish") || selectedObject.name.Contains("Fish_Burnt"))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel += 1;
					var temp = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
					scoreDeduction.text = "-" + temp.price[temp.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = temp.price[temp.upgradeLevel];
				}
				else if (selectedObject.name.Contains("Steak") || selectedObject.name.Contains("Steak_Burnt"))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel += 1;
					var temp = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
					scoreDeduction.text = "-" + temp.price[temp.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = temp.price[temp.upgradeLevel];
				}

				// Pan foods are not destroyed: an item still parented to a frying pan is moved
				// back to itemPos and the pan resets itself.
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
				{
					selectedObject.transform.position = itemPos;
					selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
				}

				// With the auto cooker on, an item whose grandparent carries AutoCookerManager
				// resets the cooker slot matching its food: 0 for tofu, 1 for fish and 2 for
				// steak.
				if (Global.isAutoCookerEnabledForAsian && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
				{
					if (selectedObject.name.Contains("Tofu"))
					{
						AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
					}
					if (selectedObject.name.Contains("Fish"))
					{
						AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
					}
					if (selectedObject.name.Contains("Steak"))
					{
						AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
					}
				}

				// Restores the scale held in scaleX and scaleY, then zeroes both and sets doScale;
				// every branch ends with this same sequence and clears selectedObject last.
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
			}
			else if (selectedObject.name.Contains("BokChoy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
					 selectedObject.name.Contains("SoyGravy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) || selectedObject.name.Contains("Noodles_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
			{
				// This branch matches only names carrying the current upgrade level of slots 3, 4
				// or 5; at bok choy level 1, for instance, only a name containing "BokChoy_1" gets
				// here. The sprite is cleared before the object is destroyed below.
				selectedObject.GetComponent<SpriteRenderer>().sprite = null;
				// The ID read from IngredientDetails is then replaced by the slot taken from the
				// name, since this branch is entered only when one of the three prefixes matched.
				int temp_id = selectedObject.GetComponent<IngredientDetails>().ID;
				if (selectedObject.name.Contains("BokChoy_"))
					temp_id = 3;
				else if (selectedObject.name.Contains("SoyGravy_"))
					temp_id = 4;
				else if (selectedObject.name.Contains("Noodles_"))
					temp_id = 5;

				// The penalty uses that slot's price at its upgrade level, the same rule as for
				// the pan foods.
				var temp = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[temp_id];
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel += 1;
				scoreDeduction.text = "-" + temp.price[temp.upgradeLevel];
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = temp.price[temp.upgradeLevel];
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0;
				scaleY = 0;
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
				Global.discardDishesIntoDustbinInALevel += 1;
				// Beverages, appetizers and special items charge their own ProductDetails price
				// rather than an upgrade price.
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				// itemSelected is the dispenser the drink was taken from. The BeverageManager two
				// levels up resets that dispenser by its ID, and the dispenser is shown again
				// before the selection is cleared.
				itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
				itemSelected.SetActive(true);
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				// canMatchWithCustomers is cleared in the beverage, iced tea, appetizer and
				// special item branches, but not in the pan, ingredient or plated item ones.
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Equals("Side Beverage1") || selectedObject.name.Equals("Side Beverage2"))
			{
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel += 1;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				// Side beverages come from the iced tea station and are reset through IcedTea with
				// the IcedTeaDispencer ID.
				itemSelected.transform.parent.parent.GetComponent<IcedTea>().ResetAfterRightDelivery(itemSelected.GetComponent<IcedTeaDispencer>().ID);
				itemSelected.SetActive(true);
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Contains("Appetizer"))
			{
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel += 1;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				// Unlike a beverage source, the appetizer source is hidden and reset by the
				// PotatoWedgesManager two levels up; the parent's renderer is turned back on.
				itemSelected.SetActive(false);
				itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0;
				scaleY = 0;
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
				Global.discardDishesIntoDustbinInALevel += 1;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				// The special item source is hidden and reset by its parent's SpecialItem2
				// component.
				itemSelected.SetActive(false);
				itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Contains("Item") && itemSelected != null)
			{
				// Plated items are the fallback for any name containing "Item", and only when
				// itemSelected still refers to the plate slot. The slot's sprite is cleared and
				// all its children hidden so the plate shows empty.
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
				Global.discardDishesIntoDustbinInALevel += 1;
				// The price is read from ProductManager here, before ResetPlate and Reset are
				// called below.
				scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;
				itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
				itemSelected.GetComponent<ProductManager>().Reset();
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
			}
		}
		// Runs whether or not anything was discarded, so these checks also run after a call with
		// no selection.
		CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
	}

	/// <summary>
	/// Turns on the dust bin's BoxCollider; DisableDustBinCollider below turns it off again.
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
	/// For each customer with a non-empty customerDetail, walks the order icons (the children past
	/// customerDefaultChildCount) from last to first. Each icon is named with the decimal string of
	/// its IDS value, as in ((int)IDS.TOFU).ToString(). Most foods and plates get
	/// deliveryItemOrignalScale[0], dumpling soup gets index 1, green tea index 2, and pudding a
	/// fixed 0.9; z is always 1. Icons with any other name keep their scale.
	/// </summary>
	void ResetCustomerOrderScale()
	{
		for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
		{
			if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
			{
				for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
				{
					string ID = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name;
					if (ID == ((int)IDS.TOFU).ToString() || ID == ((int)IDS.FISH).ToString() || ID == ((int)IDS.STEAK).ToString() ||
						ID == ((int)IDS.BOKCHOY).ToString() || ID == ((int)IDS.SOYGRAVY).ToString() || ID == ((int)IDS.NOODLES).ToString() || ID == ((int)IDS.KIWI).ToString() || ID == ((int)IDS.WATERMELON).ToString() || ID == ((int)IDS.DRAGONFRUIT).ToString() ||
						ID == ((int)IDS.BAO).ToString() || ID == ((int)IDS.DUMPLING).ToString() ||
						ID == ((int)IDS.PRAWN_SOUP).ToString() || ID == ((int)IDS.NASI_GORENG).ToString() || ID == ((int)IDS.GYOUZA).ToString() || ID == ((int)IDS.RICE).ToString() || ID == ((int)IDS.CHOCONUT_SORBET).ToString() || ID == ((int)IDS.GOJI_BERRY).ToString() ||
						ID == ((int)IDS.PINEAPPLE).ToString() || ID == ((int)IDS.COCONUT).ToString() || ID == ((int)IDS.ALMOND_JELLY).ToString() || ID == ((int)IDS.DURIAN).ToString() || ID == ((int)IDS.RAMBUTAN).ToString() || ID == ((int)IDS.KEROMBONG).ToString() ||
						ID == ((int)IDS.PLATES).ToString())
					{
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
					}
					if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == ((int)IDS.DUMPLING_SOUP).ToString())
					{
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
					}
					if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == ((int)IDS.GREEN_TEA).ToString())
					{
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
					}
					if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == ((int)IDS.PUDDING).ToString())
					{
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1f);
					}

				}
			}
		}
	}

	/// <summary>
	/// Same rescale as the parameterless overload, but only for the customer at index customerID;
	/// an index outside the Customers array throws.
	/// </summary>
	public void ResetCustomerOrderScale(int customerID)
	{
		if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
		{
			for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
			{
				string ID = CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name;
				if (ID == ((int)IDS.TOFU).ToString() || ID == ((int)IDS.FISH).ToString() || ID == ((int)IDS.STEAK).ToString() ||
					ID == ((int)IDS.BOKCHOY).ToString() || ID == ((int)IDS.SOYGRAVY).ToString() || ID == ((int)IDS.NOODLES).ToString() || ID == ((int)IDS.KIWI).ToString() || ID == ((int)IDS.WATERMELON).ToString() || ID == ((int)IDS.DRAGONFRUIT).ToString() ||
					ID == ((int)IDS.BAO).ToString() || ID == ((int)IDS.DUMPLING).ToString() ||
					ID == ((int)IDS.PRAWN_SOUP).ToString() || ID == ((int)IDS.NASI_GORENG).ToString() || ID == ((int)IDS.GYOUZA).ToString() || ID == ((int)IDS.RICE).ToString() || ID == ((int)IDS.CHOCONUT_SORBET).ToString() || ID == ((int)IDS.GOJI_BERRY).ToString() ||
					ID == ((int)IDS.PINEAPPLE).ToString() || ID == ((int)IDS.COCONUT).ToString() || ID == ((int)IDS.ALMOND_JELLY).ToString() || ID == ((int)IDS.DURIAN).ToString() || ID == ((int)IDS.RAMBUTAN).ToString() || ID == ((int)IDS.KEROMBONG).ToString() ||
					ID == ((int)IDS.PLATES).ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
				}
				if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == ((int)IDS.DUMPLING_SOUP).ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
				}
				if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == ((int)IDS.GREEN_TEA).ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
				}
				if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == ((int)IDS.PUDDING).ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1f);
				}
			}
		}
	}

	void DisablePlateParticle()
	{
	}

	/// <summary>
	/// Shows the steam particle at the same index as each cola dispenser whose ProductDetails ID is
	/// 4 and whose sprite is visible. The steamParticle and colaDispencer arrays must therefore
	/// line up index for index, with steamParticle at least as long.
	/// </summary>
	void EnablePlateParticle()
	{
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
		{
			if (BeverageManager.instance.colaDispencer[i].GetComponent<ProductDetails>().ID == 4 && BeverageManager.instance.colaDispencer[i].GetComponent<SpriteRenderer>().enabled)
			{
				BeverageManager.instance.steamParticle[i].gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Hides every steam particle regardless of dispenser state.
	/// </summary>
	public void DisableAllParticles()
	{
		for (int i = 0; i < BeverageManager.instance.steamParticle.Length; i++)
		{
			BeverageManager.instance.steamParticle[i].gameObject.SetActive(false);
		}
	}

	IEnumerator StopParticle(int id)
	{
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Slides selectedObject toward destinationPos each frame by Time.deltaTime *
	/// Global.traverseBackSpeed, stopping once within 0.5 units, then finishes the release through
	/// OnMouseUpCustom1. At a speed of 10 and 60 frames a second, the item moves about 0.17 units
	/// per frame. If nothing is selected when it starts, it ends at once without calling
	/// OnMouseUpCustom1.
	/// </summary>
	IEnumerator TraverseBack()
	{
		if (selectedObject != null)
		{
			while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
			{
				// Assigning the Vector2 result back to position sets z to 0.
				selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
				yield return new WaitForEndOfFrame();
			}
			OnMouseUpCustom1();
			yield break;
		}
	}

	/// <summary>
	/// This wrapper and the two below only forward to the mission system's timed serving checks.
	/// </summary>
	void CheckNoOfGreenTeaServedIn8Seconds()
	{
		MissionSystemManager.instance.CheckNoOfGreenTeaServedIn8Seconds();
	}

	void CheckNoOfTofuServedIn7Seconds()
	{
		MissionSystemManager.instance.CheckNoOfTofuServedIn7Seconds();
	}

	void CheckNoOfPuddingServedIn2Seconds()
	{
		MissionSystemManager.instance.CheckNoOfPuddingServedIn2Seconds();
	}

	/// <summary>
	/// True only when the first child of every slab holds a product (productID not -1); an empty
	/// slab array gives true.
	/// </summary>
	bool CheckForAllPastaOnPlates()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager tempObj = slab[i].transform.GetChild(0).GetComponent<ProductManager>();

			if (tempObj.productID == -1)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// True as soon as any slab's first child holds a product; with no slabs, or with all at -1, it
	/// is false.
	/// </summary>
	bool CheckForMainDishMade()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager tempObj = slab[i].transform.GetChild(0).GetComponent<ProductManager>();

			if (tempObj.productID != -1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts pans that are active, unlocked and not empty; inactive pans are skipped without
	/// reading their FryingPanDetails.
	/// </summary>
	int HowManyPansAreFilled()
	{
		int counter = 0;
		for (int i = 0; i < fryingPan.Length; i++)
		{
			if (fryingPan[i].gameObject.activeSelf)
			{
				FryingPanDetails tempObj = fryingPan[i].GetComponent<FryingPanDetails>();
				if (!tempObj.IsEmpty && tempObj.IsUnlocked)
				{
					counter++;
				}
			}
		}

		return counter;
	}

	/// <summary>
	/// Records each product now on a slab in the persisted itemIDAsiaStreat list, then stores a
	/// count from that list in Global.MakeEverySingleAsianDish and asks the mission system to
	/// re-check.
	/// </summary>
	void CheckForMainDishAsiaStreat()
	{
		char[] chars = new char[] { ',' };
		string splitString = new string(chars);

		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager tempObj = slab[i].transform.GetChild(0).GetComponent<ProductManager>();

			if (tempObj.productID != -1)
			{
				// Each ID is stored with a trailing comma. The Contains test looks for ",id," in
				// the string with a leading comma added, so a dish already recorded is not appended again.
				if (!(splitString + itemIDAsiaStreat).Contains(splitString + tempObj.productID + splitString))
				{
					// With the stored string "3,7,", product 7 is skipped because ",3,7," already
					// contains ",7,", while product 1 turns the string into "3,7,1,".
					itemIDAsiaStreat += tempObj.productID + splitString;
				}
			}
		}

		// RemoveEmptyEntries drops the empty piece after the trailing comma, so "3,7,1," splits
		// into three entries and the global is set to that count minus one, which is 2.
		string[] mainDishArray = itemIDAsiaStreat.Split(chars, System.StringSplitOptions.RemoveEmptyEntries);
		Global.MakeEverySingleAsianDish = mainDishArray.Length - 1;
		MissionSystemManager.instance.CheckMissions();
	}

	/// <summary>
	/// Collects the distinct non-negative productIDs on the slabs' "Item" children and returns true
	/// only if there are as many as there are slabs. With three slabs holding 1, 1 and 2 the list
	/// is {1, 2} and the result is false; any empty slab also makes it false, while no slabs at all
	/// gives 0 equal to 0 and true.
	/// </summary>
	bool CheckTableTopForDifferentDishes()
	{
		List<int> listDish = new List<int>();

		for (int i = 0; i < slab.Length; i++)
		{
			Transform item = slab[i].Find("Item");
			if (listDish.Count == 0)
			{
				if (item.GetComponent<ProductManager>().productID >= 0)
				{
					listDish.Add(item.GetComponent<ProductManager>().productID);
				}
			}
			else
			{
				if (item.GetComponent<ProductManager>().productID >= 0)
				{
					if (!listDish.Contains(item.GetComponent<ProductManager>().productID))
					{
						listDish.Add(item.GetComponent<ProductManager>().productID);
					}
				}
			}
		}

		if (listDish.Count == slab.Length)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reports whether any food is left when the level ends, checking in order the slab items, the
	/// green tea holders, the dumpling holders, the active pans' first child and the storage
	/// ingredients. Each later group is scanned only while nothing has been found, and each loop
	/// stops at its first hit. An ID other than -1, or an active first child for a pan, counts as
	/// food.
	/// </summary>
	public bool CheckForDishRemainAtLevelEnd()
	{
		bool isThereAnyFood = false;

		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager tempObj = slab[i].Find("Item").GetComponent<ProductManager>();

			if (tempObj.productID != -1)
			{
				isThereAnyFood = true;
				break;
			}
		}

		if (!isThereAnyFood)
		{
			for (int i = 0; i < greenTeaForCheckMission.Length; i++)
			{
				if (greenTeaForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
				{
					isThereAnyFood = true;
					break;
				}
			}
		}

		if (!isThereAnyFood)
		{
			for (int i = 0; i < dumplingForCheckMission.Length; i++)
			{
				if (dumplingForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
				{
					isThereAnyFood = true;
					break;
				}
			}
		}

		if (!isThereAnyFood)
		{
			for (int i = 0; i < fryingPan.Length; i++)
			{
				if (fryingPan[i].gameObject.activeSelf)
				{
					if (fryingPan[i].GetChild(0).gameObject.activeSelf)
					{
						isThereAnyFood = true;
						break;
					}
				}
			}
		}

		if (!isThereAnyFood)
		{
			for (int i = 0; i < storage.Length; i++)
			{
				IngredientDetails tempObj = storage[i].GetChild(0).GetComponent<IngredientDetails>();

				if (tempObj.ID != -1)
				{
					isThereAnyFood = true;
					break;
				}
			}
		}
		return isThereAnyFood;
	}
}
