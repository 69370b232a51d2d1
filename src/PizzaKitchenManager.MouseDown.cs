/*
 * Handles one tap in the kitchen scene by ray-casting from the pointer and acting on the collider
 * it hits, chosen by the hit object's name. Dropped coins are paid out and their seat freed,
 * ingredients are put on the first free plate or cloned as a drag copy, and ready drinks,
 * appetizers and truffles are cloned while the original is hidden. A tap on a customer tries to
 * match the held item, and a tap on anything else cancels the held item. The fields
 * selectedObject, itemSelected, isItemSelected, canMatchWithCustomers, matched, scaleX and scaleY
 * carry the pick-up from one tap to the next. While the tutorial runs, most taps only count on the
 * matching tutorial step, and a counted tap moves the tutorial to its next message.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using Facebook.Unity;

public partial class PizzaKitchenManager : MonoBehaviour
{

	/// <summary>
	/// Entry point for a press. Its dispatch runs only when nothing is already held, because it
	/// sits under the selectedObject null check. The tail after the raycast runs for every tap that
	/// gets past the result-screen check.
	/// </summary>
	public void OnMouseDownCustom()
	{
		// Cleared before the result-screen check, so this happens even when the tap is ignored.
		shouldPlaySFX = false;

		if (resultScreen.activeSelf)
			return;

		// Both flags are set before the raycast, so they change even when the ray hits nothing.
		isObjScaled = false;
		Global.isTapped = true;

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit))
		{
			// Recorded before the overlay and canGoInside checks, so a refill tap is noted even if
			// the rest of the handler returns early.
			if (hit.collider.gameObject.name.Equals("TruffleRefillButton"))
				isRefillButtonPressed = true;

			// Tapping the background overlay ends the handler here. The sprite, sorting and
			// particle steps at the end are skipped.
			if (hit.collider.gameObject.name.Equals("BG Overlay"))
				return;

			// When canGoInside is false, gold coins are the only thing that still responds, so
			// tips can be collected while the rest of the kitchen is blocked.
			if (GameManager.canGoInside == false && !hit.collider.gameObject.name.Equals("Coin_Gold"))
				return;

			if (selectedObject == null)
			{
				//coins
				if (hit.collider.gameObject.name.Equals("Coin_Gold"))
				{
					// Coins are collectable outside the tutorial, or during it only on the
					// collect-money step.
					if (!OnBoarding.instance.onBoardingPlaying ||
						(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzacollectMoneyMsg))
					{
						if (!Global.IsFTUECustomer01TipPickupEventRegistered)
							Global.IsFTUECustomer01TipPickupEventRegistered = true;

						// The coin's parent transform identifies the seat. It is compared with
						// placeDetails entries below.
						Transform t = hit.collider.gameObject.transform.parent;
						GameObject coinGreen = hit.collider.gameObject;
						CoinValue tempCr = coinGreen.GetComponent<CoinValue>();

						GenerateCollectableCoins.instance.isMenuHUD = false;

						// Parents C1 to C4 each spawn 10 flying coins from the tap point toward
						// targetPosForCollectable. A coin under any other parent spawns no visual
						// coins but is still paid out below if its seat matches.
						if (coinGreen.transform.parent.transform.name.Equals("C1"))
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						else if (coinGreen.transform.parent.transform.name.Equals("C2"))
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						else if (coinGreen.transform.parent.transform.name.Equals("C3"))
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						else if (coinGreen.transform.parent.transform.name.Equals("C4"))
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);

						SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);

						// Linear search for the seat whose PlaceTransform is the coin's parent.
						// The break stops it at the first match, so a coin is paid once per tap.
						// If no seat matches, nothing is paid and the coin stays visible.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
						{
							if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == t)
							{
								// Money and XP come from the coin's own CoinValue.
								// CalculatePlayerExperience runs after PX is raised so the level
								// reflects the new total.
								GameManager.coinsCollected += tempCr.amount;

								PlayerExperience.PX += tempCr.XP;
								Global.totalXPEarned += tempCr.XP;
								PlayerExperience.CalculatePlayerExperience();

								CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = t;
								// CustomerID is read here before it is set to -1 below. Moving the
								// reset above this line would index customerDetails with -1.
								CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;

								// Zeroing the amount and clearing placeID before hiding means a
								// reused coin starts empty.
								tempCr.amount = 0;
								tempCr.placeID = -1;
								coinGreen.SetActive(false);

								if (coinGreen.transform.GetChild(0).gameObject.activeSelf)
									coinGreen.transform.GetChild(0).gameObject.SetActive(false);

								CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

								// The first-pizza tutorial advances from the collect-money message
								// to the chicken-wings message. The analytics flag makes the event
								// fire only once.
								if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
								{
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzacollectMoneyMsg);
									OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.chickenWingsCookingMsg);

									if (!Global.IsFTUE036_L2_FTUECollectTip_Done)
									{
										Global.IsFTUE036_L2_FTUECollectTip_Done = true;
										AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_collect_tip_done);
									}
								}

								break;
							}
						}
					}
				}

				// Only SelectAndPut has a case. For any other input type a hit does nothing here,
				// though the steps after the switch still run.
				switch (inputType)
				{
					// The else-if chain is tested in order, and several tests use Contains. A name
					// matching an earlier test never reaches a later one. For example, a name
					// containing both "Plate" and "Item" is handled as a plate.
					case InputType.SelectAndPut:
						{
							//plates
							if (hit.collider.gameObject.name.Contains("Plate"))
							{
								// put
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg ||
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzaReadyForBakingMsg ||
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg ||
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceAnotherCustomerMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									if (selectedObject != null && !selectedObject.name.Contains("Item"))
									{
										PutSelectedToTarget(hit.collider.transform);
									}

									// select
									else if (!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) || hit.collider.transform.GetChild(0).GetComponent<ProductManager>().productID != -1) // item
									{
										if (hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
											hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;

										SelectItemFromSlab(hit.collider.transform.GetChild(0));
									}
								}
							}

							// ingredients
							else if (hit.collider.gameObject.name.Equals("Ingredient_PizzaBaseRound_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
							{
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaBaseSelectMsg ||
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzatapOnTheBaseMsg ||
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceBakeMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									ApplianceUpgrade app = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
									// The number of plates searched comes from the first
									// appliance's capacity at its current level. For example,
									// capacity {2,3,4} at level 1 checks slab[0] to slab[2]. Slabs
									// beyond that count are never used even if active.
									int numOfPlates = app.capacity[app.upgradeLevel];
									for (int i = 0; i < numOfPlates; i++)
									{
										if (slab[i].gameObject.activeSelf)
										{
											Transform tempSlab = slab[i].transform;
											bool isEmptyCheck = tempSlab.GetComponent<PlateDetails>().isEmpty;
											bool isUnlocked = tempSlab.GetComponent<PlateDetails>().isUnlocked;

											// The first active, empty and unlocked plate gets the
											// base. If none qualifies the tap does nothing, with
											// no sound and no tutorial step.
											if (isEmptyCheck && isUnlocked)
											{
												tempSlab.GetComponent<PlateDetails>().isEmpty = false;
												tempSlab.GetChild(0).gameObject.SetActive(true);
												// The plate is marked not empty and its item child
												// is switched on before the product is set from the
												// ingredient's ID.
												tempSlab.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForPizza(hit.collider.transform.GetComponent<IngredientDetails>().ID);

												SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);

												if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
												{
													if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzatapOnTheBaseMsg)
													{
														OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzatapOnTheBaseMsg);
														OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaAddSomeCheeseMsg);

														// Completing the base step on the first-pizza
														// tutorial also unlocks cheese through
														// Global.pizzaUnlockCheese.
														Global.pizzaUnlockCheese = true;
													}
													else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceBakeMsg)
													{
														OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceBakeMsg);
														OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg);
													}
												}
												else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaBaseSelectMsg)
												{
													OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaBaseSelectMsg);
													OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg);

													if (!Global.IsFTUE049_L2_FTUETapOnPizzaBase3_Done)
													{
														Global.IsFTUE049_L2_FTUETapOnPizzaBase3_Done = true;
														AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_tap_on_pizzaBase3_done);
													}
												}
												// The break makes one tap fill exactly one plate.
												break;
											}
										}
									}
								}
							}
							else if (hit.collider.gameObject.name.Equals("Ingredient_PizzaBaseSqaure_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
							{
								// Square bases are accepted outside the tutorial, or during it
								// only on the pasta step. The plate search and fill below work the
								// same way as for round bases.
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPastaMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									ApplianceUpgrade app = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
									int numOfPlates = app.capacity[app.upgradeLevel];
									for (int i = 0; i < numOfPlates; i++)
									{
										if (slab[i].gameObject.activeSelf)
										{
											Transform tempSlab = slab[i].transform;
											bool isEmptyCheck = tempSlab.GetComponent<PlateDetails>().isEmpty;
											bool isUnlocked = tempSlab.GetComponent<PlateDetails>().isUnlocked;

											if (isEmptyCheck && isUnlocked)
											{
												tempSlab.GetComponent<PlateDetails>().isEmpty = false;
												tempSlab.GetChild(0).gameObject.SetActive(true);
												tempSlab.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForPizza(hit.collider.transform.GetComponent<IngredientDetails>().ID);
												SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
												break;
											}
										}
									}
								}
							}
							else if (hit.collider.gameObject.name.Equals("Ingredient_PizzaBaseTriangle_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
							{
								// Triangle bases use the same gate and the same first-free-plate
								// fill as square bases.
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPastaMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									ApplianceUpgrade app = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
									int numOfPlates = app.capacity[app.upgradeLevel];
									for (int i = 0; i < numOfPlates; i++)
									{
										if (slab[i].gameObject.activeSelf)
										{
											Transform tempSlab = slab[i].transform;
											bool isEmptyCheck = tempSlab.GetComponent<PlateDetails>().isEmpty;
											bool isUnlocked = tempSlab.GetComponent<PlateDetails>().isUnlocked;

											if (isEmptyCheck && isUnlocked)
											{
												tempSlab.GetComponent<PlateDetails>().isEmpty = false;
												tempSlab.GetChild(0).gameObject.SetActive(true);
												tempSlab.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForPizza(hit.collider.transform.GetComponent<IngredientDetails>().ID);
												SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
												break;
											}
										}
									}
								}
							}
							else if (hit.collider.gameObject.name.Equals("PizzaCheese_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
							{
								if (!OnBoarding.instance.onBoardingPlaying ||
									(OnBoarding.instance.onBoardingPlaying && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzaAddSomeCheeseMsg ||
																			   OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg ||
																			   OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg)))
								{
									if (selectedObject == null)
									{
										// Picking up a topping records the press point, using
										// scaleOffset as the z depth for later screen-to-world
										// conversion. It clears moved and saves the copy's
										// starting scale in scaleX/scaleY so a cancel can restore
										// it.
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										// The copy is made from the prefab for the current cheese
										// upgrade level and placed at that prefab's position. It
										// becomes selectedObject, which the drag and release code
										// works with.
										selectedObject = Instantiate(pizzaCheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], pizzaCheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;

										SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);

										// These flags record which tutorial cheese step the
										// pick-up happened on, so the later drop can finish the
										// right step.
										if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
										{
											if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzaAddSomeCheeseMsg)
												isCheeseOnboarding1 = true;
											else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg)
												isCheeseOnboarding2 = true;
										}
										else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
										{
											if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg)
												isCheeseOnboarding3 = true;
											else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg)
												OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg);
										}
									}
								}
							}
							else if (hit.collider.gameObject.name.Equals("Olive_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
							{
								// Olives are accepted outside the tutorial, or during it only on
								// the tomato-sauce step.
								if (!OnBoarding.instance.onBoardingPlaying ||
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg)
								{
									if (selectedObject == null)
									{
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate(pizzaOlive[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], pizzaOlive[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;

										SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);

										// During the olive tutorial, the sauce message is swapped
										// for the olive-placement message. previousBoardingID is
										// set to that message too.
										if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
										{
											isOliveOnboarding = true;
											OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg);
											OnBoarding.instance.previousBoardingID = InGameBoardingIDs.putOliveOnPizza;
											OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.putOliveOnPizza);
										}
									}
								}
							}
							else if (hit.collider.gameObject.name.Equals("Pepperoni_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
							{
								// Pepperoni can be picked up only when no tutorial is running. The
								// clone setup is the same as for cheese.
								if (!OnBoarding.instance.onBoardingPlaying)
								{
									if (selectedObject == null)
									{
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate(pizzaPepperoni[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], pizzaPepperoni[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;

										SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
									}
								}
							}
							else if (hit.collider.gameObject.name.Equals("Jalapeno_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
							{
								// Jalapeno has the same outside-tutorial gate and clone setup as
								// pepperoni.
								if (!OnBoarding.instance.onBoardingPlaying)
								{
									if (selectedObject == null)
									{
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate(pizzaJalapeno[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel], pizzaJalapeno[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;

										SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
									}
								}
							}

							//dustbins
							else if (hit.collider.gameObject.name.Contains("DustBin"))
							{
								HandleDustBin();
							}

							//refrigerator
							else if (hit.collider.gameObject.name.Equals("Main Beverage"))
							{
								// The drink is allowed outside the tutorial, or during it only on
								// the coffee-ready step.
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.coffeeReadyTapAndHandOverMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									if (selectedObject == null)
									{
										Transform temp = hit.collider.transform;
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										// The drag copy is renamed "Main Beverage" so that the
										// switch after the raycast gives it the delivery sprite.
										// It is moved to the pointer's world position at
										// scaleOffset depth.
										selectedObject = Instantiate(temp.gameObject, temp.position, Quaternion.identity);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;
										selectedObject.name = "Main Beverage";

										selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

										// used for match after
										isItemSelected = true;
										// itemSelected keeps the real drink. It is hidden, not
										// removed, so it can be shown again if the delivery fails
										// or is cancelled.
										itemSelected = temp.gameObject;
										itemSelected.transform.position = temp.position;
										itemSelected.GetComponent<SpriteRenderer>().enabled = false;
										if (temp.transform.parent != null)
										{
											// When the drink has a parent, the parent's third
											// child and any "Shadow" child are hidden with it.
											temp.transform.parent.GetChild(2).gameObject.SetActive(false);
											if (temp.transform.parent.Find("Shadow") != null)
												temp.transform.parent.Find("Shadow").gameObject.SetActive(false);
										}

										isItemSelected = true;
										// canMatchWithCustomers lets the next tap on a customer
										// try a delivery.
										canMatchWithCustomers = true;

										if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime)
										{
											OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
											OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
										}

										SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
									}
								}
							}

							//appetizer
							else if (hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw"))
							{
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									if (selectedObject == null)
									{
										Transform temp = hit.collider.transform;
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate(temp.gameObject, temp.position, Quaternion.identity);
										// The appetizer copy is shrunk to 0.8 before scaleX/scaleY
										// are saved, so a cancel restores 0.8 rather than the
										// original size.
										selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;
										selectedObject.name = "Appetizer";

										selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

										// used for match after
										isItemSelected = true;
										itemSelected = temp.gameObject;
										itemSelected.transform.position = temp.position;
										itemSelected.GetComponent<SpriteRenderer>().enabled = false;
										// The parent's sprite is hidden as well, so both the food
										// and its holder disappear while it is carried.
										itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;

										isItemSelected = true;
										canMatchWithCustomers = true;

										SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);

										if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime)
										{
											OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
											OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
										}
									}
								}
							}

							//customer
							else if (hit.collider.gameObject.name.Contains("Customer"))
							{
								// A customer tap does anything only when an item is held. Because
								// this branch runs only when selectedObject is null, the item held
								// is tracked through isItemSelected.
								if (isItemSelected != false)
								{
									Transform customer = hit.collider.transform;

									if (canMatchWithCustomers)
									{
										// CheckProduct compares the customer with the held
										// original. matched is read right after it to decide
										// whether to undo the pick-up.
										CheckProduct(customer, itemSelected.transform);
									}

									// The match flag is cleared after one attempt, so a second
									// customer tap cannot deliver the same pick-up again.
									canMatchWithCustomers = false;
									if (!matched)
									{
										// When there is no match, the original is shown again and
										// the drag copy is destroyed after being reset to its
										// saved scale. doScale is set for the scaling code.
										if (isItemSelected)
										{
											itemSelected.SetActive(true);
											itemSelected.GetComponent<SpriteRenderer>().enabled = true;
											itemSelected = null;
										}

										isItemSelected = false;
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
									// matched is reset every time so the next delivery attempt
									// starts from false.
									matched = false;
								}
							}

							else if (hit.collider.gameObject.name.Equals("Appetizer_Raw"))
							{
								// The raw appetizer starts the fryer. It is allowed outside the
								// tutorial, or during it only on the chicken-wings step.
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.chickenWingsCookingMsg ||
									!OnBoarding.instance.onBoardingPlaying)
								{
									PotatoWedgesManager.instance.StartNow();
									SoundManager.instance.PlaySFX(SoundState.SFX_FRYER_ON);

									// In the first-pizza tutorial, starting the fryer moves on to
									// the bake-in-advance step and logs a one-time analytics
									// event.
									if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.chickenWingsCookingMsg);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceBakeMsg);

										if (!Global.IsFTUE037_L2_FTUEStartMakingChickenWings_Done)
										{
											Global.IsFTUE037_L2_FTUEStartMakingChickenWings_Done = true;
											AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_start_making_chicken_wings_done);
										}
									}
								}
							}

							else if (hit.collider.gameObject.name.Equals("SpecialItem2"))
							{
								if (!OnBoarding.instance.onBoardingPlaying)
								{
									// A truffle can be taken only outside the tutorial, with
									// nothing held and a nonzero truffle count.
									if (selectedObject == null && Global.ChocolateTruffleCount != 0)
									{
										// The piece taken is the child at index childCount minus
										// the remaining count. With 5 children and 3 truffles left
										// it takes child 2. A count above childCount makes the
										// value negative, and it is then clamped to 0.
										int positionConfig = hit.collider.transform.parent.childCount - Global.ChocolateTruffleCount;

										if (positionConfig < 0)
											positionConfig = 0;

										Transform temp = hit.collider.transform.parent.GetChild(positionConfig);
										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate(temp.gameObject, temp.position, Quaternion.identity);
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;
										selectedObject.name = "SpecialItem2";

										// SpecialItem2 is given the real piece being taken, and
										// the shadow at the same index is hidden.
										SpecialItem2.instance.selectedPeace = temp;

										selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
										SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
										// The drag copy is set to unit scale after scaleX/scaleY
										// were saved, so a cancel restores the piece's original
										// scale.
										selectedObject.transform.localScale = new Vector3(1, 1, selectedObject.transform.localScale.z);

										// used for match after
										isItemSelected = true;
										itemSelected = temp.gameObject;
										itemSelected.transform.position = temp.position;
										itemSelected.GetComponent<SpriteRenderer>().enabled = false;
										//shadow of truffle
										SpecialItem2.instance.shadowObj[positionConfig].gameObject.SetActive(false);

										isItemSelected = true;
										canMatchWithCustomers = true;
									}
								}
							}

							//item in slab
							else if (hit.collider.gameObject.name.Contains("Item"))
							{
								// Anything else whose name contains "Item" is treated as a
								// finished product sitting in the oven.
								SelectItemFromOven(hit.collider.transform);
							}
							else
							{
								// A tap on any other object cancels the current pick-up. The
								// original is shown again, the drag copy is destroyed at its saved
								// scale, and the saved scale is cleared.
								if (selectedObject != null && !selectedObject.name.Contains("Item"))
								{
									if (isItemSelected)
									{
										isItemSelected = false;
										canMatchWithCustomers = false;
										itemSelected.SetActive(true);
										itemSelected.GetComponent<SpriteRenderer>().enabled = true;
										itemSelected = null;
									}

									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									scaleX = 0;
									doScale = true;
									scaleY = 0;
									selectedObject = null;

									// special exceptions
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
							break;
						}
				}
			}
		}

		if (selectedObject != null)
		{
			// The held copy takes the delivery sprite chosen by the current upgrade level of that
			// product. Drinks use productUpgrade[0] and truffles use productUpgrade[2]. Other
			// names keep their sprite.
			switch (selectedObject.name)
			{
				case "Main Beverage":
					selectedObject.GetComponent<SpriteRenderer>().sprite = coffeeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
					break;
				case "SpecialItem2":
					selectedObject.GetComponent<SpriteRenderer>().sprite = cheeseCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
					break;
				default:
					break;
			}


			// Sorting order 10 draws the held copy above the counter items.
			selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
		}

		// Set on every tap that gets past the early returns, whatever was hit.
		wrongDelivery = true;

		if (selectedObject != null)
		{
			// The held copy's start position is stored in destinationPos.
			destinationPos = selectedObject.transform.position;
		}

		// Plate particles are turned off at the end of every tap that reaches this point.
		DisablePlateParticle();
	}

}
