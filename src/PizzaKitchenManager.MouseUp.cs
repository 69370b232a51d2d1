/*
 * Resolves the end of a mouse or touch press in the kitchen: it closes the dustbin lid, and in
 * select-and-put mode it either drops a dragged item onto whatever lies beneath it or, for a plain
 * tap, handles the truffle refill popup and releases any selection. A drag is resolved by a short
 * raycast from the dragged object's own position, and the name of the collider hit picks the
 * outcome: a plate, an oven slot, a customer, the dustbin, or anything else. Successful plate
 * drops write the product's data and topping sprites onto the plate's hidden Item child and then
 * hand the dragged object to DestroySelected. Failed drops set shouldMove so that the TraverseBack
 * coroutine returns the object. Fields such as moved, matched, canMatchWithCustomers,
 * selectedObject and itemSelected are shared with the rest of this partial class, and the tail of
 * the method clears the per-gesture flags so the next press starts fresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public partial class PizzaKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Runs once per release. The branches below only set flags or move data between objects; the
	/// shared tail after the SelectAndPut block decides between starting TraverseBack (when
	/// shouldMove is set) and enabling plate particles.
	/// </summary>
	public void OnMouseUpCustom()
	{
		// Both lid objects are switched back to the closed state on every release, whether or not
		// the drop ends in the dustbin, so any open lid shown during the drag is replaced by the
		// closed one.
		dustbin.transform.Find("open").gameObject.SetActive(false);
		dustbin.transform.Find("close").gameObject.SetActive(true);
		// Global.isTapped is cleared before any branch runs, so it already reads false for
		// everything this drop triggers.
		Global.isTapped = false;

		if (inputType == InputType.SelectAndPut)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// moved separates a drag from a tap; the tap path is the else branch near the end of
			// the SelectAndPut block.
			if (moved)
			{
                // The ray starts at z = -5 under the dragged object's x and y and travels 5 units
                // along +Z, so it finds what lies under the object rather than under the pointer.
                // For example, an object at (2, 1) probes from (2, 1, -5) to (2, 1, 0). A miss
                // skips all drop handling, so shouldMove is not set here.
                if(Physics.Raycast(new Vector3(selectedObject.transform.position.x,selectedObject.transform.position.y,-5), Vector3.forward, out hit1, 5))
                {
                    // Any hit other than the popup itself dismisses an open refill popup through
                    // DisableRefillPopupNotPurchased.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    // isRefillButtonPressed is cleared at the end of this method, so it only
                    // counts for the gesture in progress. The popup opens when that flag is set
                    // and the release lands on the object named TruffleRefillButton.
                    if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("TruffleRefillButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButton.SetActive(true);
                        // The gem cost is looked up by the current level of product upgrade slot 2
                        // for this city, so refillCostChoclateTruffle needs an entry for every
                        // level that slot can reach.
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostChoclateTruffle[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                        // The refill button stays hidden while the popup is open. The tail of this
                        // method shows it again only when the truffle count is zero or below and
                        // the button is inactive.
                        refillSpecialItem2.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }

                    // Collider names are matched with Contains, so the order of these checks
                    // matters: a name containing both Plate and Slot is handled as a plate.
                    if (hit1.collider.gameObject.name.Contains ("Plate")) 
					{
						if (selectedObject != null) 
						{
							// With no item selected, the dragged object is handed to
							// PutSelectedToTarget with the plate as its target.
							if (!isItemSelected) 
							{
								PutSelectedToTarget (hit1.collider.transform);
								// Only city 0 tracks the all-pasta-on-plates flag. CheckMissions
								// runs right after the flag is updated, so missions see the new
								// value.
								switch (Global.cityID) {
									case 0:
									Global.isPastasInAllPlates = CheckForAllPastaOnPlates ();
									MissionSystemManager.instance.CheckMissions ();
									break;

									default:
									break;
								}
							}
							else if (!selectedObject.name.Contains ("SpecialItem2") && selectedObject.name.Contains ("Item") && !OnBoarding.instance.onBoardingPlaying || 
								(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg)) 
							{
								// Because && binds tighter than ||, the branch above is taken in
								// two cases: for a normal Item (not SpecialItem2) outside
								// onboarding, or for any object during the onboarding step that
								// asks the player to place the pizza on the table top.
								Transform target = hit1.collider.transform;
								// Each plate holds a hidden child named Item that receives the
								// product's data and sprites. The dragged object itself is not
								// kept on the plate.
								GameObject targetItem = hit1.collider.transform.Find ("Item").gameObject;

								// plateNumber is the plate's ID. It is used below both for the
								// capacity check and to choose left-facing sprites on plates 1 and
								// 3.
								int plateNumber = target.GetComponent<PlateDetails>().ID;
								ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
								// The number of usable plates comes from appliance upgrade slot 0
								// at its current level. For example, with capacity 3, plates 0, 1
								// and 2 accept items and plate 3 does not.
								int platCap = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];

								// The item must carry at least one ingredient or a real product ID
								// (-1 means none), and the plate must be within capacity, empty
								// and unlocked; otherwise the item is sent back.
								if ((itemSelected.GetComponent<ProductManager>().ingredientIDs.Count > 0 || itemSelected.GetComponent<ProductManager>().productID != -1) &&
									target.GetComponent<PlateDetails>().ID < platCap && target.GetComponent<PlateDetails>().isEmpty &&
									target.GetComponent<PlateDetails>().isUnlocked) {
									// The source parent decides how the item is moved. A PizzaOven
									// parent means a baked pizza, a PlateDetails parent means a
									// plate-to-plate move, and any other parent sends the item
									// back.
									if (itemSelected.transform.parent != null) {
										//Parent is Pizza Oven and pizza is ready
										if ((bool)(itemSelected.transform.parent).GetComponent<PizzaOven>() && selectedObject.GetComponent<ProductManager>().isItemPrepared) {
													// The first active child of the dragged pizza is
													// taken as its shape; the loop stops there, so only
													// that first active child is used.
													Transform objTransform = selectedObject.transform;
													Transform childTransform = null;
													for (int i = 0; i < objTransform.childCount; i++) {
														if (objTransform.GetChild (i).gameObject.activeSelf) {
															childTransform = objTransform.GetChild (i);
															break;
														}
													}

													// If no child is active, nothing is placed and no
													// return flag is set in this block; only the
													// onboarding step below can still run.
													if (childTransform != null) {
														// shouldEnableSelected stays true when the shape ID
														// is not 7, 8 or 9 or the plate check fails, and
														// that sends the pizza back further down.
														bool shouldEnableSelected = true;
														// Shape ID 7 fills the plate item's child 0 with
														// round cooked sprites; IDs 8 and 9 below do the
														// same for child 1 with square sprites and for child
														// 2 with triangle sprites. The extra check that the
														// plate ID is 3 or lower limits pizzas to the first
														// four plates even when capacity is larger.
														if (childTransform.GetComponent<IngredientDetails> ().ID == 7 && target.GetComponent<PlateDetails> ().ID <= 3 &&
														    plateNumber < platCap) {
															shouldEnableSelected = false;
															// The plate is marked taken before its sprites are
															// set up. productID, isItemPrepared, price and XP
															// are then copied from the dragged pizza.
															target.GetComponent<PlateDetails> ().isEmpty = false;
															targetItem.SetActive (true);
															targetItem.GetComponent<ProductManager> ().productID = selectedObject.GetComponent<ProductManager> ().productID;
															// The plate item's own renderer is turned on only
															// for a real product ID; with -1 it keeps its
															// current state.
															if (targetItem.GetComponent<ProductManager>().productID != -1) {
																	targetItem.GetComponent<SpriteRenderer> ().enabled = true;
															}
															targetItem.GetComponent<ProductManager> ().isItemPrepared = selectedObject.GetComponent<ProductManager> ().isItemPrepared;
															targetItem.GetComponent<ProductManager> ().productPrice = selectedObject.GetComponent<ProductManager> ().productPrice;
															targetItem.GetComponent<ProductManager> ().XP = selectedObject.GetComponent<ProductManager> ().XP;

															// Toppings are matched by IngredientDetails ID, not
															// by position: each active topping on the dragged
															// pizza switches on the plate child with the same
															// ID. If the pizza has no active topping, the shape
															// child on the plate is never switched on.
															for (int i = 0; i < childTransform.childCount; i++) {
																if (childTransform.GetChild (i).gameObject.activeSelf) {
																	targetItem.transform.GetChild (0).gameObject.SetActive (true);

																	//Add all children
																	for (int j = 0; j < targetItem.transform.GetChild (0).transform.childCount; j++) {
																		if (targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<IngredientDetails> ().ID ==
																		    childTransform.GetChild (i).GetComponent<IngredientDetails> ().ID) {
																			targetItem.transform.GetChild (0).transform.GetChild (j).gameObject.SetActive (true);

																			int ID = targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<IngredientDetails> ().ID;
																			// The base sprite is set to entry 0 of the round
																			// cooked set on every match. The topping's sprite is
																			// first copied from the dragged pizza and then
																			// replaced below for IDs 10 to 13.
																			targetItem.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = roundPizzaBaseCookedSprites [0];
																			targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite = childTransform.GetChild (i).GetComponent<SpriteRenderer> ().sprite;

																			// Topping IDs 10, 11, 12 and 13 take the cooked
																			// cheese, olive, pepperoni and jalapeno sprites,
																			// indexed by ingredient upgrade slots 3, 4, 5 and 6.
																			// Any other ID keeps the sprite copied above. For
																			// example, cheese with slot 3 at level 2 shows
																			// roundPizzaCheeseCookedSprites[2].
																			switch (ID) {
																			case 10:
																				targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    roundPizzaCheeseCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel];
																				break;
																			case 12:
																				targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    roundPizzaPepperoniCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel];
																				break;
																			case 11:
																				targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    roundPizzaOliveCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel];
																				break;
																			case 13:
																				targetItem.transform.GetChild (0).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    roundPizzaJalapenoCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6].upgradeLevel];
																				break;
																			}
																		}
																	}
																}
															}

															// canMatchWithCustomers is cleared after a
															// placement; the customer branch below requires it
															// to be true.
															SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_ON_WOOD);
															canMatchWithCustomers = false;

															// The different-pizzas flag is only recomputed while
															// it is false. Once it is set, it stays set and
															// missions are not rechecked here.
															if(!Global.isdifferentPizzaOnTableTop)
															{
																Global.isdifferentPizzaOnTableTop = CheckTableTopForDifferentDishes();
																MissionSystemManager.instance.CheckMissions();
															}

															//Disable parent pizza Ready
															(itemSelected.transform.parent).GetComponent<PizzaOven> ().ResetAfterPuttingInRightPlace ();
															// The oven was reset on the line above through
															// itemSelected's parent, which needs itemSelected to
															// still be set. Only after that is the source item
															// reset, the selection cleared and the dragged
															// object handed to DestroySelected.
															itemSelected.GetComponent<ProductManager> ().Reset ();
															itemSelected = null;
															isItemSelected = false;
															DestroySelected ();
														} else if (childTransform.GetComponent<IngredientDetails> ().ID == 8 && target.GetComponent<PlateDetails> ().ID <= 3 &&
														           plateNumber < platCap) {
															// This is the same placement as the round case, but
															// for square pizzas in the plate item's child 1.
															shouldEnableSelected = false;
															target.GetComponent<PlateDetails> ().isEmpty = false;
															targetItem.SetActive (true);
															targetItem.GetComponent<ProductManager> ().productID = selectedObject.GetComponent<ProductManager> ().productID;
															if (targetItem.GetComponent<ProductManager>().productID != -1) {
																targetItem.GetComponent<SpriteRenderer> ().enabled = true;
															}
															targetItem.GetComponent<ProductManager> ().isItemPrepared = selectedObject.GetComponent<ProductManager> ().isItemPrepared;
															targetItem.GetComponent<ProductManager> ().productPrice = selectedObject.GetComponent<ProductManager> ().productPrice;
															targetItem.GetComponent<ProductManager> ().XP = selectedObject.GetComponent<ProductManager> ().XP;

															for (int i = 0; i < childTransform.childCount; i++) {
																if (childTransform.GetChild (i).gameObject.activeSelf) {
																	targetItem.transform.GetChild (1).gameObject.SetActive (true);

																	//Add all children
																	for (int j = 0; j < targetItem.transform.GetChild (1).transform.childCount; j++) {
																		if (targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<IngredientDetails> ().ID ==
																		    childTransform.GetChild (i).GetComponent<IngredientDetails> ().ID) {
																			targetItem.transform.GetChild (1).transform.GetChild (j).gameObject.SetActive (true);

																			int ID = targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<IngredientDetails> ().ID;
																			targetItem.transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite = squarePizzaBaseCookedSprites [0];
																			targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite = childTransform.GetChild (i).GetComponent<SpriteRenderer> ().sprite;

																			int changeIndex = 1;
																			// Square crusts are drawn at the crust level from
																			// ingredient upgrade slot 1, which replaces the
																			// entry-0 sprite set just above.
																			IngredientUpgrade crustUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [changeIndex];
																			// GetChild(1).parent.parent is the plate itself, so
																			// the left-facing crust is picked when the plate's
																			// name contains 2 or 4. The cheese and pepperoni
																			// below decide by plate number 1 or 3 instead.
																			if (targetItem.transform.GetChild (1).parent.parent.name.Contains ("2") || 
																				targetItem.transform.GetChild (1).parent.parent.name.Contains ("4"))  {
                                                                                targetItem.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = instance.squarePizzaBaseCookedLeftSprites[crustUpgrade.upgradeLevel];
																			} else {
                                                                                targetItem.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = instance.squarePizzaBaseCookedSprites[crustUpgrade.upgradeLevel];
																			}

																			switch (ID) {
																			case 10:

																				// On plates 1 and 3, cheese uses the left-facing
																				// cooked set; on other plates it uses the normal
																				// cooked set. Both are indexed by the level of
																				// upgrade slot 3.
																				if (plateNumber == 1 || plateNumber == 3) {
																					targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
                                                                                squarePizzaCheeseCookedLeftSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel];																	
																				}
																				else {
																					targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																					squarePizzaCheeseCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel];																	
																				}
																				break;
																			case 12:
																				targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    squarePizzaPepperoniCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel];

																				// Pepperoni has no left-facing set. On plates 1 and
																				// 3 its sprite is tilted to (33, 25, 0) at full
																				// scale; on other plates it is upright at 0.95 scale
																				// with z scale 0.
																				if ((plateNumber == 1 || plateNumber == 3)) {
																					targetItem.transform.GetChild (1).transform.GetChild (j).transform.localEulerAngles = new Vector3 (33, 25, 0);
																						targetItem.transform.GetChild (1).transform.GetChild (j).transform.localScale = new Vector3 (1, 1, 1);
																				}
																				else {
																					targetItem.transform.GetChild (1).transform.GetChild (j).transform.localEulerAngles = new Vector3 (0, 0, 0);
																						targetItem.transform.GetChild (1).transform.GetChild (j).transform.localScale = new Vector3 (0.95f, 0.95f, 0);
																				}

																				break;
																			case 11:
																				targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    squarePizzaOliveCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel];
																				break;
																			case 13:
																				targetItem.transform.GetChild (1).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																				    squarePizzaJalapenoCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6].upgradeLevel];
																				break;
																			}
																		}
																	}
																}
															}
															// These are the same finishing steps as in the round
															// case: sound, customer matching blocked, mission
															// check, oven reset, then the selection is released.
															SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_ON_WOOD);
															canMatchWithCustomers = false;

															if(!Global.isdifferentPizzaOnTableTop) 
															{
																Global.isdifferentPizzaOnTableTop = CheckTableTopForDifferentDishes();
																MissionSystemManager.instance.CheckMissions();
															}

															//Disable parent pizza Ready
															(itemSelected.transform.parent).GetComponent<PizzaOven> ().ResetAfterPuttingInRightPlace ();
															itemSelected.GetComponent<ProductManager> ().Reset ();
															itemSelected = null;
															isItemSelected = false;
															DestroySelected ();
														}else if (childTransform.GetComponent<IngredientDetails> ().ID == 9 && target.GetComponent<PlateDetails> ().ID <= 3 &&
															plateNumber < platCap) {
															// Triangle pizzas go to the plate item's child 2
															// with the triangle cooked sets. Unlike the square
															// case, there is no left-facing choice.
															shouldEnableSelected = false;
															target.GetComponent<PlateDetails> ().isEmpty = false;
															targetItem.SetActive (true);
															targetItem.GetComponent<ProductManager> ().productID = selectedObject.GetComponent<ProductManager> ().productID;
															if (targetItem.GetComponent<ProductManager>().productID != -1) {
															targetItem.GetComponent<SpriteRenderer> ().enabled = true;
															}
															targetItem.GetComponent<ProductManager> ().isItemPrepared = selectedObject.GetComponent<ProductManager> ().isItemPrepared;
															targetItem.GetComponent<ProductManager> ().productPrice = selectedObject.GetComponent<ProductManager> ().productPrice;
															targetItem.GetComponent<ProductManager> ().XP = selectedObject.GetComponent<ProductManager> ().XP;

															for (int i = 0; i < childTransform.childCount; i++) {
																if (childTransform.GetChild (i).gameObject.activeSelf) {
																	targetItem.transform.GetChild (2).gameObject.SetActive (true);

																	//Add all children
																	for (int j = 0; j < targetItem.transform.GetChild (2).transform.childCount; j++) {
																		if (targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<IngredientDetails> ().ID ==
																			childTransform.GetChild (i).GetComponent<IngredientDetails> ().ID) {
																			targetItem.transform.GetChild (2).transform.GetChild (j).gameObject.SetActive (true);

																			int ID = targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<IngredientDetails> ().ID;
																			// Only entry 0 of the triangle base set is used, so
																			// the crust upgrade level does not change this
																			// sprite.
																			targetItem.transform.GetChild (2).GetComponent<SpriteRenderer> ().sprite = trianglePizzaBaseCookedSprites [0];
																			targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite = childTransform.GetChild (i).GetComponent<SpriteRenderer> ().sprite;

																			switch (ID) {
																			case 10:
																				targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																					trianglePizzaCheeseCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel];
																				break;
																			case 12:
																				targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																					trianglePizzaPepperoniCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel];
																				break;
																			case 11:
																				targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																					trianglePizzaOliveCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel];
																				break;
																			case 13:
																				targetItem.transform.GetChild (2).transform.GetChild (j).GetComponent<SpriteRenderer> ().sprite =
																					trianglePizzaJalapenoCookedSprites [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6].upgradeLevel];
																				break;
																			}
																		}
																	}
																}
															}

															SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_ON_WOOD);
															canMatchWithCustomers = false;

															if(!Global.isdifferentPizzaOnTableTop) 
															{
																Global.isdifferentPizzaOnTableTop = CheckTableTopForDifferentDishes();
																MissionSystemManager.instance.CheckMissions();
															}

															//Disable parent pizza Ready
															(itemSelected.transform.parent).GetComponent<PizzaOven> ().ResetAfterPuttingInRightPlace ();
															itemSelected.GetComponent<ProductManager> ().Reset ();
															itemSelected = null;
															isItemSelected = false;
															DestroySelected ();
														}

														// This is reached when no shape branch ran.
														// shouldMove is set only if a selected object still
														// exists, and the tail then starts TraverseBack for
														// it.
														if (shouldEnableSelected) {
															shouldEnable = true;
															if (selectedObject != null) {
																shouldMove = true;
															}
														}
													}

												// This onboarding step runs after any oven-to-plate
												// attempt, placed or not, while the first-pizza
												// tutorial is active. CustomerHandler's startTime is
												// moved back from now by timeBeforeOnBoarding plus 2
												// seconds; for example, at Time.time 100 with
												// timeBeforeOnBoarding 5, startTime becomes 93.
												if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime) {
													OnBoarding.instance.previousBoardingID = InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg;
													OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg);
													OnBoarding.instance.disableTimer = false;
													OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
													CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
												}
											}
											else if ((bool)(itemSelected.transform.parent).GetComponent<PlateDetails>()) {
												(itemSelected.transform.parent).GetComponent<PlateDetails>().ResetPlate();
												// In a plate-to-plate move, the source plate is
												// reset first; then the target plate is marked taken
												// and its item and renderer are shown.
												target.GetComponent<PlateDetails>().isEmpty = false;
												targetItem.SetActive(true); 
												targetItem.GetComponent<SpriteRenderer>().enabled = true;

												// plateIndex is the index of the dragged item's
												// first active child, and the same child index is
												// switched on in the plate item. Both hierarchies
												// therefore need their shapes in the same child
												// order.
												int plateIndex = -1;
												for (int i = 0; i < selectedObject.transform.childCount; i++) {
													if (selectedObject.transform.GetChild(i).gameObject.activeSelf) {
														plateIndex = i;
														(targetItem.transform.GetChild(plateIndex)).gameObject.SetActive(true);

														// Child 1 is the square shape, and its sprite
														// depends on the target plate. Plates 1 and 3 take
														// the left-facing set, cooked or raw according to
														// isItemPrepared, at the crust level from ingredient
														// upgrade slot 1. Other shapes copy the dragged
														// sprite unchanged.
														if (plateIndex == 1) {
															int changeIndex = 1;
															int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[changeIndex].upgradeLevel;
															bool isItemPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;
															if (isItemPrepared) {
																if (plateNumber == 1 || plateNumber == 3) {
                                                                    targetItem.transform.GetChild(plateIndex).GetComponent<SpriteRenderer>().sprite = squarePizzaBaseCookedLeftSprites[upgradeLevel];																	
																} else {
                                                                    targetItem.transform.GetChild(plateIndex).GetComponent<SpriteRenderer>().sprite = squarePizzaBaseCookedSprites[upgradeLevel];																	
																}
															} else {
																if (plateNumber == 1 || plateNumber == 3) {
                                                                    targetItem.transform.GetChild(plateIndex).GetComponent<SpriteRenderer>().sprite = squarePizzaBaseLeftSprites[upgradeLevel];																	
																} else {
                                                                    targetItem.transform.GetChild(plateIndex).GetComponent<SpriteRenderer>().sprite = squarePizzaBaseSprites[upgradeLevel];																	
																}
															}
														}else {
															targetItem.transform.GetChild(plateIndex).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.GetChild(plateIndex).GetComponent<SpriteRenderer>().sprite;
														}

														break;
													}
												}

												// Here toppings are copied by child position, unlike
												// the oven case, which matches them by ingredient
												// ID.
												for (int i = 0; i < selectedObject.transform.GetChild(plateIndex).childCount; i++) {
													if (selectedObject.transform.GetChild(plateIndex).GetChild(i).gameObject.activeSelf) {
														
														int changeIndex = 3;
														IngredientUpgrade cheeseUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[changeIndex];
														
														(targetItem.transform.GetChild(plateIndex).GetChild(i)).gameObject.SetActive(true); 

														int id = (targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<IngredientDetails>().ID);
														//Cheese check for cooked
														if (id == 10) {
															bool isItemPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;

															if (plateIndex == 1) {
																if (isItemPrepared) {
																	if (plateNumber == 1 || plateNumber == 3) {
                                                                        targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite = squarePizzaCheeseCookedLeftSprites[cheeseUpgrade.upgradeLevel];
																	} else {
                                                                        targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite = squarePizzaCheeseCookedSprites[cheeseUpgrade.upgradeLevel];																	
																	}
																} else {
																	if (plateNumber == 1 || plateNumber == 3) {
                                                                        targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite = instance.squarePizzaCheeseLeftSprites[cheeseUpgrade.upgradeLevel];
																	} else {
                                                                        targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite = instance.squarePizzaCheeseSprites[cheeseUpgrade.upgradeLevel];
																	}
																}
															} else {
																targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite;
															}

														} else {
															targetItem.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.GetChild(plateIndex).GetChild(i).GetComponent<SpriteRenderer>().sprite;
														}
													}
												}
												// Product data is copied after the visuals. This
												// includes pizzaBaseIndex and spriteName, which the
												// oven-to-plate path does not copy.
												targetItem.GetComponent<ProductManager>().isItemPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;
												targetItem.GetComponent<ProductManager>().pizzaBaseIndex = selectedObject.GetComponent<ProductManager>().pizzaBaseIndex;
												targetItem.GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
												targetItem.GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
												targetItem.GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;
												targetItem.GetComponent<ProductManager>().spriteName = selectedObject.GetComponent<ProductManager>().spriteName;
												canMatchWithCustomers = false;

												// ingredientContains is copied into a fresh array,
												// and ingredientIDs is rebuilt from the same values,
												// so both match the dragged item's
												// ingredientContains. An empty source array leaves
												// both empty.
												int ingredientsTotal = selectedObject.GetComponent<ProductManager>().ingredientContains.Length;
												targetItem.GetComponent<ProductManager>().ingredientContains = new int[ingredientsTotal];
												targetItem.GetComponent<ProductManager>().ingredientIDs = new List<int>();
												for (int i = 0; i < ingredientsTotal; i++) {
													targetItem.GetComponent<ProductManager>().ingredientContains[i] = selectedObject.GetComponent<ProductManager>().ingredientContains[i];
													targetItem.GetComponent<ProductManager>().ingredientIDs.Add(selectedObject.GetComponent<ProductManager>().ingredientContains[i]);
												}

												// The source plate was already reset above, so
												// resetting itemSelected and passing the dragged
												// object to DestroySelected completes the move.
												itemSelected.GetComponent<ProductManager>().Reset();
												itemSelected = null;
												isItemSelected = false;
												DestroySelected();
											} else {
												// A parent that is neither an oven nor a plate sends
												// the item back.
												shouldEnable = true;
												if (selectedObject != null) {
													shouldMove = true;
												}
											}
									}
								} else {
									// One of the plate rules failed (no ingredients or product,
									// over capacity, occupied or locked), so the item is returned.
									shouldEnable = true;
									if (selectedObject != null) {
										shouldMove = true;
									}
								}
							} else {
								// Either the dragged object is not a placeable Item or the
								// onboarding step does not allow it, so it goes back. During
								// onboarding, the drop-here hint for pasta, coffee, lemon tea or
								// garlic bread is swapped for its ready-to-serve hint; each check
								// is independent.
								shouldEnable = true;
								if (selectedObject != null) {
									shouldMove = true;
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime) {
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropPastaHereMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);
									}
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime) {
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
									}
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedLemonTeaFirstTime) {
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropLemonTeaHere);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);
									}
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime) {
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
									}
								}
							}
						}
					} 
					else if(hit1.collider.gameObject.name.Contains ("Slot")) 
					{
						// For an oven slot drop, the slot's Item child holds the product being
						// baked.
						Transform target = hit1.collider.transform;
						if (selectedObject != null && !selectedObject.name.Contains ("SpecialItem2") && selectedObject.name.Contains ("Item")) 
						{
							// The slot's item must not already be prepared, and the dragged item's
							// spriteName must contain the text 10, which "" + 10 builds.
							if (!target.Find ("Item").GetComponent<ProductManager> ().isItemPrepared &&
							    selectedObject.GetComponent<ProductManager> ().spriteName.Contains ("" + 10)) {
								PizzaOven ovenScript = target.GetComponent<PizzaOven> ();
								// Only an empty, unlocked oven accepts the item. It is marked full
								// and its component enabled before baking starts.
								if (ovenScript.IsEmpty && ovenScript.IsUnlocked) {
									ovenScript.isEmpty = false;
									ovenScript.enabled = true;
									target.Find("Item").GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
									target.Find("Item").GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
									target.Find("Item").GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;
									// startNow receives the dragged item's current sprite and
									// spriteName; productID, price and XP were copied to the slot
									// item just before.
									ovenScript.startNow (selectedObject.GetComponent<SpriteRenderer>().sprite, selectedObject.GetComponent<ProductManager>().spriteName );
									(itemSelected.transform.parent).GetComponent<PlateDetails>().ResetPlate();
									// The source plate was reset on the line above by reading
									// itemSelected's parent, so that step has to run before
									// itemSelected is cleared here.
									itemSelected.GetComponent<ProductManager>().Reset();
									itemSelected = null;
									isItemSelected = false;
									// The scale saved in scaleX and scaleY is restored, keeping z,
									// before the object is destroyed. The saved values are then
									// zeroed, doScale is set and selectedObject is cleared.
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									scaleX = 0;
									scaleY = 0;

									doScale = true;
									selectedObject = null;

									// Each tutorial step moves on to its next hint. Its analytics
									// event is sent only the first time, guarded by a Global flag
									// that is set just before sending.
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime) {
										if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg) {
											OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg);
											OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.roundPizzaIsBakingMsg);
											if (!Global.IsFTUE032_L2_FTUEPutItInTheOven_Done) {
												Global.IsFTUE032_L2_FTUEPutItInTheOven_Done = true;
												AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.ftue_l2_put_it_in_the_oven_done);
											}
										}else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceDragMsg) {
											OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.pizzaInAdvanceDragMsg);
											OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.pizzaInAdvancewaitMsg);
											if (!Global.IsFTUE041_L2_FTUEPutItInTheOven2_Done) {
												Global.IsFTUE041_L2_FTUEPutItInTheOven2_Done = true;
												AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.ftue_l2_put_it_in_the_oven2_done);
											}
										}
									} else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaDragMsg) {
										OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tomatoSaucePizzaDragMsg);
										OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
										OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.tomatoSaucePizzaWaitMsg);
										if (!Global.IsFTUE053_L2_FTUEPutItInTheOven3_Done) {
											Global.IsFTUE053_L2_FTUEPutItInTheOven3_Done = true;
											AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.ftue_l2_put_it_in_the_oven3_done);
										}
									}
								} else {
									// The oven is full or locked, so the item is returned.
									shouldMove = true;
									shouldEnable = true;
								}
							} else {
								// Either the item is not one an oven takes, or the slot's item is
								// already prepared, so the item is returned.
								shouldMove = true;
								shouldEnable = true;
							}
						} else {
							// There is no selection, or it is not a placeable Item, so the object
							// is returned.
							shouldMove = true;
							shouldEnable = true;
						}
					} 
					else if (hit1.collider.gameObject.name.Contains ("Customer")) 
					{
						Transform target = hit1.collider.transform;
						MoveCustomer customerScript = target.GetComponent<MoveCustomer> ();

						// A customer accepts an item only when it is neither arriving nor leaving,
						// when canMatchWithCustomers is set, and when the dragged object is not a
						// loose topping at its current level. For example, with olive at upgrade
						// level 2, a name containing Olive_2 is refused.
						if (!customerScript.isComing && !customerScript.isGoing 
							&& canMatchWithCustomers
						    && !selectedObject.name.Contains("PizzaCheese_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel)
							&& !selectedObject.name.Contains("Olive_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)
							&& !selectedObject.name.Contains("Pepperoni_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)
							&& !selectedObject.name.Contains("Jalapeno_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel)) {
							CheckProduct (target, itemSelected.transform);
						}
						// canMatchWithCustomers is cleared whether or not CheckProduct ran.
						canMatchWithCustomers = false;

						// matched is read here and reset just after. When it is false, the item
						// goes back through resetSelected with checkWithPlate off; when it is
						// true, EnableItem and ResetCustomerOrderScale run instead.
						if (!matched) {
							shouldEnable = true;
							if (selectedObject != null) {
								checkWithPlate = false;
								resetSelected();
							}
						} else {
							EnableItem();
							ResetCustomerOrderScale();
						}
						matched = false;
					} else if (hit1.collider.gameObject.name.Contains("DustBin")) {
						HandleDustBin ();
					} else if (selectedObject != null) {
						checkWithPlate = false;
						resetSelected ();
					}
				}
			} 
			else 
			{
				// On the tap path, EnableItem runs first. A ray is then cast from the pointer
				// rather than the object, with no length limit, for the same refill popup checks
				// as the drag path.
				EnableItem();
				Ray rayTemp = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit1;
				if (Physics.Raycast(rayTemp, out hit1))
				{
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("TruffleRefillButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButton.SetActive(true);
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostChoclateTruffle[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                        refillSpecialItem2.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                }
				// A tap ends any current selection through resetSelected, with checkWithPlate off.
				if (selectedObject != null) {
					checkWithPlate = false;
					resetSelected();
				}
			}
		}

		// These flags describe one gesture only and are cleared whichever branch ran.
		moved = false;
		matched = false;
		isRefillButtonPressed = false;

		// Once truffles run out, the refill button is shown and InGameState.ComputeSize runs. The
		// activeSelf check stops this from repeating on every later release.
		if (Global.ChocolateTruffleCount <= 0 && !refillSpecialItem2.activeSelf) {
			refillSpecialItem2.SetActive(true);
			InGameState.instance.ComputeSize ();
		}

		// Every slab is returned to platesOrignalScale on x and y, keeping its own z scale.
		for (int i = 0; i < slab.Length; i++) {
			slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
		}

		// The one-hour play achievement is checked on every release.
		GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.playFor1HourStraight);

		// shouldMove is cleared before TraverseBack starts, so a later release does not start it
		// again unless the flag is set anew. Without it, plate particles are enabled instead.
		if (shouldMove) 
		{
			shouldMove = false;
			StartCoroutine(TraverseBack());
		}
		else 
		{
			EnablePlateParticle();
		}

		// The cheese and olive onboarding flags last only until the end of this release.
		isCheeseOnboarding1 = false;
		isCheeseOnboarding2 = false;
		isCheeseOnboarding3 = false;
		isOliveOnboarding = false;
	}
}
