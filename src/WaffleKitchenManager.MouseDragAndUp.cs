/*
 * Handles dragging and releasing the held kitchen item when inputType is SelectAndPut. While
 * dragging, OnMouseDragCustom moves the selected object under the pointer and raises its sorting
 * order. It also raycasts forward from the object to give hover feedback: the dustbin opens,
 * storage lids rise, and plates or customers grow slightly. On release, OnMouseUpCustom raycasts
 * from the item and picks a drop action from the name of the collider it hit: plate, slab,
 * customer, storage, dustbin or anything else. The item is either placed through
 * PutSelectedToTarget or sent back by setting shouldMove. The fields moved, matched, shouldMove,
 * scaledObj and customerScaledObj carry state between the two methods, and the release clears them
 * before starting TraverseBack or enabling plate particles.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public partial class WaffleKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Does nothing while the result screen is visible or GameManager.canGoInside is false, and
	/// otherwise acts only on a SelectAndPut drag that holds a selectedObject.
	/// </summary>
	public void OnMouseDragCustom()
	{
		if (resultScreen.activeSelf || !GameManager.canGoInside)
		{
			return;
		}
		if (inputType == InputType.SelectAndPut && selectedObject != null)
		{
			// Both branches move the object the same way. An unselected ingredient is drawn at
			// sorting order 19, while a selected item drops to 18 and has its visible layers
			// restacked above that.
			if (!isItemSelected)
			{
				// mousePositionMoved1 is the raw pointer, used for comparing with the press point.
				// mousePositionMoved is lifted by offsetY so the object sits above the finger.
				// scaleOffset is the depth handed to ScreenToWorldPoint.
				mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
				mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
				// The object counts as dragged only once the pointer leaves the press position.
				// The moved flag set here makes OnMouseUpCustom run drop handling instead of tap
				// handling.
				if (mousePositionMoved1 != mousePositionPressed)
				{
					moved = true;
					shouldPlaySFX = true;
					Vector3 vector = Camera.main.ScreenToWorldPoint(mousePositionMoved);
					selectedObject.transform.position = new Vector3(vector.x, vector.y, vector.z);
					if ((bool)selectedObject.GetComponent<SpriteRenderer>())
					{
						selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 19;
					}
				}
			}
			else
			{
				mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
				mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
				if (mousePositionMoved1 != mousePositionPressed)
				{
					moved = true;
					shouldPlaySFX = true;
					Vector3 vector2 = Camera.main.ScreenToWorldPoint(mousePositionMoved);
					selectedObject.transform.position = new Vector3(vector2.x, vector2.y, vector2.z);
					if ((bool)selectedObject.GetComponent<SpriteRenderer>())
					{
						selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 18;
						// For the composite Item, each active child layer gets a fixed order by
						// name so toppings stack: W 19, Chs/Bs/Ms/Ss 20, I 21, B 23, Str 24, Bb
						// 25. A child's first grandchild gets 22. num is not reset per child, so
						// an active child with another name reuses the previous value; after an
						// "I" child, for example, it gets 21.
						if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
						{
							int num = 19;
							for (int i = 0; i < selectedObject.transform.childCount; i++)
							{
								if (selectedObject.transform.GetChild(i).gameObject.activeSelf)
								{
									switch (selectedObject.transform.GetChild(i).name)
									{
									case "W":
										num = 19;
										break;
									case "Chs":
										num = 20;
										break;
									case "Bs":
										num = 20;
										break;
									case "Ms":
										num = 20;
										break;
									case "Ss":
										num = 20;
										break;
									case "I":
										num = 21;
										break;
									case "B":
										num = 23;
										break;
									case "Str":
										num = 24;
										break;
									case "Bb":
										num = 25;
										break;
									}
									selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = num;
									if (selectedObject.transform.GetChild(i).childCount > 0)
									{
										selectedObject.transform.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 22;
									}
								}
							}
						}
					}
				}
			}
			// Clears customer order highlighting first, so the raycasts below can set hover
			// feedback fresh for this position.
			ResetCustomerOrderScale();
			// A ray cast along +z from the item shows the open dustbin sprite only while the item
			// is over the DustBin collider. When the ray hits nothing, the lid is left as it was.
			if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out var hitInfo))
			{
				if (hitInfo.collider.name.Equals("DustBin"))
				{
					dustbin.transform.Find("open").gameObject.SetActive(value: true);
					dustbin.transform.Find("close").gameObject.SetActive(value: false);
				}
				else
				{
					dustbin.transform.Find("open").gameObject.SetActive(value: false);
					dustbin.transform.Find("close").gameObject.SetActive(value: true);
				}
			}
			// Applies only to a dragged slab outside onboarding. Hovering a storage whose first
			// child is inactive lowers every other raised lid. If the slab holds ID 62, 63, 65 or
			// 58, it also raises that storage's lid and shrinks the slab to 0.7 as a drop hint.
			if (selectedObject.name.Contains("Slab") && !OnBoarding.instance.onBoardingPlaying)
			{
				if (Physics.Raycast(selectedObject.transform.position, Vector3.forward * 7f, out var hitInfo3))
				{
					if (hitInfo3.collider.gameObject.name.Contains("Storage") && !hitInfo3.collider.gameObject.transform.GetChild(0).gameObject.activeSelf)
					{
						_ = hitInfo3.collider.transform;
						int iD = hitInfo3.collider.gameObject.GetComponent<StorageDetails>().ID;
						for (int i2 = 0; i2 < storageContainerTop.Length; i2++)
						{
							// StorageDetails.ID indexes storageContainerTop. Only active lids
							// raised above storageContainerTopYPos, other than the hovered one,
							// are tweened back down and resorted to 13.
							if (!(storageContainerTop[i2].transform.position.y > storageContainerTopYPos) || !storageContainerTop[i2].activeSelf || i2 == iD)
							{
								continue;
							}
							ShortcutExtensions.DOLocalMoveY(storageContainerTop[i2].transform, storageContainerTopYPos, 0.05f);
							storageContainerTop[i2].GetComponent<SpriteRenderer>().sortingOrder = 13;
						}
						List<int> ingredientIDs = selectedObject.GetComponent<ProductManager>().ingredientIDs;
						if (ingredientIDs.Contains(62) || ingredientIDs.Contains(63) || ingredientIDs.Contains(65) || ingredientIDs.Contains(58))
						{
							// The lid opens only when the storage's BoxCollider is enabled. The
							// lid is brought to sorting order 25 so it draws over the shrunk slab.
							if (hitInfo3.collider.gameObject.GetComponent<BoxCollider>().enabled)
							{
								ShortcutExtensions.DOLocalMoveY(storageContainerTop[iD].transform, storageContainerTopYTargetPos, 0.4f);
								ShortcutExtensions.DOScaleX(selectedObject.transform, 0.7f, 0.3f);
								ShortcutExtensions.DOScaleY(selectedObject.transform, 0.7f, 0.3f);
								storageContainerTop[iD].GetComponent<SpriteRenderer>().sortingOrder = 25;
							}
						}
					}
					else
					{
						// Over anything else, each raised active lid drops back to its rest height
						// and the slab tweens back to scale 1.
						for (int j = 0; j < storageContainerTop.Length; j++)
						{
							if (storageContainerTop[j].transform.position.y > storageContainerTopYPos && storageContainerTop[j].activeSelf)
							{
								ShortcutExtensions.DOLocalMoveY(storageContainerTop[j].transform, storageContainerTopYPos, 0.2f);
								ShortcutExtensions.DOScaleX(selectedObject.transform, 1f, 0.1f);
								ShortcutExtensions.DOScaleY(selectedObject.transform, 1f, 0.1f);
								storageContainerTop[j].GetComponent<SpriteRenderer>().sortingOrder = 13;
							}
						}
					}
				}
			}
			// Fruit pieces and slabs highlight a plate they could go on: a Plate, not a
			// PlateChunk, whose product lacks that fruit's ID, or, for a slab, whose W layer is
			// inactive. The name checks pair strawberry with 60, banana with 59 and blackberry
			// with 61.
			if (selectedObject.name.Contains("StrawBerry_") || selectedObject.name.Contains("Banana_") || selectedObject.name.Contains("Blackberry_") || selectedObject.name.Contains("Slab"))
			{
				if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out var hitInfo2))
				{
					if (hitInfo2.collider.gameObject.name.Contains("Plate") && !hitInfo2.collider.gameObject.name.Contains("PlateChunk"))
					{
						ProductManager component = hitInfo2.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>();
						if ((selectedObject.name.Contains("StrawBerry_") && !component.ingredientIDs.Contains(60)) || (selectedObject.name.Contains("Banana_") && !component.ingredientIDs.Contains(59)) || (selectedObject.name.Contains("Blackberry_") && !component.ingredientIDs.Contains(61)) || (selectedObject.name.Contains("Slab") && !component.gameObject.transform.Find("W").gameObject.activeSelf))
						{
							if (hitInfo2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite sprite = hitInfo2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (sprite != null)
								{
									if (!sprite.name.Equals("StrawBerry") || !sprite.name.Contains("Banana") || !sprite.name.Contains("Blackberry"))
									{
										// Every slab returns to platesOrignalScale so only one
										// plate is enlarged at a time. The hovered plate then
										// grows by 0.125, so 1.0 becomes 1.125, and is remembered
										// in scaledPlatformPlate.
										for (int i3 = 0; i3 < slab.Length; i3++)
										{
											slab[i3].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
										}
										hitInfo2.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitInfo2.collider.gameObject.transform.localScale.z);
										scaledPlatformPlate = hitInfo2.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
							else
							{
								// The plate's first child has no sprite, so all highlights are
								// cleared and none is added.
								for (int k = 0; k < slab.Length; k++)
								{
									slab[k].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
								}
							}
						}
					}
					else
					{
						// The ray hit something that is not a plate, so every slab returns to its
						// original scale.
						for (int l = 0; l < slab.Length; l++)
						{
							slab[l].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
						}
					}
				}
			}
			// Over a customer, all customers are first reset to their original scale.
			// CheckProductDelivery then compares the customer with the held product, and when its
			// result has isScaleCustomer set, that customer is enlarged. Customer1 to Customer3
			// grow by 0.005 and the others by 0.015.
			if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out var hitInfo4))
			{
				if (hitInfo4.collider.gameObject.name.Contains("Customer"))
				{
					ResetCustomerOrderScale();
					for (int m = 0; m < scaleCustomers.Length; m++)
					{
						scaleCustomers[m].customerobj.localScale = new Vector3(scaleCustomers[m].originalScaleX, scaleCustomers[m].originalScaleY, 1f);
					}
					scaledObj = CheckProductDelivery(hitInfo4.collider.gameObject.transform, selectedObject.transform);
					if (scaledObj != null && scaledObj.isScaleCustomer)
					{
						if (hitInfo4.collider.gameObject.name.Equals("Customer1"))
						{
							scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.005f, scaleCustomers[0].originalScaleY + 0.005f, 1f);
							customerScaledObj = scaleCustomers[0].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer2"))
						{
							scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.005f, scaleCustomers[1].originalScaleY + 0.005f, 1f);
							customerScaledObj = scaleCustomers[1].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer3"))
						{
							scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.005f, scaleCustomers[2].originalScaleY + 0.005f, 1f);
							customerScaledObj = scaleCustomers[2].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer4"))
						{
							scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.015f, scaleCustomers[3].originalScaleY + 0.015f, 1f);
							customerScaledObj = scaleCustomers[3].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer5"))
						{
							scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.015f, scaleCustomers[4].originalScaleY + 0.015f, 1f);
							customerScaledObj = scaleCustomers[3].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer6"))
						{
							scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.015f, scaleCustomers[5].originalScaleY + 0.015f, 1f);
							customerScaledObj = scaleCustomers[3].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer7"))
						{
							scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.015f, scaleCustomers[6].originalScaleY + 0.015f, 1f);
							customerScaledObj = scaleCustomers[6].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer8"))
						{
							scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.015f, scaleCustomers[7].originalScaleY + 0.015f, 1f);
							customerScaledObj = scaleCustomers[7].customerobj;
						}
						else if (hitInfo4.collider.gameObject.name.Equals("Customer9"))
						{
							scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.015f, scaleCustomers[8].originalScaleY + 0.015f, 1f);
							customerScaledObj = scaleCustomers[8].customerobj;
						}
					}
				}
				else if (scaledObj != null && scaledObj.objTransform != null)
				{
					// When the pointer leaves a customer, the object scaled by
					// CheckProductDelivery returns to originalScale. The customers are reset when
					// one was enlarged, and scaledObj is cleared so this undo runs only once per
					// exit.
					scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
					ResetCustomerOrderScale();
					if (customerScaledObj != null)
					{
						for (int n = 0; n < scaleCustomers.Length; n++)
						{
							scaleCustomers[n].customerobj.localScale = new Vector3(scaleCustomers[n].originalScaleX, scaleCustomers[n].originalScaleY, 1f);
							customerScaledObj = null;
						}
					}
					scaledObj = null;
				}
			}
		}
	}

	/// <summary>
	/// Always closes the dustbin and clears Global.isTapped first, whatever the input mode.
	/// </summary>
	public void OnMouseUpCustom()
	{
		dustbin.transform.Find("open").gameObject.SetActive(value: false);
		dustbin.transform.Find("close").gameObject.SetActive(value: true);
		Global.isTapped = false;
		if (inputType == InputType.SelectAndPut)
		{
			if (moved)
			{
				// The ray starts at z = -5 and reaches at most 5 units along +z, so only colliders
				// between z -5 and 0 below the item are found. The hit is kept in the field hit1.
				Vector3 origin = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
				if (Physics.Raycast(origin, Vector3.forward, out hit1, 5f))
				{
					// Any drop that does not land on the refill popup closes an open refill popup
					// as not purchased.
					if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
					{
						InGameState.instance.DisableRefillPopupNotPurchased();
					}
					// The refill popup opens only when the press began on the refill button and
					// the drop also lands on CupCakeRefillButton.
					if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("CupCakeRefillButton"))
					{
						InGameState.instance.refillPopup.SetActive(value: true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						// The gem cost is indexed by the upgrade level of product upgrade slot 3
						// for the current Global.cityID.
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostCupcake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].ToString();
						refillSpecialItem.SetActive(value: false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}
					// Plate drop: an object whose name contains Waffle is always sent back.
					if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
					{
						if (selectedObject != null)
						{
							if (!selectedObject.name.Contains("Waffle"))
							{
								ProductManager component = hit1.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>();
								// A slab dropped on a plate whose product holds neither 57 nor 64
								// is treated as an unselected item, so it can be placed below.
								if (selectedObject.name.Contains("Slab") && !component.ingredientIDs.Contains(57) && !component.ingredientIDs.Contains(64))
								{
									isItemSelected = false;
								}
								// A plate whose PlateDetails.isEmpty is set refuses the item.
								// Otherwise an ingredient whose ID the plate lacks, or any whole
								// product with a ProductManager, is placed. Everything else goes
								// back.
								if (!isItemSelected && !hit1.collider.gameObject.GetComponent<PlateDetails>().isEmpty)
								{
									if (selectedObject.GetComponent<IngredientDetails>() != null && !component.ingredientIDs.Contains(selectedObject.GetComponent<IngredientDetails>().ID))
									{
										PutSelectedToTarget(hit1.collider.transform);
									}
									else if ((bool)selectedObject.GetComponent<ProductManager>())
									{
										PutSelectedToTarget(hit1.collider.transform);
									}
									else
									{
										shouldMove = true;
									}
									// A successful plate drop during onboarding advances the
									// place-on-plate step to the serve-to-customer step, for both
									// the normal and the level-15 sequence.
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate && OnBoarding.instance.onBoardingPlaying)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceWaffleOnPlate);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ServeWaffleToCustomer);
									}
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate_level15 && OnBoarding.instance.onBoardingPlaying)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceWaffleOnPlate_level15);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ServeWaffleToCustomer_level15);
									}
								}
								else if (selectedObject != null)
								{
									shouldMove = true;
								}
							}
							else
							{
								shouldMove = true;
							}
						}
					}
					else if (hit1.collider.gameObject.name.Contains("Slab"))
					{
						if (selectedObject != null)
						{
							// Fruit pieces cannot be dropped straight onto the slab and are sent
							// back. In the block below, flag means the item is sent back.
							if (!selectedObject.name.Contains("StrawBerry_") && !selectedObject.name.Contains("Banana_") && !selectedObject.name.Contains("Blackberry_"))
							{
								if (!isItemSelected)
								{
									bool flag = false;
									int iD = selectedObject.GetComponent<IngredientDetails>().ID;
									// Bases 57 and 64 are placed when a WaffleSlab child with the
									// same ID is inactive, that is, not yet shown. A successful
									// placement resets flag and stops the loop. If no child
									// matches, flag ends true.
									if (iD == 57 || iD == 64)
									{
										for (int i = 0; i < WaffleSlab.transform.childCount; i++)
										{
											if (iD == WaffleSlab.transform.GetChild(i).gameObject.GetComponent<IngredientDetails>().ID && !WaffleSlab.transform.GetChild(i).gameObject.activeSelf)
											{
												PutSelectedToTarget(hit1.collider.transform);
												shouldMove = false;
												flag = false;
												if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnTable && OnBoarding.instance.onBoardingPlaying)
												{
													OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceWaffleOnTable);
													OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragChocolateSyrup);
												}
												if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleToTable_Level15 && OnBoarding.instance.onBoardingPlaying)
												{
													OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceWaffleToTable_Level15);
													OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragStrawberySyrupOnTable_Level15);
												}
												break;
											}
											flag = true;
										}
									}
									else
									{
										// Other ingredients are refused while the slab shows an
										// active child with ID 58, 63, 65 or 62.
										for (int j = 0; j < WaffleSlab.transform.childCount; j++)
										{
											int iD2 = WaffleSlab.transform.GetChild(j).gameObject.GetComponent<IngredientDetails>().ID;
											if ((iD2 == 58 || iD2 == 63 || iD2 == 65 || iD2 == 62) && WaffleSlab.transform.GetChild(j).gameObject.activeSelf)
											{
												flag = true;
												break;
											}
										}
										if (!flag)
										{
											// The slab must already hold an ingredient, and the
											// dropped ID must match one of its children. After a
											// placement, the onboarding step for that syrup
											// advances.
											if (WaffleSlab.GetComponent<ProductManager>().ingredientIDs.Count > 0)
											{
												for (int k = 0; k < WaffleSlab.transform.childCount; k++)
												{
													if (iD == WaffleSlab.transform.GetChild(k).gameObject.GetComponent<IngredientDetails>().ID)
													{
														PutSelectedToTarget(hit1.collider.transform);
														shouldMove = false;
														flag = false;
														if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrupOnWaffle && OnBoarding.instance.onBoardingPlaying)
														{
															OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragChocolateSyrupOnWaffle);
															OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WaffleIsReady);
														}
														else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrupOnTable && OnBoarding.instance.onBoardingPlaying)
														{
															OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragBlueberrySyrupOnTable);
															OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragIceCreamDishToCustomer);
														}
														else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15 && OnBoarding.instance.onBoardingPlaying)
														{
															OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15);
															OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DishReady_level15);
														}
														break;
													}
													flag = true;
												}
											}
											else
											{
												// An empty slab product cannot take a topping, so
												// the item is sent back.
												flag = true;
											}
										}
									}
									if (flag && selectedObject != null)
									{
										shouldMove = true;
									}
								}
								else
								{
									shouldMove = true;
								}
							}
							else if (selectedObject != null)
							{
								shouldMove = true;
							}
						}
					}
					else if (hit1.collider.gameObject.name.Contains("Customer"))
					{
						// Matching is tried only when the customer is neither arriving nor
						// leaving, canMatchWithCustomers is set, and the item is not raw or burnt
						// eggs, bacon or sausage. The check uses itemSelected, not selectedObject.
						Transform t = hit1.collider.transform;
						MoveCustomer component2 = t.GetComponent<MoveCustomer>();
						if (!component2.isComing && !component2.isGoing && canMatchWithCustomers && !selectedObject.name.Equals("Eggs") && !selectedObject.name.Equals("Egg_Burnt") && !selectedObject.name.Equals("Bacon") && !selectedObject.name.Equals("Bacon_Burnt") && !selectedObject.name.Equals("Sausage") && !selectedObject.name.Equals("Sausage_Burnt"))
						{
							CheckProduct(t, itemSelected.transform);
						}
						// canMatchWithCustomers is cleared after every customer drop. matched then
						// decides whether the item is reset or re-enabled with order highlighting
						// cleared, and matched is cleared afterwards.
						canMatchWithCustomers = false;
						if (!matched)
						{
							if (selectedObject != null)
							{
								checkWithPlate = false;
								resetSelected();
							}
						}
						else
						{
							EnableItem();
							ResetCustomerOrderScale();
						}
						matched = false;
					}
					else if (hit1.collider.gameObject.name.Contains("Storage"))
					{
						// Storage drops are refused during onboarding. Storage ID iD3 indexes
						// storageContainerTop, the same as during the drag.
						if (!OnBoarding.instance.onBoardingPlaying)
						{
							Transform t2 = hit1.collider.transform;
							int iD3 = hit1.collider.gameObject.GetComponent<StorageDetails>().ID;
							storageContainerTop[iD3].GetComponent<SpriteRenderer>().sortingOrder = 13;
							if (selectedObject != null && !selectedObject.name.Contains("Item"))
							{
								if (selectedObject.name.Contains("Slab"))
								{
									List<int> ingredientIDs2 = selectedObject.GetComponent<ProductManager>().ingredientIDs;
									// Only a slab holding 62, 63, 65 or 58 can be stored, and only
									// into a storage whose first child product has no ingredients.
									// All tweens are paused before the lid moves to local y 0.36.
									if (ingredientIDs2.Contains(62) || ingredientIDs2.Contains(63) || ingredientIDs2.Contains(65) || ingredientIDs2.Contains(58))
									{
										if (t2.GetChild(0).GetComponent<ProductManager>().ingredientIDs.Count <= 0)
										{
											previousSelectedObject = selectedObject;
											DOTween.PauseAll();
											ShortcutExtensions.DOLocalMoveY(storageContainerTop[iD3].transform, 0.36f, 0.2f);
											t2.GetChild(0).gameObject.SetActive(value: true);
											PutSelectedToTarget(t2);
											bool flag2 = true;
											// flag2 stays true only if every StorageItems entry
											// has an active first child whose product contains 57.
											// The first empty or differing entry stops the check.
											for (int l = 0; l < StorageItems.Length; l++)
											{
												if (!StorageItems[l].transform.GetChild(0).gameObject.activeSelf)
												{
													flag2 = false;
													break;
												}
												if (StorageItems[l].transform.GetChild(0).gameObject.activeSelf && !StorageItems[l].transform.GetChild(0).GetComponent<ProductManager>().ingredientIDs.Contains(57))
												{
													flag2 = false;
													break;
												}
											}
											if (flag2)
											{
												Global.isAlldoomFilled = true;
												CheckAllDoomplateFilld();
											}
											storageContainerTop[iD3].GetComponent<SpriteRenderer>().sortingOrder = 13;
											// The ingredient list read from the slab's
											// ProductManager is cleared once the dish has been
											// handed to storage.
											ingredientIDs2.Clear();
										}
										else
										{
											shouldMove = true;
										}
									}
									else
									{
										shouldMove = true;
									}
								}
								else
								{
									shouldMove = true;
								}
							}
							else
							{
								shouldMove = true;
							}
						}
						else
						{
							shouldMove = true;
						}
					}
					else if (hit1.collider.gameObject.name.Contains("DustBin"))
					{
						HandleDustBin();
					}
					else if (selectedObject != null)
					{
						checkWithPlate = false;
						resetSelected();
					}
				}
			}
			else
			{
				// A release without a drag is a tap. The item is re-enabled, and a ray from the
				// pointer through the main camera handles only the refill popup before the
				// selection is reset.
				EnableItem();
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out var hitInfo))
				{
					if (!hitInfo.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
					{
						InGameState.instance.DisableRefillPopupNotPurchased();
					}
					if (isRefillButtonPressed && hitInfo.collider.gameObject.name.Equals("CupCakeRefillButton"))
					{
						InGameState.instance.refillPopup.SetActive(value: true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostCupcake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].ToString();
						refillSpecialItem.SetActive(value: false);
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
		// The per-gesture flags are cleared so the next press starts with no drag, match or refill
		// press recorded.
		moved = false;
		matched = false;
		isRefillButtonPressed = false;
		// At zero or fewer cupcakes the refill special item is shown, and ComputeSize runs only
		// when it was hidden before. The first special item shadow is hidden.
		if (Global.CupCakeCount <= 0)
		{
			if (!refillSpecialItem.activeSelf)
			{
				refillSpecialItem.SetActive(value: true);
				InGameState.instance.ComputeSize();
			}
			SpecialItem2.instance.shadowObj[0].SetActive(value: false);
		}
		// Each slab returns to platesOrignalScale, keeping its z scale, which removes any hover
		// highlight left by the drag.
		for (int m = 0; m < slab.Length; m++)
		{
			slab[m].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[m].transform.localScale.z);
		}
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);
		// shouldMove is consumed here. It is cleared before TraverseBack starts, so the return
		// runs once. Without it, plate particles are enabled instead.
		if (shouldMove)
		{
			shouldMove = false;
			StartCoroutine(TraverseBack());
		}
		else
		{
			EnablePlateParticle();
		}
	}

	/// <summary>
	/// Runs when a slab was stored and every dome now holds a waffle dish, after
	/// Global.isAlldoomFilled has been set: the missions are checked again, so the
	/// fill-all-domes mission of this street can be completed.
	/// </summary>
	void CheckAllDoomplateFilld()
	{
		MissionSystemManager.instance.CheckMissions();
	}
}
