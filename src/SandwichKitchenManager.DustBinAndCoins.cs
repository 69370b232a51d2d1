/*
 * Handles what happens when a held dish, ingredient, drink or side item is dropped in the dust
 * bin: it charges the item's price as a coin loss, shows the deduction animation, updates discard
 * counters and achievements, and puts the source plate, pan or dispenser back into its empty
 * state. The branches share the drag state (selectedObject, itemSelected, isItemSelected, scaleX,
 * scaleY, doScale), and each one restores the dragged object's scale and then clears that state.
 * Other routines move a dragged object back to destinationPos, reset the scale of order icons
 * above customers, and forward mission checks to MissionSystemManager. They also poll the frying
 * pans once per second for the empty-grill mission and record distinct served dish IDs in
 * PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
 
public partial class SandwichKitchenManager : MonoBehaviour
{
	//-------------------------------------------------------------------------
	void CheckAllCoinsCollected()
	{
		// Once Global.isCollectAllCoinsOnBoardingDone is true, the whole check is skipped.
		if (Global.isCollectAllCoinsOnBoardingDone == false)
		{
			// A coin counts only if its CoinValue.placeID is not -1 and its GameObject is active.
			// A coin that is placed but inactive is not counted.
			int collectedCoinsCount = 0;
			for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
			{
				if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
				{
					collectedCoinsCount++;
				}
			}

			// The count must be exactly 3, so a board with two or four counted coins does not
			// start this onboarding step.
			if (collectedCoinsCount == 3)
			{
				if (Global.isCollectAllCoinsOnBoardingDone == false)
				{
					// The onboarding display starts first and time freezes 0.25 s later (see
					// DelayCoinCollect). The OnBoarding fields below are set at once, before that
					// delay runs out.
					StartCoroutine(DelayCoinCollect());
					OnBoarding.instance.onBoardingPlaying = true;
					OnBoarding.instance.disableTimer = true;
					// Stores the real start moment, taken while timeScale is still normal.
					OnBoarding.instance.timeBeforeOnBoarding = Time.time;
				}
			}
		}
	}

	//-------------------------------------------------------------------------
	IEnumerator DelayCoinCollect()
	{
		// The onboarding coroutine runs on this MonoBehaviour and is not waited on, so the freeze
		// below comes 0.25 s after it starts, not after its own 1 s delay.
		StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));
		yield return new WaitForSeconds(0.25f);
		// A timeScale of 0 halts Time.deltaTime-based movement and scaled WaitForSeconds waits.
		// They stay stopped until other code sets timeScale again.
		Time.timeScale = 0f;
	}

	//-------------------------------------------------------------------------
	public void HandleDustBin()
	{
		// With nothing selected no branch runs, but the two discard-achievement checks at the end
		// still run.
		if (selectedObject != null)
		{
			wrongDelivery = false;
			SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

			// These six names are compared with Equals, so only exact names reach the cooked-dish
			// branch below.
			string quesadilla = "Quesadilla";
			string quesadillaBurnt = "Quesadilla_Burnt";
			string chickenSteak = "ChickenSteak";
			string chickenSteakBurnt = "ChickenSteak_Burnt";
			string chimichanga = "Chimichanga";
			string chimichangaBurnt = "Chimichanga_Burnt";

			// Matches a cooked dish still held on its pan. The object is repositioned and kept,
			// not destroyed, unlike every other branch.
			if (selectedObject.name.Equals(quesadilla) || selectedObject.name.Equals(quesadillaBurnt) || selectedObject.name.Equals(chickenSteak) || selectedObject.name.Equals(chickenSteakBurnt) || selectedObject.name.Equals(chimichanga) || selectedObject.name.Equals(chimichangaBurnt))
			{
				// Each branch maps the dish to an ingredientUpgrade index: quesadilla 1, chicken
				// steak 2, chimichanga 3, and their burnt forms 4, 5, 6. The charge is
				// price[upgradeLevel]; with price {5, 8, 12} and upgradeLevel 2, the text reads
				// "-12" and coinsLost becomes 12.
				if (selectedObject.name.Equals(quesadilla))
				{
					// The test is <= 0, so a negative coin total also counts as zero for this
					// achievement.
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					// This per-level counter feeds the discard-ten-dishes achievements checked at
					// the end of the method.
					Global.discardDishesIntoDustbinInALevel++;


					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					// coinsLost is assigned, not added to, so it holds only the latest deduction.
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				else if (selectedObject.name.Equals(chickenSteak))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;


					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				else if (selectedObject.name.Equals(chimichanga))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;


					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3];
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				else if (selectedObject.name.Contains(quesadillaBurnt))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;


					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				else if (selectedObject.name.Contains(chickenSteakBurnt))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;


					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				else if (selectedObject.name.Contains(chimichangaBurnt))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;


					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6];
					scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}

				// Only when the dish sits under a FryingPanDetails is it moved back to itemPos and
				// the pan told to reset.
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
				{
					selectedObject.transform.position = itemPos;
					selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
				}
				// The saved scale is applied before scaleX and scaleY are zeroed; the reverse
				// order would shrink the object to zero. The same order appears in every branch
				// below.
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;

				// Clearing selectedObject ends the drag. It also stops later branches and the next
				// drop from acting on this object.
				selectedObject = null;
			}
			else if ((selectedObject.name.Contains("Ingredient_Cheese_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)) || (selectedObject.name.Contains("Ingredient_Avocado_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel)) || (selectedObject.name.Contains("Ingredient_Tomato_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel)) || (selectedObject.name.Contains("Ingredient_Lettuce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)) || (selectedObject.name.Contains("Ingredient_Ham_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)) || (selectedObject.name.Contains("Ingredient_Onion_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel)))
			{
				selectedObject.GetComponent<SpriteRenderer>().sprite = null;


				// The ID read from IngredientDetails is always replaced below, because the outer
				// test has already matched one of the six prefixes.
				int ingredientUpgradeCityWiseId = selectedObject.GetComponent<IngredientDetails>().ID;

				if (selectedObject.name.Contains("Ingredient_Cheese_"))
				{
					ingredientUpgradeCityWiseId = 1;
				}
				else if (selectedObject.name.Contains("Ingredient_Avocado_"))
				{
					ingredientUpgradeCityWiseId = 2;
				}
				else if (selectedObject.name.Contains("Ingredient_Tomato_"))
				{
					ingredientUpgradeCityWiseId = 3;
				}
				else if (selectedObject.name.Contains("Ingredient_Lettuce_"))
				{
					ingredientUpgradeCityWiseId = 4;
				}
				else if (selectedObject.name.Contains("Ingredient_Ham_"))
				{
					ingredientUpgradeCityWiseId = 5;
				}
				else if (selectedObject.name.Contains("Ingredient_Onion_"))
				{
					ingredientUpgradeCityWiseId = 6;
				}


				IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeCityWiseId];
				// The price is read from the same slot as the name, at its current level, so the
				// charge follows upgrades.
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				// Unity defers Destroy to the end of the frame, so the lines after it can still
				// touch selectedObject safely within this call.
				Destroy(selectedObject);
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
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
				itemSelected.SetActive(true);
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
				// Stops the discarded drink from being matched against customer orders.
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
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
				itemSelected.SetActive(false);
				itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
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
				itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			}
			else if (selectedObject.name.Contains("Item") && itemSelected != null)
			{
				itemSelected.GetComponent<SpriteRenderer>().sprite = null;
				itemSelected.SetActive(true);
				// Every child of the source item is switched off, leaving the bare item with its
				// sprite cleared.
				for (int i = 0; i < itemSelected.transform.childCount; i++)
				{
					itemSelected.transform.GetChild(i).gameObject.SetActive(false);
				}
				selectedObject.GetComponent<ProductManager>().isSandwichBurned = false;
				itemSelected.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				// The price is read from itemSelected's ProductManager before Reset is called on
				// it further down.
				scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

				// The source parent is treated as a plate if it has PlateDetails and as a frying
				// pan otherwise. A parent with neither component gets no reset.
				if (itemSelected.transform.parent.GetComponent<PlateDetails>())
				{
					itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
				}
				else if (itemSelected.transform.parent.GetComponent<FryingPanDetails>())
				{
					itemSelected.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
				}
				itemSelected.GetComponent<ProductManager>().Reset();
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
			}
		}
		// This runs on every call, including calls where nothing was selected or no branch
		// matched.
		CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
	}

	//-------------------------------------------------------------------------
	public void EnableDustBinCollider()
	{
		// Only the BoxCollider's enabled flag changes; the dustbin object stays active.
		dustbin.GetComponent<BoxCollider>().enabled = true;
	}

	//-------------------------------------------------------------------------
	public void DisableDustBinCollider()
	{
		dustbin.GetComponent<BoxCollider>().enabled = false;
	}

	//-------------------------------------------------------------------------
	void ResetCustomerOrderScale()
	{
		// Only customers with a non-null, non-empty customerDetail list are visited.
		for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
		{
			if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
			{
				// The loop walks children from the last one down to index
				// customerDefaultChildCount, so the default children are never rescaled. With 5
				// defaults and 8 children, j takes 7, 6, 5.
				for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
				{
					string name = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name;
					// The list covers every name from "39" through "62" inclusive, and each gets
					// deliveryItemOrignalScale[0] on x and y with z set to 1.
					if (name == 39.ToString() || name == 40.ToString() || name == 41.ToString() || name == 42.ToString() || name == 43.ToString() || name == 44.ToString() || name == 45.ToString() || name == 46.ToString() || name == 47.ToString() || name == 48.ToString() || name == 49.ToString() || name == 50.ToString() || name == 51.ToString() || name == 52.ToString() || name == 53.ToString() || name == 54.ToString() || name == 55.ToString() || name == 58.ToString() || name == 59.ToString() || name == 60.ToString() || name == 56.ToString() || name == 57.ToString() || name == 61.ToString() || name == 62.ToString())
					{
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
					}
					if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == 186.ToString())
					{

						float mythicmix = 0;
						// A child named "186" gets deleiverItemOrginalScaleBottol when
						// productUpgrade[0] is at its maxUpgradeLevel, and
						// deliveryItemOrignalScale[1] otherwise.
						if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel == UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].maxUpgradeLevel)
						{
							mythicmix = deleiverItemOrginalScaleBottol;
						}
						else
						{
							mythicmix = deliveryItemOrignalScale[1];
						}
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(mythicmix, mythicmix, 1);
					}
					if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == 187.ToString())
					{
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
					}
					if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == 188.ToString())
					{
						// A child named "188" uses a fixed 0.9 rather than a stored scale.
						CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
					}
				}
			}
		}
	}

	//-------------------------------------------------------------------------
	public void ResetCustomerOrderScale(int customerID)
	{
		// This is the single-customer form of the loop above, with the same name rules; customerID
		// must be a valid index into Customers.
		if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
		{
			for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
			{
				string name = CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name;
				if (name == 39.ToString() || name == 40.ToString() || name == 41.ToString() || name == 42.ToString() || name == 43.ToString() || name == 44.ToString() || name == 45.ToString() || name == 46.ToString() || name == 47.ToString() || name == 48.ToString() || name == 49.ToString() || name == 50.ToString() || name == 51.ToString() || name == 52.ToString() || name == 53.ToString() || name == 54.ToString() || name == 55.ToString() || name == 58.ToString() || name == 59.ToString() || name == 60.ToString() || name == 56.ToString() || name == 57.ToString() || name == 61.ToString() || name == 62.ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
				}
				if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == 186.ToString())
				{
					float mythicmix = 0;
					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel == UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].maxUpgradeLevel)
					{
						mythicmix = deleiverItemOrginalScaleBottol;
					}
					else
					{
						mythicmix = deliveryItemOrignalScale[1];
					}
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(mythicmix, mythicmix, 1);
				}
				if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == 187.ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
				}
				if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == 188.ToString())
				{
					CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
				}
			}
		}
	}

	//-------------------------------------------------------------------------
	IEnumerator TraverseBack()
	{
		// The null check runs once, before the loop starts.
		if (selectedObject != null)
		{

			// MoveTowards moves at most traverseBackSpeed * deltaTime per frame; at speed 10 and
			// 60 fps that is about 0.17 units. Writing a Vector2 into position sets z to 0, and
			// with timeScale at 0 the object does not move.
			while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
			{
				selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
				yield return new WaitForEndOfFrame();
			}
			// The return ends within 0.5 units, not exactly on destinationPos, and then the normal
			// mouse-up handling runs.
			OnMouseUpCustom1();
		}
	}

	//-------------------------------------------------------------------------
	IEnumerator ResetTraverseBack()
	{
		if (selectedObject != null)
		{
			// This uses a tighter 0.1 stop distance than TraverseBack. The object is then
			// deactivated, not dropped, and EnableItem restores the source.
			while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.1f)
			{
				selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
				yield return new WaitForEndOfFrame();
			}
			selectedObject.SetActive(false);
			EnableItem();
		}
	}

	//-------------------------------------------------------------------------
	public void ResetItemBack()
	{
		// This public entry point starts the coroutine on this component.
		StartCoroutine(ResetTraverseBack());
	}

	//-------------------------------------------------------------------------
	void CheckNoOfQuesadillServedIn4Seconds()
	{
		// These one-line methods forward to MissionSystemManager, where the timed-serving missions
		// are counted.
		MissionSystemManager.instance.ChecknoOfQuesadillaServedIn4Seconds();
	}

	//-------------------------------------------------------------------------
	void CheckNoOfQuesadillServedIn10Seconds()
	{
		MissionSystemManager.instance.ChecknoOfQuesadillaServedIn10Seconds();
	}

	//-------------------------------------------------------------------------
	void ChecknoOfSandwichIn3Seconds()
	{
		// The local name and the forwarded method name differ in wording, and the call goes to
		// Serve4SandwichIn3Seconds.
		MissionSystemManager.instance.Serve4SandwichIn3Seconds();
	}

	//-------------------------------------------------------------------------
	void CheckNoOfSmoothiesServedIn7Seconds()
	{
		MissionSystemManager.instance.CheckNoOfSmoothiesServedIn7Seconds();
	}

	//-------------------------------------------------------------------------
	void CheckNoOfChimichangaServedIn6Seconds()
	{
		MissionSystemManager.instance.CheckNoOfChimichangaServedIn6Seconds();
	}

	//-------------------------------------------------------------------------
	void CheckNoOfCustomerServedIn3Secs()
	{
		MissionSystemManager.instance.Serve4ClientsIn3SecondsInSandwich();
	}

	//-------------------------------------------------------------------------
	void DisablePlateParticle()
	{

	}

	//-------------------------------------------------------------------------
	void EnablePlateParticle()
	{
		// colaDispencer and steamParticle are indexed in step, so steam at index i belongs to
		// dispenser i. It starts only for dispensers whose ProductDetails.ID is 4 and whose sprite
		// is showing.
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
		{
			if (BeverageManager.instance.colaDispencer[i].GetComponent<ProductDetails>().ID == 4)
			{
				if (BeverageManager.instance.colaDispencer[i].GetComponent<SpriteRenderer>().enabled)
				{
					BeverageManager.instance.steamParticle[i].gameObject.SetActive(true);
				}
			}
		}
	}

	//-------------------------------------------------------------------------
	public void DisableAllParticles()
	{
		// Every steam particle is switched off, whatever its dispenser's ID.
		for (int i = 0; i < BeverageManager.instance.steamParticle.Length; i++)
		{
			BeverageManager.instance.steamParticle[i].gameObject.SetActive(false);
		}
	}

	//-------------------------------------------------------------------------
	public void StartPreparingMainBeverage()
	{
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
		{
			// Only dispensers whose parent is active get their drop effect and StartNow(i).
			if (BeverageManager.instance.colaDispencer[i].transform.parent.gameObject.activeSelf)
			{
				BeverageManager.instance.colaDrop[i].gameObject.SetActive(true);
				BeverageManager.instance.StartNow(i);
			}
		}
		// Each call starts another grill-polling coroutine, and each running one adds to
		// counterForEmptyGrill on its own ticks.
		StartCoroutine(CheckEmptyGrill());
	}

	//-------------------------------------------------------------------------
	IEnumerator StopParticle(int id)
	{
		yield return new WaitForSeconds(1);
	}

	//-------------------------------------------------------------------------
	bool CheckForAllPastaOnPlates()
	{
		// Returns true only if every slab's first child has a productID other than -1. An empty
		// slab array returns true.
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager pasta = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
			if (pasta.productID == -1)
			{
				return false;
			}
		}
		return true;
	}

	//-------------------------------------------------------------------------
	bool CheckForMainDishMade()
	{
		// Returns true as soon as one slab holds a dish. An empty slab array returns false.
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager pasta = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
			if (pasta.productID != -1)
			{
				return true;
			}
		}
		return false;
	}

	//-------------------------------------------------------------------------
	void CheckForMainDishTexMex()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			ProductManager pasta = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
			// The stored list looks like "3|12|". Adding a leading "|" makes the search for "|2|"
			// miss the 2 inside 12, so each ID is appended only once.
			if ((pasta.productID != -1) && (!("|" + itemIDTexMex).Contains("|" + pasta.productID + "|")))
			{
				itemIDTexMex = itemIDTexMex + pasta.productID + "|";
			}
		}

		string[] itemTexMexArr = itemIDTexMex.Split('|');


		// Split leaves one empty entry after the final '|', so Length - 1 is the ID count: "3|12|"
		// gives three parts, so 2. An empty string gives one part, so 0.
		Global.MakeEverySingleDish = itemTexMexArr.Length - 1;


		MissionSystemManager.instance.CheckMissions();
	}

	//-------------------------------------------------------------------------
	public static string itemIDTexMex
	{
		get
		{
			// The list lives in PlayerPrefs, so distinct dish IDs build up across levels and
			// sessions. Each assignment writes it back at once.
			return PlayerPrefs.GetString("itemIDTexMex", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString("itemIDTexMex", value);
		}
	}

	//-------------------------------------------------------------------------
	bool CheckTableTopForDifferentDishes()
	{
		List<int> pastaIDList = new List<int>();
		for (int i = 0; i < slab.Length; i++)
		{
			// Each slab must have a child named "Item"; dishes are read from that child, not from
			// child 0 as in the methods above.
			Transform pasta = slab[i].Find("Item");
			int pastaID = pasta.GetComponent<ProductManager>().productID;
			if (pastaID != -1)
			{
				// The empty-list case and the Contains test both add new IDs only, so pastaIDList
				// holds distinct non-empty IDs.
				if (pastaIDList.Count == 0)
				{
					pastaIDList.Add(pastaID);
				}
				else if (!pastaIDList.Contains(pastaID))
				{
					pastaIDList.Add(pastaID);
				}
			}
		}
		// True only when every slab holds a dish and no two dishes match. An empty slab array
		// gives 0 == 0, which is true.
		if (pastaIDList.Count == slab.Length)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	//-------------------------------------------------------------------------
	public void CheckItemGrill()
	{
		bool isEmpty = true;
		for (int i = 0; i < fryingPan.Length; i++)
		{
			// A single pan with a productID other than -1 resets the counter and ends the scan.
			ProductManager grillItem = fryingPan[i].Find("Item").GetComponent<ProductManager>();
			if (grillItem.productID != -1)
			{
				isEmpty = false;
				counterForEmptyGrill = 0;
				break;
			}
		}
		if (isEmpty)
		{
			// This is called once per second by CheckEmptyGrill, so the counter counts
			// back-to-back empty seconds. With a target of 5, five empty polls in a row set the
			// flag.
			counterForEmptyGrill = counterForEmptyGrill + 1;

			if (counterForEmptyGrill >= MissionSystemManager.instance.targetTimeForMissionEmptyGrill)
			{
				// Nothing here clears the flag again, so once it is set the polling loop below
				// stops for good.
				Global.isGrillEmptyFor5Sec = true;
			}
		}
	}

	//-------------------------------------------------------------------------
	IEnumerator CheckEmptyGrill()
	{
		// The flag is tested before each wait, so the loop exits at once if it is already set. The
		// scaled WaitForSeconds pauses while timeScale is 0.
		while (!Global.isGrillEmptyFor5Sec)
		{
			yield return new WaitForSeconds(1);
			CheckItemGrill();
		}
	}

	//-------------------------------------------------------------------------
	void ResetPlateScale()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			// The first three slabs get platesOrignalScale and the rest get platesOrignalScale1.
			// Each slab keeps its own z scale.
			if (i < 3)
			{
				slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
			else
			{
				slab[i].localScale = new Vector3(platesOrignalScale1, platesOrignalScale1, slab[i].transform.localScale.z);
			}
		}
	}

}
