/*
 * Ends a drag in the kitchen: it restores the scale and visibility of whatever was being dragged,
 * then decides where the dragged object lands by casting a ray from the object's own position.
 * OnMouseUpCustom1 picks a branch from the name of the collider hit (Plate, Customer, Storage,
 * DustBin, anything else) and plays a delivery sound at the end. PutSelectedToTarget checks a
 * dragged ingredient against a plate's ProductManager. When it matches, cooked pasta or mushroom
 * is accepted onto the right range of plate IDs; otherwise it raises shouldMove or checkWithPlate
 * for other code to act on. Both methods share selectedObject, itemSelected, isItemSelected,
 * scaleX, scaleY and doScale, and clear them when a drag finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class KitchenManager : MonoBehaviour
{
	/// <summary>
	/// Runs on pointer release. The visual restores and the capture of what was dragged happen
	/// before the gate below. If the result screen is showing or GameManager.canGoInside is false,
	/// the method returns there, and moved, matched and wrongDelivery are left as they were.
	/// </summary>
	public void OnMouseUpCustom1()
	{
		// An object named "Item" is shown again together with its parent's SpriteRenderer.
		if (itemSelected != null && itemSelected.transform.name.Equals("Item"))
		{
			itemSelected.SetActive(true);
			itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
		}
		// Every slab gets platesOrignalScale on x and y and keeps its own z, so all slabs end at
		// the same base size.
		for (int i = 0; i < slab.Length; i++)
		{
			slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
		}
		// scaledObj holds a single object and its original scale; clearing it after the restore
		// means a later release does not touch that object again.
		if ((scaledObj != null) && (scaledObj.objTransform != null))
		{
			scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
			scaledObj = null;
		}



		// At most one of these is set. The first component found wins, in the order
		// ProductManager, IngredientDetails, ProductDetails. They are captured here because
		// selectedObject may be destroyed or nulled before the sound step at the end.
		GameObject productDelivered = null;
		GameObject mainCourseDelivered = null;
		GameObject ingredientDelivered = null;

		if (selectedObject != null)
		{
			if (selectedObject.GetComponent<ProductManager>())
			{
				productDelivered = selectedObject;
			}
			else if (selectedObject.GetComponent<IngredientDetails>())
			{
				ingredientDelivered = selectedObject;
			}
			else if (selectedObject.GetComponent<ProductDetails>())
			{
				mainCourseDelivered = selectedObject;
			};
		}


		if (resultScreen.activeSelf || !GameManager.canGoInside)
		{
			return;
		}
		// In any other input mode only the common cleanup after this block runs.
		if (inputType == InputType.SelectAndPut)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// For a moved object the ray starts at z = -5 under the object, not under the cursor,
			// and points along +z with length 5. For example, an object at (2, 1) tests colliders
			// from (2, 1, -5) to (2, 1, 0).
			if (moved)
			{
				Vector3 raycastPos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5);
				if (Physics.Raycast(raycastPos, Vector3.forward, out hit1, 5))
				{
					// A hit on "BG Overlay" returns at once, which skips the resets of moved and
					// matched, the sound step and EnablePlateParticle.
					if (hit1.collider.gameObject.name.Equals("BG Overlay"))
					{
						return;
					}
					// Names are tested with Contains in the order Plate, Customer, Storage,
					// DustBin, so a collider whose name includes more than one of these takes the
					// first branch.
					if (hit1.collider.gameObject.name.Contains("Plate"))
					{


						if (selectedObject != null)
						{
							if (!isItemSelected)
							{
								//this function when product directly collides with Plate
								PutSelectedToTarget1(hit1.collider.transform);
							}
							else
							{
								// With an item picked, a drop on a plate re-shows the item,
								// destroys the dragged object and then moves the onboarding
								// forward.
								if (isItemSelected)
								{
									itemSelected.SetActive(true);
									if (itemSelected.transform.name.Equals("Item"))
									{
										itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
									}
									else
									{
										itemSelected.GetComponent<SpriteRenderer>().enabled = true;
									}
									itemSelected = null;
								}
								isItemSelected = false;
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									// scaleX and scaleY are zeroed and doScale set to true in each
									// branch of this file that finishes a drag directly.
									scaleX = 0;
									scaleY = 0;
									doScale = true;
									selectedObject = null;

									// The four onboarding checks are independent, so every
									// first-time flag that is set swaps its own pair of messages.
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropPastaHereMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);
									}
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
									}
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedLemonTeaFirstTime)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropLemonTeaHere);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);
									}
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
									}
								}

							}

						}
					}
					else if (hit1.collider.gameObject.name.Contains("Customer"))
					{
						Transform t1 = hit1.collider.transform;
						// A customer takes part only when it is neither arriving nor leaving and
						// canMatchWithCustomers is set. matched is read right after CheckProduct
						// to choose between the two paths below.
						MoveCustomer m1 = t1.GetComponent<MoveCustomer>();

						if (!m1.isComing && !m1.isGoing && canMatchWithCustomers)
						{
							CheckProduct(t1, itemSelected.transform);
						}
						// Cleared after a single attempt, so each drop tries to match a customer
						// at most once until something sets the flag again.
						canMatchWithCustomers = false;
						// With no match, the item is re-shown and the dragged object goes through
						// resetSelected1. With a match, the order scales are reset and every
						// scaleCustomers entry returns to its original x and y with z 1.
						if (!matched)
						{

							if (isItemSelected)
							{
								itemSelected.SetActive(true);
								if (itemSelected.transform.name.Equals("Item"))
								{
									itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
								}
								else
								{
									itemSelected.GetComponent<SpriteRenderer>().enabled = true;
								}
							}
							isItemSelected = false;
							if (selectedObject != null)
							{
								resetSelected1();
							}
						}
						else
						{
							ResetCustomerOrderScale();
							for (int i = 0; i < scaleCustomers.Length; i++)
							{
								scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
								customerScaledObj = null;
							}
						}
						matched = false;
					}
					else if (hit1.collider.gameObject.name.Contains("Storage"))
					{
						Transform t1 = hit1.collider.transform;
						// The expected names include the current upgrade levels. Pasta uses
						// ingredient 1's level. Mushroom uses ingredient 5's level and then
						// appliance 5's level. For example, ingredient level 2 gives
						// "Ingredient1_Cooked2", and levels 1 and 3 give "Ingredient5_Cooked1_3".
						// Only exact matches are stored.
						string cookedAndBurnedPasta = "Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
						string cookedAndBurnedMushroom = "Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;

						// Objects whose name contains "Item" skip storing and fall to the else
						// branch, where they are destroyed.
						if (selectedObject != null && !selectedObject.name.Contains("Item"))
						{
							if (selectedObject.name.Equals(cookedAndBurnedPasta) || selectedObject.name.Equals(cookedAndBurnedMushroom))
							{
								// With its collider disabled, this storage slot no longer stops
								// the ray, so it takes no second drop. Its first child is filled
								// with the dragged object's name, ID, price, XP and sprite.
								hit1.collider.enabled = false;
								GameObject g = t1.GetChild(0).gameObject;
								g.SetActive(true);

								if (selectedObject.name.Equals(cookedAndBurnedPasta))
								{
									g.name = cookedAndBurnedPasta;
									g.GetComponent<IngredientDetails>().ID = 1;
									var boiledPastaUpgradeDetail = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
									// The price is read at the current upgrade level, so the price
									// array must be longer than that level.
									g.GetComponent<IngredientDetails>().price = boiledPastaUpgradeDetail.price[boiledPastaUpgradeDetail.upgradeLevel];
									g.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[1];

									SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);
								}
								else if (selectedObject.name.Equals(cookedAndBurnedMushroom))
								{
									g.name = cookedAndBurnedMushroom;
									g.GetComponent<IngredientDetails>().ID = 5;
									var mushroomUpgradeDetail = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
									g.GetComponent<IngredientDetails>().price = mushroomUpgradeDetail.price[mushroomUpgradeDetail.upgradeLevel];
									g.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[5];

									SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);
								}

								g.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
								// The source is reset according to its parent. A frying pan resets
								// itself. A storage parent gets its collider back, and the object
								// is blanked to ID -1, price 0 and the name "Cooked Ingredients".
								if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
								{
									selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
								}
								else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
								{
									selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
									selectedObject.GetComponent<IngredientDetails>().ID = -1;
									selectedObject.GetComponent<IngredientDetails>().price = 0;
									selectedObject.name = "Cooked Ingredients";
								}

								// Objects under an AutoCookerManager keep their position; all
								// others go back to itemPos.
								if (!selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
								{
									selectedObject.transform.position = itemPos;
								}

								selectedObject.GetComponent<SpriteRenderer>().sprite = null;
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								selectedObject.SetActive(false);
								scaleX = 0;
								scaleY = 0;
								doScale = true;

								// The auto-cooker slot is chosen from the name: 0 for pasta and 1
								// for mushroom. This runs before selectedObject is cleared because
								// it reads that object's parent and name.
								if (Global.isAutoCookerEnabledForPasta && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
								{
									if (selectedObject.name.Contains("Ingredient1_Cooked"))
									{
										AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
									}
									if (selectedObject.name.Contains("Ingredient5_Cooked"))
									{
										AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
									}

								}

								selectedObject = null;
							}
							else if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
							{
								// Burnt pasta or mushroom is not stored. It goes back to itemPos
								// at its recorded scale and is neither destroyed nor hidden.
								selectedObject.transform.position = itemPos;
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;

							}
							else
							{
								// Any other object dropped on storage is destroyed, and a picked
								// item is shown again first.
								if (isItemSelected)
								{

									isItemSelected = false;
									canMatchWithCustomers = false;
									itemSelected.SetActive(true);
									if (itemSelected.transform.name.Equals("Item"))
									{
										itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
									}
									else
									{
										itemSelected.GetComponent<SpriteRenderer>().enabled = true;
									}
									itemSelected = null;
								}

								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;
							}
						}
						else
						{

							// The same cleanup applies when there is no selected object or its
							// name contains "Item".
							if (isItemSelected)
							{
								isItemSelected = false;
								canMatchWithCustomers = false;
								itemSelected.SetActive(true);
								if (itemSelected.transform.name.Equals("Item"))
								{
									itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
								}
								else
								{
									itemSelected.GetComponent<SpriteRenderer>().enabled = true;
								}
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;
							}
						}
					}
					else if (hit1.collider.gameObject.name.Contains("DustBin"))
					{
						HandleDustBin();
					}
					else
					{
						// A hit on anything unnamed above clears the item flag and resets the
						// dragged object through resetSelected1.
						isItemSelected = false;
						if (selectedObject != null)
						{
							resetSelected1();
						}
					}

				}
			}
			else
			{
				// Without movement, the selected object is reset, destroyed and cleared.
				if (selectedObject != null)
				{
					resetSelected1();
					Destroy(selectedObject);
					selectedObject = null;
				}

				if (isItemSelected)
				{
					isItemSelected = false;
					canMatchWithCustomers = false;
					// For SpecialItem2 the shadow index is totalCakeSlices minus SI_2_Count,
					// clamped at 0. That shadow is shown and the next one is hidden if it exists.
					// For example, 8 slices with 5 left shows shadow 3 and hides shadow 4.
					if (itemSelected.name.Contains("SpecialItem2"))
					{
						int nonshadowAfterClickCount = Global.totalCakeSlices - Global.SI_2_Count;
						if (nonshadowAfterClickCount < 0)
						{
							nonshadowAfterClickCount = 0;
						}
						SpecialItem2.instance.shadowObj[nonshadowAfterClickCount].gameObject.SetActive(true);
						if (nonshadowAfterClickCount < SpecialItem2.instance.shadowObj.Length - 1)
						{
							SpecialItem2.instance.shadowObj[nonshadowAfterClickCount + 1].gameObject.SetActive(false);
						}
					}

					if (itemSelected.transform.name.Equals("Item"))
					{
						itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
					}
					else
					{
						itemSelected.GetComponent<SpriteRenderer>().enabled = true;
					}
					itemSelected.SetActive(true);
					itemSelected = null;
				}
				// This second pass re-shows itemSelected even when isItemSelected was already
				// false.
				if (itemSelected != null)
				{
					itemSelected.SetActive(true);
					if (itemSelected.transform.name.Equals("Item"))
					{
						itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
					}
					else
					{
						itemSelected.GetComponent<SpriteRenderer>().enabled = true;
					}
					itemSelected = null;
					isItemSelected = false;
				}
				canMatchWithCustomers = false;
			}


		}

		// Reset on each release that passes the gate, so the next drag starts unmoved and
		// unmatched.
		moved = false;
		matched = false;

		// At zero or below, the refill object is shown and InGameState recomputes its size only on
		// the first such release. Shadow 0 is hidden each time.
		if (Global.SI_2_Count <= 0)
		{
			if (!refillSpecialItem2.activeSelf)
			{
				refillSpecialItem2.SetActive(true);
				InGameState.instance.ComputeSize();
			}
			SpecialItem2.instance.shadowObj[0].SetActive(false);
		}



		// wrongDelivery is set back to true at the end of each completed call, so a sound is
		// suppressed only when the flag was cleared during this call.
		if (productDelivered != null && wrongDelivery)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
		}
		if (mainCourseDelivered != null && wrongDelivery)
		{
			// The main-course ID picks the sound; IDs not listed play nothing.
			switch (mainCourseDelivered.GetComponent<ProductDetails>().ID)
			{
			case 7:
				SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
				break;
			case 10:
			case 11:
				SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
				break;
			case 4:
				SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
				break;
			case 8:
			case 9:
				SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_DELIVERY);
				break;
			}
		}
		if (ingredientDelivered != null && wrongDelivery)
		{
			// Ingredient ID 1 is listed but plays nothing, the same as any ID not listed.
			switch (ingredientDelivered.GetComponent<IngredientDetails>().ID)
			{

			case 1:
				break;
			case 2:
			case 3:
			case 6:
				SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
				break;
			}
		}




		// Runs on every release that passed the gate, whether or not anything was placed.
		EnablePlateParticle();

		wrongDelivery = true;
	}

	/// <summary>
	/// t is a plate whose first child holds a ProductManager. An ingredient's ID is passed to
	/// SetPlateItems first, and the resulting matched flag decides the path. On a match, cooked
	/// pasta is accepted only on plates with ID below 3 and cooked mushroom only on ID 3 or higher.
	/// A wrong plate or a burnt object sets shouldMove. Anything else sets checkWithPlate and goes
	/// through resetSelected.
	/// </summary>
	void PutSelectedToTarget(Transform t)
	{
		if (selectedObject.GetComponent<IngredientDetails>())
		{
			t.GetChild(0).GetComponent<ProductManager>().SetPlateItems(selectedObject.GetComponent<IngredientDetails>().ID);
		}
		if (t.GetChild(0).GetComponent<ProductManager>().matched)
		{
			string cookedAndBurnedMushroom = "Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
			string cookedAndBurnedPasta = "Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;

			if (selectedObject.name.Equals(cookedAndBurnedPasta) || selectedObject.name.Equals(cookedAndBurnedMushroom))
			{
				// The plate ID both splits the plates by sauce and indexes
				// pastaReadyParticleObject, so that array needs an entry for each plate ID. For
				// example, cooked pasta on plate 1 is accepted, while on plate 4 it only sets
				// shouldMove.
				int plateID = t.GetComponent<PlateDetails>().ID;
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
				{
					if (selectedObject.name.Equals(cookedAndBurnedPasta))
					{
						if (plateID < 3)
						{
							// From a frying pan the object returns to itemPos with a null sprite
							// but stays active. The particle for this plate plays, and the
							// StopParticle coroutine is started with the same index.
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							pastaReadyParticleObject[plateID].gameObject.SetActive(true);
							pastaReadyParticleObject[plateID].Play();
							SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
							StartCoroutine(StopParticle(plateID));

							// The flag is only ever set here, never cleared, so it stays true from
							// the first success on.
							if (!Global.IsFTUECustomer01SauceDragSuccessEventRegistered)
							{
								Global.IsFTUECustomer01SauceDragSuccessEventRegistered = true;
							}
								
							if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime)
							{
								AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_mix_done);

								OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pourRedSauceHereMsg);
								OnBoarding.instance.ToggleDragAnimation();

								OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg); 
							}
						}
						else
						{
							shouldMove = true;
						}

					}
					else if (selectedObject.name.Equals(cookedAndBurnedMushroom))
					{
						if (plateID >= 3)
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							pastaReadyParticleObject[plateID].gameObject.SetActive(true);
							pastaReadyParticleObject[plateID].Play();
							SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
							StartCoroutine(StopParticle(plateID));
							// The white-sauce onboarding branches on the food warmer. If it is
							// unlocked, part 1 is marked done and the tap-again step is shown;
							// otherwise the whole onboarding is finished now.
							if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pourWhiteSauceHere)
							{
								OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pourWhiteSauceHere);
								OnBoarding.instance.ToggleDragAnimation();
								if (Global.isFoodWarmerUnlocked)
								{
									isWhiteSauceOnBoardingPart1Done = true;
									OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapOnWhiteSauceAgain);
								}
								else
								{
									OnFinishWhitePastaOnBoarding();
								}
							}
						}
						else
						{
							shouldMove = true;
						}

					}
				}
				else
				{
					if (selectedObject.name.Equals(cookedAndBurnedPasta))
					{
						if (plateID < 3)
						{
							// From the auto cooker only its pasta slot is reset. From storage, the
							// storage collider is re-enabled and the object is blanked to ID -1,
							// price 0, renamed, hidden and moved to itemPos.
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
							{
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
							}
							else
							{
								selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
								selectedObject.GetComponent<IngredientDetails>().ID = -1;
								selectedObject.GetComponent<IngredientDetails>().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive(false);
								selectedObject.transform.position = itemPos;
							}
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							pastaReadyParticleObject[plateID].gameObject.SetActive(true);
							pastaReadyParticleObject[plateID].Play();
							SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
							StartCoroutine(StopParticle(plateID));

						}
						else
						{
							shouldMove = true;
						}
					}
					else if (selectedObject.name.Equals(cookedAndBurnedMushroom))
					{
						if (plateID >= 3)
						{
							// This mirrors the pasta case using auto-cooker slot 1 and plates 3
							// and up.
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
							{
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
							}
							else
							{
								selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
								selectedObject.GetComponent<IngredientDetails>().ID = -1;
								selectedObject.GetComponent<IngredientDetails>().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive(false);
								selectedObject.transform.position = itemPos;
							}
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							pastaReadyParticleObject[plateID].gameObject.SetActive(true);
							pastaReadyParticleObject[plateID].Play();
							SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
							StartCoroutine(StopParticle(plateID));
						}
						else
						{
							shouldMove = true;
						}
					}

				}
			}
			else if ((selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel)))
			{
				// A burnt object cannot be placed even on a matching plate.
				shouldMove = true;
			}
			else
			{

				checkWithPlate = true;
				resetSelected();



			}
			// Cleared after every matched drop, so the plate starts unmatched on the next one.
			t.GetChild(0).GetComponent<ProductManager>().matched = false;
		}
		else
		{
			// With no match, a burnt object sets shouldMove and, during the burnt-pasta
			// onboarding, swaps its messages. Anything else sets checkWithPlate and goes through
			// resetSelected.
			if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
			{
				shouldMove = true;

				if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.burnedPastaFirstTime)
				{
					OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropSauceInDustbinMsg);
					OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.sauceBurnedMsg);
				}
			}
			else
			{
				checkWithPlate = true;
				resetSelected();
			}
		}
	}
}
