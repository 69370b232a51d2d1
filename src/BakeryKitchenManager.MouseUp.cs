/*
 * Handles the release of a mouse or touch in the kitchen. It closes the dustbin lid and clears the
 * tap flag, and in select-and-put mode it decides where the dragged item lands. After a drag, a
 * short raycast from the item's own position picks the target by collider name. A plate takes a
 * prepared product out of an oven, a slot takes an unbaked item and starts baking, a customer is
 * offered the item, the dustbin discards it, and anything else sends the item back. A plain tap
 * only serves the refill popup and button. Outcomes pass through shared fields such as shouldMove,
 * shouldEnable and matched, and the common tail acts on them once the drop is settled.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class BakeryKitchenManager : MonoBehaviour {

	/// <summary>
	/// Reads the state left by the press and drag (selectedObject, itemSelected, isItemSelected,
	/// moved, isRefillButtonPressed), so it must run after those handlers for the same gesture; it
	/// clears moved and matched itself but leaves the other selection fields to the helpers it
	/// calls.
	/// </summary>
	public void OnMouseUpCustom()
	{
		// The lid is shown closed on every release, whatever the item landed on.
		dustbin.transform.Find("open").gameObject.SetActive(false);
		dustbin.transform.Find("close").gameObject.SetActive(true);
		
		Global.isTapped = false;
	
        // Only SelectAndPut mode runs the drop logic; any other mode goes straight to the flag
        // reset and cleanup after this block.
        if (inputType == InputType.SelectAndPut)
		{
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if (moved)
			{
				// The ray starts at the dragged item's x and y with z = -5 and runs 5 units along
				// +z, so it finds the collider under the item's centre, not under the pointer; an
				// item at (2, 1, 0) casts from (2, 1, -5) to (2, 1, 0).
				Vector3 direction = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5);
				if (Physics.Raycast(direction, Vector3.forward, out hit1, 5))
				{
					// Dropping on anything but the popup closes an open refill popup and
					// re-enables the Platform collider that opening the popup turns off.
					if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
					{
						InGameState.instance.DisableRefillPopupNotPurchased();
						GameObject.Find("Platform").gameObject.GetComponent<BoxCollider>().enabled = true;
					}

					// Needs both the pressed flag from the press and a release over the button;
					// the gem cost shown is refillCostDonuts indexed by the current city's Bakery
					// product upgrade level, so that array needs an entry for every level.
					if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("RefillDonutButton"))
					{
						GameObject.Find("Platform").GetComponent<BoxCollider>().enabled = false;
						InGameState.instance.refillPopup.SetActive(true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[(int) ProductUpgradeID.Bakery].upgradeLevel].ToString();
						refillSpecialItem2.SetActive(false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}

					// The name tests run in order Plate, Slot, Customer, DustBin, so a collider
					// whose name contains both "Plate" and "Slot" is treated as a plate.
					if (hit1.collider.gameObject.name.Contains("Plate"))
					{
						if (selectedObject != null)
						{
							// With no item marked as selected, the drop is handed whole to
							// PutSelectedToTarget with the plate's transform.
							if (!isItemSelected)
							{
								PutSelectedToTarget( hit1.collider.transform);
							}
							else
							{
								// Names containing "SpecialItem2", names without "Item", and any
								// drop while onboarding is playing all fall to the else branch and
								// send the item back.
								if (!selectedObject.name.Contains("SpecialItem2") && selectedObject.name.Contains("Item") &&
									(!OnBoarding.instance.onBoardingPlaying))
								{
									Transform t = hit1.collider.transform;
									GameObject f = (hit1.collider.transform.Find("Item")).gameObject;

									// plateID is the plate's index; it is compared with the
									// counter capacities below, so only plates whose index is
									// under the current capacity take items.
									int plateID = t.GetComponent<PlateDetails>().ID;

									// Capacities come from the current level's entry in each
									// upgrade's capacity array: GlassCounterPlates limits the Base
									// plates and GlassCounterIngredients limits the Frosting
									// plates; with a capacity of 2, plates 0 and 1 accept a base
									// and plate 2 does not.
									ApplianceUpgrade applianceUpgrade = (UpgradeManager.applianceUpgradePerCity[Global.cityID]).applianceUpgrade[(int)ApplianceUpgradeID.GlassCounterPlates];
									int plateCapacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
									
									ApplianceUpgrade glassCounterPlatesUpgrade = (UpgradeManager.applianceUpgradePerCity[Global.cityID]).applianceUpgrade[(int)ApplianceUpgradeID.GlassCounterIngredients];
									int ingredientCapacity = glassCounterPlatesUpgrade.capacity[glassCounterPlatesUpgrade.upgradeLevel];


									// A product ID of -1 means the dragged item carries no
									// product; the target plate must also be empty and unlocked,
									// otherwise the item goes back.
									if (itemSelected.GetComponent<ProductManager>().productID != -1 && t.GetComponent<PlateDetails>().isEmpty && t.GetComponent<PlateDetails>().isUnlocked)
									{
										if (itemSelected.transform.parent != null)
										{
											// Only an item sitting in an oven and already prepared
											// can be plated; any other parent returns the item.
											if (itemSelected.transform.parent.GetComponent<PizzaOven>() && selectedObject.GetComponent<ProductManager>().isItemPrepared)
											{
												
												
												// The first active child of the dragged object is
												// taken as its current variant; its
												// IngredientDetails ID picks the plate row, and if
												// no child is active nothing happens here.
												Transform parent = selectedObject.transform;
												Transform activeChild = null;
												
												for(int i = 0; i < parent.childCount; i++)
												{
													if(parent.GetChild(i).gameObject.activeSelf)
													{
														activeChild = parent.GetChild(i);
														break;
													}
												}


												if (activeChild != null)
												{
													// Stays true when neither the Base nor the Frosting
													// rule accepts the drop, which later sends the item
													// back.
													bool shouldGotoNext = true;
													
													print ("\tplateID\t" + plateID + "\tcapacity\t" + plateCapacity);
													// Base items fit plates 0 to 2 under plateCapacity,
													// and Frosting items fit plates 3 and up under
													// ingredientCapacity; for example, a Base item on
													// plate 4 fails both tests and is returned.
													if (activeChild.GetComponent<IngredientDetails>().ID == (int) IngredientID.Base && t.GetComponent<PlateDetails>().ID < 3 && plateID < plateCapacity)
													{
														shouldGotoNext = false;

														// The plate's "Item" child takes over the product
														// ID, prepared state, price and XP, and its renderer
														// is enabled only for a real product ID.
														t.GetComponent<PlateDetails>().isEmpty = false;
														f.SetActive(true);
														f.GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
														if (f.GetComponent<ProductManager>().productID != -1)
														{
															f.GetComponent<SpriteRenderer>().enabled = true;
														}
														f.GetComponent<ProductManager>().isItemPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;
														f.GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
														f.GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;
			

														// The last child of activeChild is left out of the
														// scan, and so is the last child of f's first child
														// in the inner loop; each active decoration turns on
														// the plate decoration with the same
														// IngredientDetails ID and copies its sprite.
														int cakeDecorationLength = activeChild.childCount - 1;
														for (int i = 0; i < cakeDecorationLength; i++)
														{
															if (activeChild.GetChild(i).gameObject.activeSelf)
															{
																f.transform.GetChild(0).gameObject.SetActive(true);
																
																for (int j = 0; j < f.transform.GetChild(0).transform.childCount - 1; j++)
																{																
																	if (f.transform.GetChild(0).transform.GetChild(j).GetComponent<IngredientDetails>().ID == 
																		 activeChild.GetChild(i).GetComponent<IngredientDetails>().ID)
																	{
																		f.transform.GetChild(0).transform.GetChild(j).gameObject.SetActive(true);
																		
																		int ingredientID = f.transform.GetChild(0).transform.GetChild(j).GetComponent<IngredientDetails>().ID;									

                                                                        // Plates 0 to 2 use the square cake sprites and the
                                                                        // rest use the round ones; a plate whose ID equals
                                                                        // CakeBaseID.Square (or Round) gets the plain cooked
                                                                        // base, and any other plate gets the m-prefixed base
                                                                        // with special Coating and Glaze layers.
                                                                        if (plateID < 3)
                                                                        {
                                                                            if (plateID == (int)CakeBaseID.Square)
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = squareCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                            }
                                                                            else
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mSquareCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                                switch (ingredientID)
                                                                                {
                                                                                    case (int)IngredientID.Coating:
                                                                                        // For the m-prefixed base the Coating layer is
                                                                                        // active but has its sprite cleared, so it draws
                                                                                        // nothing.
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = null;
                                                                                        break;

                                                                                    case (int)IngredientID.Glaze:
                                                                                        // The glaze sprite is picked by the upgrade level
                                                                                        // stored at ingredientUpgrade[3] for the current
                                                                                        // city, so mGlazeSquareCookedSprite needs one sprite
                                                                                        // per level.
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = mGlazeSquareCookedSprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel];
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (plateID == (int)CakeBaseID.Round)
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = roundCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                            }
                                                                            else
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mRoundCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                                switch (ingredientID)
                                                                                {
                                                                                    case (int)IngredientID.Coating:
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = null;
                                                                                        break;

                                                                                    case (int)IngredientID.Glaze:
                                                                                        // Same level index as the square case, looked up in
                                                                                        // the round glaze sprite array.
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = mGlazeRoundCookedSprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel];
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
																	}
																}
															}
														}

														SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
														
														// Plating uses up this gesture's chance to serve a
														// customer; the Customer branch tests this flag.
														canMatchWithCustomers = false;
														
														// Scans the table top only until it first reports
														// different dishes; once the global flag is true,
														// later drops skip both the scan and the mission
														// check.
														if (!Global.isdifferentCakeOnTableTop)
														{
															Global.isdifferentCakeOnTableTop = CheckTableTopForDifferentDishes();
															MissionSystemManager.instance.CheckMissions();
														}
														
														
														// The oven is reached through itemSelected's parent,
														// so it must be reset before itemSelected is
														// cleared; DestroySelected then removes the dragged
														// object.
														itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInRightPlace();
														itemSelected.GetComponent<ProductManager>().Reset();
														itemSelected = null;
														isItemSelected = false;
														DestroySelected();
													}
													
													else if (activeChild.GetComponent<IngredientDetails>().ID == (int) IngredientID.Frosting && t.GetComponent<PlateDetails>().ID > 2 && plateID < ingredientCapacity)
													{
														shouldGotoNext = false;

														t.GetComponent<PlateDetails>().isEmpty = false;
														f.SetActive(true);
														f.GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
														if (f.GetComponent<ProductManager>().productID != -1)
														{
															f.GetComponent<SpriteRenderer>().enabled = true;
														}
														// Unlike the Base case, the plate item also takes
														// the dragged object's own sprite.
														f.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
														f.GetComponent<ProductManager>().isItemPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;
														f.GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
														f.GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;


														int cakeDecorationLength = activeChild.childCount - 1;
														for (int i = 0; i < cakeDecorationLength; i++)
														{
															if (activeChild.GetChild(i).gameObject.activeSelf)
															{
																f.transform.GetChild(0).gameObject.SetActive(true);
																
																for (int j = 0; j < f.transform.GetChild(0).transform.childCount - 1; j++)
																{																
																	if (f.transform.GetChild(0).transform.GetChild(j).GetComponent<IngredientDetails>().ID == 
																		activeChild.GetChild(i).GetComponent<IngredientDetails>().ID)
																	{
																		f.transform.GetChild(0).transform.GetChild(j).gameObject.SetActive(true);

																		int ingredientID = f.transform.GetChild(0).transform.GetChild(j).GetComponent<IngredientDetails>().ID;									


                                                                        if (plateID < 3)
                                                                        {
                                                                            if (plateID == (int)CakeBaseID.Square)
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = squareCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                            }
                                                                            else
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mSquareCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                                switch (ingredientID)
                                                                                {
                                                                                    case (int)IngredientID.Coating:
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = null;
                                                                                        break;

                                                                                    case (int)IngredientID.Glaze:
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = mGlazeSquareCookedSprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel];
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (plateID == (int)CakeBaseID.Round)
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = roundCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                            }
                                                                            else
                                                                            {
                                                                                f.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = mRoundCakeBaseCookedSprite[0];
                                                                                f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = activeChild.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                                                switch (ingredientID)
                                                                                {
                                                                                    case (int)IngredientID.Coating:
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = null;
                                                                                        break;

                                                                                    case (int)IngredientID.Glaze:
                                                                                        f.transform.GetChild(0).transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = mGlazeRoundCookedSprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel];
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
																	}
																}
															}
														}
													
														SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);

														canMatchWithCustomers = false;
														
														if (!Global.isdifferentCakeOnTableTop)
														{
															Global.isdifferentCakeOnTableTop = CheckTableTopForDifferentDishes();
															MissionSystemManager.instance.CheckMissions();
														}
														
														itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInRightPlace();
														itemSelected.GetComponent<ProductManager>().Reset();
														itemSelected = null;
														isItemSelected = false;
														DestroySelected();
													}
													
													// When neither rule accepted the drop, the item is
													// returned: shouldEnable is set, and shouldMove is
													// set while a selection remains, which starts
													// TraverseBack at the end.
													if (shouldGotoNext)
													{
														shouldEnable = true;
														
														if (selectedObject != null)
															shouldMove = true;
													}
													
												}

											}
											else
											{
												shouldEnable = true;
												
												if (selectedObject != null)
													shouldMove = true;
											}

										}
									}
									else
									{
										shouldEnable = true;

										if (selectedObject != null)
											shouldMove = true;
									}
								}
								else
								{
									shouldEnable = true;
									
									if (selectedObject != null)
										shouldMove = true;
								}
							}
						}
					}
					else if (hit1.collider.gameObject.name.Contains("Slot"))
					{
						Transform t = hit1.collider.transform;
						// The slot branch takes only an unbaked dragged item whose sprite name
						// contains the Coating ID's decimal digits; this is a substring test, so
						// any name containing those digits passes.
						if (selectedObject != null && !selectedObject.name.Contains("SpecialItem2") && selectedObject.name.Contains("Item"))
						{
							if (!t.Find("Item").GetComponent<ProductManager>().isItemPrepared && selectedObject.GetComponent<ProductManager>().spriteName.Contains((int) IngredientID.Coating + string.Empty))
							{
								PizzaOven pizzaOven = t.GetComponent<PizzaOven>();

								// The oven must be empty and unlocked; it is then marked busy and
								// its component is enabled before baking starts.
								if (pizzaOven.IsEmpty && pizzaOven.IsUnlocked)
								{
									pizzaOven.isEmpty = false;
									pizzaOven.enabled = true;
									
									(t.Find("Item")).GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
									(t.Find("Item")).GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
									(t.Find("Item")).GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;
									
									selectedObject.GetComponent<ProductManager>().ingredientIDs = new List<int>();

									for (int i = 0; i < selectedObject.GetComponent<ProductManager>().ingredientIDs.Count; i++)
									{
										t.Find("Item").GetComponent<ProductManager>().ingredientIDs.Add(selectedObject.GetComponent<ProductManager>().ingredientIDs[i]);
									}
									
									// Baking starts from the dragged item's sprite name; the
									// source plate is then reset through itemSelected's parent
									// PlateDetails, so this path expects the item to come from a
									// plate.
									pizzaOven.startNowBakery(selectedObject.GetComponent<ProductManager>().spriteName);
									itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
									itemSelected.GetComponent<ProductManager>().Reset();
									itemSelected = null;
									isItemSelected = false;
									
									// The saved scaleX and scaleY go back on the object before it
									// is destroyed, and are then zeroed with doScale set, ready
									// for the next selection.
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
									
									// Each onboarding step moves on only when its own order flag
									// is set and it is the current step: the square cake step goes
									// to WaitForCakeToBake, and the glazed cake step goes to
									// WaitForCakeToBakeAgain.
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake &&
									    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnBakersOven)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragOnBakersOven);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WaitForCakeToBake);
									}
									
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGlazedSquareCake &&
									    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnBakersOvenAgain)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragOnBakersOvenAgain);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WaitForCakeToBakeAgain);
									}
								}
								else
								{
									shouldMove  = true;
									shouldEnable = true;
								}
							}
							else
							{
								shouldMove  = true;
								shouldEnable = true;
							}
						}
						else
						{
							shouldMove  = true;
							shouldEnable = true;
						}
					}
					else if (hit1.collider.gameObject.name.Contains("Customer"))
					{
						Transform t = hit1.collider.transform;
						MoveCustomer customer = t.GetComponent<MoveCustomer>();
						
						// CheckProduct runs only when the customer is neither arriving nor
						// leaving, matching is still allowed, and the item's name has no
						// raw-ingredient "Name_level" tag at the current city's level; with Glaze
						// at level 2, names containing "Glaze_2" are refused, and "Orange_" is
						// keyed to the Caramel level.
						if (!customer.isComing && !customer.isGoing && canMatchWithCustomers &&
						    !selectedObject.name.Contains ("ButterCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientUpgradeID.Frosting].upgradeLevel) &&
						    !selectedObject.name.Contains ("Glaze_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientUpgradeID.Glaze].upgradeLevel) &&
						    !selectedObject.name.Contains ("Gems_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientUpgradeID.Coating].upgradeLevel) &&
						    !selectedObject.name.Contains ("Raspberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientUpgradeID.Raspberry].upgradeLevel) &&
						    !selectedObject.name.Contains ("Cherry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientUpgradeID.Cherry].upgradeLevel) &&
						    !selectedObject.name.Contains ("Orange_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientUpgradeID.Caramel].upgradeLevel)) {
							CheckProduct (t, itemSelected.transform);
						}
						// Matching is turned off after any customer drop, whether or not it
						// matched.
						canMatchWithCustomers = false;
						
						// matched is cleared after this check and at the end of the method, so a
						// true value here comes from the CheckProduct call above; a miss returns
						// the item through resetSelected, and a hit runs EnableItem and resets the
						// customer order scale.
						if (!matched)
						{
							shouldEnable = true;
							
							if (selectedObject != null)
							{
								checkWithPlate = false;
								
								resetSelected ();
							}
						}
						
						else
						{
							EnableItem();
							ResetCustomerOrderScale();
						}
						
						matched = false;
					}
					
					else if (hit1.collider.gameObject.name.Contains("DustBin"))
					{
						// The dustbin branch hands the whole drop to HandleDustBin.
						HandleDustBin();
					}
					
					else {
						// Any other collider resets the selection and sends the item back.
						if (selectedObject != null)
						{
							checkWithPlate = false;
							
							resetSelected();
						}
					}
				}
			}
			else
			{
				// A tap without a drag re-enables the item, casts a ray from the pointer only for
				// the refill popup and button, then resets any selection.
				EnableItem ();
				Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray1, out hit))
				{
					if (!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
					{
						GameObject.Find("Platform").gameObject.GetComponent<BoxCollider>().enabled = true;
						InGameState.instance.DisableRefillPopupNotPurchased();
					}
					
					if (isRefillButtonPressed && hit.collider.gameObject.name.Equals("RefillDonutButton"))
					{
						GameObject.Find("Platform").gameObject.GetComponent<BoxCollider>().enabled = false;
						InGameState.instance.refillPopup.SetActive(true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[(int) ProductUpgradeID.Bakery].upgradeLevel].ToString();
						refillSpecialItem2.SetActive(false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}
				}
				
				if (selectedObject != null)
				{
					checkWithPlate = false;
					resetSelected();
				}
			}


		}

		// These per-release flags are cleared in every input mode, so each gesture starts fresh.
		moved = false;
		matched = false;

		// The refill item appears once the donut count reaches zero or less, and only if it is not
		// already shown, so ComputeSize runs once each time it is shown.
		if (Global.DonutCount <= 0 && !refillSpecialItem2.activeSelf)
		{
			refillSpecialItem2.SetActive(true);

			InGameState.instance.ComputeSize();
		}

		for (int i = 0; i < slab.Length; i++)
		{
			// Each slab gets its x and y scale set to platesOrignalScale, and its z scale is kept.
			slab [i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].localScale.z);
		}
		
		// The achievement check runs on every release.
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

		// shouldMove is used up here and cleared before the coroutine starts; shouldEnable is not
		// cleared in this method.
		if (shouldMove)
		{
			shouldMove = false;
			StartCoroutine(TraverseBack());
		}
		else
		{
			EnablePlateParticle();
		}

		// SetCakeBasePlate runs last on every release, after any TraverseBack coroutine has been
		// started.
		SetCakeBasePlate();
	}
}
