/*
 * Finishes a drag-and-drop when the mouse is released, and sets up the kitchen when the scene
 * starts. OnMouseUpCustom1 first puts the picked-up item and the scaled plates back as they were.
 * If something was being dragged, it casts a ray from the dragged object's position and routes the
 * drop by the name of the collider it hits. After that it plays a drop sound chosen by which
 * component the dragged object carries, then resets the per-drop flags. The shared fields
 * (selectedObject, itemSelected, isItemSelected, moved, matched, canMatchWithCustomers and the
 * sound flags) are read and written across these steps and by the helper calls. Start must unlock
 * items before it updates sprites, because the sprite update reads the unlock flags that the
 * unlock step writes.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Plugins;
using System;

public partial class WaffleKitchenManager : MonoBehaviour {

	/// <summary>
	/// Works in two stages. Visual restoration runs on every release; the drop itself is resolved
	/// only when selectedObject is non-null. The method returns early without resetting moved,
	/// matched or the sound flags when the result screen is shown, when GameManager.canGoInside is
	/// false, or when the ray hits "BG Overlay".
	/// </summary>
	public void OnMouseUpCustom1()
	{
		// Cleared on every release; within this method it is set back to true only where a dragged
		// copy is destroyed on a plate or slab while an item is picked.
		doScale = false;
		if (itemSelected != null) {
			// An object named exactly "Item" is shown again together with its parent's sprite, so
			// its parent must exist and carry a SpriteRenderer.
			if (itemSelected.transform.name.Equals ("Item")) {
				itemSelected.SetActive (true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			
			} 
			// The parent and its "Shadow" child are both null-checked; the glass-return sound
			// plays only when the shadow is found.
			if (itemSelected.name.Equals ("Main Beverage")) {
				if (itemSelected.transform.parent != null) {
					if (itemSelected.transform.parent.Find ("Shadow") != null) {
						itemSelected.transform.parent.Find ("Shadow").gameObject.SetActive (true);
						SoundManager.instance.PlaySFX (SoundState.SFX_GLASS_RETURN);

					}
				}



			}
		}
		// Each storage slot whose BoxCollider is disabled has its third child shown, with the
		// plate sprite for ingredient upgrade slot 0's level; for example, level 2 picks
		// wafflesOverM_PlateSprite[2]. Each slot therefore needs at least three children.
		for (int i = 0; i < StorageItems.Length; i++) {
			if (!StorageItems[i].GetComponent<BoxCollider> ().enabled) {
				StorageItems[i].transform.GetChild (2).gameObject.SetActive (true);
				StorageItems[i].transform.GetChild (2).GetComponent<SpriteRenderer> ().sprite = WaffleMaker.instance.wafflesOverM_PlateSprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [0].upgradeLevel];
			}
		}
		if (selectedObject != null) {
			// Puts every slab back to platesOrignalScale on x and y, keeping its own z.
			for (int i = 0; i < slab.Length; i++) {
				slab [i].transform.localScale =new Vector3( platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
			// Undoes the single stored enlargement and forgets it, so a later release does not
			// scale the same object again.
			if (scaledObj != null && scaledObj.objTransform != null) {
				scaledObj.objTransform.transform.localScale =new Vector3( scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
				scaledObj = null;
			}

			// Files the dragged object under one variable by component, checked in the order
			// ProductManager, IngredientDetails, ProductDetails; the first match wins. These
			// copies choose the sound at the end, after selectedObject may already have been
			// nulled by a branch below.
			GameObject wrongProduct = null;
			GameObject wrongProduct1 = null;
			GameObject wrongProduct2 = null;
			if (selectedObject != null) {
				if (selectedObject.GetComponent<ProductManager> ()) {
					wrongProduct = selectedObject;
				} else {
					if ((selectedObject.GetComponent<IngredientDetails> ())) {
						wrongProduct2 = selectedObject;
					} else {
						if ((selectedObject.GetComponent<ProductDetails> ())) {
							wrongProduct1 = selectedObject;
						}
					}
				}
			}
			if (resultScreen.activeSelf || !GameManager.canGoInside) {
				return;
			} else if (inputType == InputType.SelectAndPut) {

				// A moved drag is resolved by raycast. A release without movement goes to the else
				// branch below, which destroys the dragged copy and puts the picked item back.
				if (moved) {
					// The ray starts at z = -5 and runs 5 units along +z, so it only finds
					// colliders between z -5 and 0 under the object. For example, an object at
					// (1.2, -0.4) casts from (1.2, -0.4, -5) to (1.2, -0.4, 0). When nothing is
					// hit, no branch runs and selectedObject is left as it is.
					Vector3 direction = new Vector3 (selectedObject.transform.position.x, selectedObject.transform.position.y, -5);

			
					if(Physics.Raycast (direction, Vector3.forward,out hit1, 5))
					{
						if(hit1.collider.gameObject.name.Equals("BG Overlay"))
						{
							return;
						}
						// Names are tested in order: "Plate" (excluding "PlateChunk"), "Slab",
						// "Customer", "Storage", "DustBin". A name matching two of them takes the
						// earlier branch. With no item picked, PutSelectedToTarget1 places the
						// dragged object on the hit transform.
						if (hit1.collider.gameObject.name.Contains ("Plate")&& !hit1.collider.gameObject.name.Contains ("PlateChunk")) {
							if (selectedObject != null) {
								if (isItemSelected == false) {
									PutSelectedToTarget1 (hit1.collider.transform);
								} else {

									if (isItemSelected) {
										itemSelected.SetActive (true);
										itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
										itemSelected = null;
									}
									isItemSelected = false;

									// With an item picked, the dragged copy is given back scaleX
									// and scaleY before it is destroyed, and both values are then
									// zeroed.
									if (selectedObject != null) {
										selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
										Destroy (selectedObject);
										scaleX = 0;
										scaleY = 0;
									
										doScale = true;
										selectedObject = null;


									}
								}

							}
						} else if (hit1.collider.gameObject.name.Contains ("Slab")) {
							// Same as the plate branch, except that the picked item's
							// SpriteRenderer is not re-enabled here.
							if (selectedObject != null) {
								if (isItemSelected == false) {
									PutSelectedToTarget1 (hit1.collider.transform);
								} else {
									if (isItemSelected) {
										itemSelected.SetActive (true);
										itemSelected = null;
									}
									isItemSelected = false;

									if (selectedObject != null) {
										selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
										Destroy (selectedObject);
										scaleX = 0;
										scaleY = 0;

										doScale = true;
										selectedObject = null;
									}


								}
							}
						} else if (hit1.collider.gameObject.name.Contains ("Customer")) {
							// A match is tried only when the customer is neither arriving nor
							// leaving, a drag object exists, and canMatchWithCustomers is set.
							// itemSelected is dereferenced here, so it must be set at that point.
							Transform customerObj = hit1.collider.transform;
							if (!customerObj.GetComponent<MoveCustomer> ().isComing) {
								if (!customerObj.GetComponent<MoveCustomer> ().isGoing) {
									if (selectedObject != null && canMatchWithCustomers) {
										CheckProduct (customerObj, itemSelected.transform);
									}
								}
							}
							// Cleared whatever the outcome, so one drop gives at most one matching
							// attempt.
							canMatchWithCustomers = false;

							// matched is read straight after CheckProduct; this method itself only
							// clears it. With no match, the picked item is shown and the drag is
							// undone through resetSelected1. With a match, the order display and
							// every customer's scale are restored, and z is forced to 1.
							if (!matched) {
								if (isItemSelected) {
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
								}

								isItemSelected = false;
								if (selectedObject != null) {
									resetSelected1 ();

								}
							} else {
								ResetCustomerOrderScale ();
								for (int i = 0; i < scaleCustomers.Length; i++) {
									scaleCustomers [i].customerobj.localScale = new Vector3 (scaleCustomers [i].originalScaleX, scaleCustomers [i].originalScaleY, 1);
									customerScaledObj = null;
								}
							}
							matched = false;
						} else if (hit1.collider.gameObject.name.Contains ("Storage")) {
							// The StorageDetails ID of the hit container indexes
							// storageContainerTop, so IDs must stay inside that array. The lid's
							// sorting order is set to 13 before any other check.
							Transform storageObj = hit1.collider.transform;
							int index = hit1.collider.gameObject.GetComponent<StorageDetails>().ID;

							storageContainerTop [index].GetComponent<SpriteRenderer> ().sortingOrder = 13;
							if (selectedObject != null) {
								// Only a dragged object whose name contains "Slab" and not "Item"
								// can be stored. Its ingredient IDs must include 62, 63, 65 or 58,
								// and the target's first child must hold no ingredient IDs yet. In
								// that case the child is shown, PutSelectedToTarget moves the
								// object in, and the dragged ingredient list is cleared.
								if (!selectedObject.name.Contains ("Item")) {
									if (selectedObject.name.Contains ("Slab")) {
										List<int> id = selectedObject.GetComponent<ProductManager> ().ingredientIDs;
										if (id.Contains (62) || id.Contains (63) || id.Contains (65) || id.Contains (58)) {
											if (storageObj.GetChild (0).GetComponent<ProductManager> ().ingredientIDs.Count <= 0) {
												storageObj.GetChild (0).gameObject.SetActive (true);
												PutSelectedToTarget (storageObj);

												id.Clear ();
											} else {
												// When the slot is taken, every active lid above
												// storageContainerTopYPos slides down over 0.2 s and
												// the dragged object scales back to 1 in 0.1 s.
												for (int x = 0; x < storageContainerTop.Length; x++) {
													if (storageContainerTop [x].transform.position.y > storageContainerTopYPos && storageContainerTop [x].activeSelf) {
														storageContainerTop [x].transform.DOLocalMoveY (storageContainerTopYPos, 0.2f);
														selectedObject.transform.DOScaleX (1, .1f);
														selectedObject.transform.DOScaleY (1, .1f);
														storageContainerTop [x].GetComponent<SpriteRenderer> ().sortingOrder = 13;
													}
												}
												shouldMove = true;
											}
										} else {
											for (int x = 0; x < storageContainerTop.Length; x++) {
												if (storageContainerTop [x].transform.position.y > storageContainerTopYPos && storageContainerTop [x].activeSelf) {
													storageContainerTop [x].transform.DOLocalMoveY (storageContainerTopYPos, 0.2f);
													selectedObject.transform.DOScaleX (1, .1f);
													selectedObject.transform.DOScaleY (1, .1f);
													storageContainerTop [x].GetComponent<SpriteRenderer> ().sortingOrder = 13;
												}
											}
											shouldMove = true;
										}
									} else {
										// Every refused storage drop sets shouldMove; this method
										// only sets the flag and never reads it.
										shouldMove = true;
									}
								} else {
									shouldMove = true;
								}
							} else {
								shouldMove = true;
							}
			
						} else if (hit1.collider.gameObject.name.Contains ("DustBin")) {
							HandleDustBin ();
						} else {
							// A hit on any other collider undoes the drag through resetSelected1.
							isItemSelected = false;
							if (selectedObject != null) {
								resetSelected1 ();

							}
						}
					}
				} else {
					// The dragged copy is reset and then destroyed, so nothing dropped without
					// movement is kept.
					if(selectedObject != null) {
						resetSelected1 ();
						Destroy (selectedObject);
						selectedObject = null;

					}
					if (isItemSelected) {
						isItemSelected = false;
						canMatchWithCustomers = false;
						// The shadow index is totalCakeSlices minus CupCakeCount, clamped below at
						// 0. For example, 6 slices with 4 left gives shadowObj[2], and a count
						// above the total gives index 0. There is no clamp at the top, so the
						// array must cover totalCakeSlices.
						if (itemSelected.name.Contains ("SpecialItem2")) {
							int totalPos = Global.totalCakeSlices - Global.CupCakeCount;
							if (totalPos < 0)
								totalPos = 0;
							SpecialItem2.instance.shadowObj [totalPos].gameObject.SetActive (true);
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK1);
						}
						if (itemSelected.GetComponent<SpriteRenderer> () != null) {
							itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
						}
						itemSelected.SetActive (true);
						itemSelected = null;
					} else {
						// itemSelected can be set without the picked flag; it is still shown and
						// cleared here.
						if (itemSelected != null) {
							itemSelected.SetActive (true);
							if (itemSelected.GetComponent<SpriteRenderer> () != null) {
								itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
							}
							itemSelected = null;
							isItemSelected = false;
						}

					}
					canMatchWithCustomers = false;
				}
			}
			// Reset only on the paths that reach here; the early returns above keep them.
			moved = false;
			matched = false;
			// Checked on every release that had a drag object. When no cupcakes remain, the refill
			// control is shown, InGameState resizes, and the first cupcake shadow is hidden.
			if (Global.CupCakeCount <= 0) {
				if (!(refillSpecialItem.activeSelf)) {
					refillSpecialItem.SetActive (true);
				}
				InGameState.instance.ComputeSize ();
				SpecialItem2.instance.shadowObj [0].SetActive (false);
			}
			// A drop sound plays only while wrongDelivery is true; it is reset to true below, so
			// that is the default for the next drop. The plate sound also needs
			// playPlatePutDownSound, and a name containing "Slab" picks the other sound.
			if (wrongProduct) {
				if ((wrongProduct != null) && (wrongDelivery) && (playPlatePutDownSound)) {
					if (wrongProduct.name.Contains ("Slab")) {
						SoundManager.instance.PlaySFX (SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);
					} else {
						SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PUT_DOWN);
					}
				}
			}
			if (wrongProduct1) {
				if ((wrongProduct1 != null) && (wrongDelivery)) {
					// The product ID chooses the sound. IDs not listed play nothing, and 368 plays
					// two sounds one after the other.
					switch (wrongProduct1.GetComponent<ProductDetails> ().ID) {
					case 369:
					case 370:
						SoundManager.instance.PlaySFX (SoundState.SFX_MILKSHAKE_RELEASE);
						break;
					case 371:
						SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
						break;
					case 368:
						SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
						SoundManager.instance.PlaySFX (SoundState.SFX_GLASS_RETURN);
						break;
					}
				}
			}

			if (wrongProduct2) {
				// An ingredient sound also needs shouldPlaySFX. Ingredient IDs not listed play
				// nothing.
				if ((wrongProduct2 != null) && (wrongDelivery) && shouldPlaySFX) {
					switch (wrongProduct2.GetComponent<IngredientDetails> ().ID) {
					case 59:
					case 60:
						SoundManager.instance.PlaySFX (SoundState.SFX_SYRUP_PICK);
						break;
					case 57:
					case 61:
					case 64:
						SoundManager.instance.PlaySFX (SoundState.SFX_PICK1);
						break;
					case 58:
					case 62:
					case 63:
					case 65:
						SoundManager.instance.PlaySFX (SoundState.SFX_SYRUP_PICK);
						break;
					}
				}
			}
			// Every drop re-arms these flags: shouldPlaySFX and playPlatePutDownSound must be set
			// again before the next release for their sounds to play.
			shouldPlaySFX = false;
			wrongDelivery = true;
			playPlatePutDownSound = false;
		}
	}

	/// <summary>
	/// Puts the picked item back without resolving a drop, using the same steps as the start of
	/// OnMouseUpCustom1 plus the cupcake shadow, but without the glass sound. isItemSelected is
	/// cleared even when no item is held.
	/// </summary>
	public void EnableItem()
	{
		if (itemSelected != null) {
			if (itemSelected.transform.name.Equals ("Item")) {
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			
			} 
			if (itemSelected.name.Equals ("Main Beverage")) {
				if (itemSelected.transform.parent != null) {
					if (itemSelected.transform.parent.Find ("Shadow") != null) {
						itemSelected.transform.parent.Find ("Shadow").gameObject.SetActive (true);
					}
				}



			}
			// Same clamped shadow index as on release: totalCakeSlices minus CupCakeCount, never
			// below 0.
			if (itemSelected.name.Contains ("SpecialItem2")) {
				int totalPos = Global.totalCakeSlices - Global.CupCakeCount;
				if (totalPos < 0)
					totalPos = 0;
				SpecialItem2.instance.shadowObj [totalPos].gameObject.SetActive (true);
				SoundManager.instance.PlaySFX (SoundState.SFX_PICK1);
			}
			itemSelected.SetActive (true);
			if (itemSelected.GetComponent<SpriteRenderer> () != null) {
				itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
			}
			itemSelected = null;
		}
		isItemSelected = false;
	}

	/// <summary>
	/// Runs before any Start, so other scripts can reach this kitchen through instance from their
	/// own Start. If several exist, the last one to wake wins.
	/// </summary>
	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// When the street opens: unlocks what the level being played has reached, shows the unlocked
	/// items at their upgrade levels, and starts the hot chocolate dispensers that are shown.
	/// </summary>
	void Start()
	{
		// The order matters: the unlock flags set here are read by
		// ChangeItemSpriteAccordingToUpgradeLevel on the next line.
		CheckForItemUnlocking(Global.levelNumber);
		ChangeItemSpriteAccordingToUpgradeLevel();
		StartPreparingMainBeverage();
	}

	/// <summary>
	/// For each unlocked milkshake, enables every chunk object for the current upgrade level and
	/// writes that level's price and XP into the matching product. For example, vanilla at level 1
	/// enables all of vanilaMilkShakeChunk[1].obj and sets vanilaMilkShake[1]'s price to price[1].
	/// Locked items are left untouched, not hidden.
	/// </summary>
	public void ChangeItemSpriteAccordingToUpgradeLevel()
	{
		ProductUpgrade productUpgradeObj = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1];
		if (Global.VanilaMilkShakeUnlock != 0) {
			
		// Product upgrade slot 1 drives the vanilla objects and slot 2 the chocolate ones; the
		// level indexes the chunk, product and price arrays, which must all be long enough.
		for (int i = 0; i < vanilaMilkShakeChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].upgradeLevel].obj.Length; i++) {
			vanilaMilkShakeChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].upgradeLevel].obj [i].SetActive (true);
		}
			productUpgradeObj = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1];
		vanilaMilkShake[productUpgradeObj.upgradeLevel].GetComponent<ProductDetails>().price = productUpgradeObj.price [productUpgradeObj.upgradeLevel];
		vanilaMilkShake[productUpgradeObj.upgradeLevel].GetComponent<ProductDetails>().XP = Products.waffletValinal_MilkShakeXP;
		}

		// Only the first capacity[level] storage slots get that level's lid and base sprites, are
		// shown and are unlocked; slots beyond it are left as they are. For example, a capacity of
		// 3 fills indices 0 to 2.
		if (Global.WaffleDomePlateUnlocked != 0) {
			ApplianceUpgrade applianceUpgradeObj = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [4];
			for (int i = 0; i < applianceUpgradeObj.capacity [applianceUpgradeObj.upgradeLevel]; i++) {
				storageContainerTop [i].GetComponent<SpriteRenderer> ().sprite = storageTopSprite [applianceUpgradeObj.upgradeLevel];
				storageContainerBase [i].GetComponent<SpriteRenderer> ().sprite = storageBaseSprite [applianceUpgradeObj.upgradeLevel];
				storageContainerTop [i].SetActive (true);
				storageContainerBase [i].SetActive (true);
				StorageItems [i].SetActive (true);
				StorageLock [i].SetActive (false);
			}
		}
		if (Global.ChocolateMilkShakeUnlock != 0) {
		for (int i = 0; i < cholateMilkShakeChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [2].upgradeLevel].obj.Length; i++) {
			cholateMilkShakeChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [2].upgradeLevel].obj [i].SetActive (true);
		}	
			productUpgradeObj = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [2];
		chocolateMilkShake[productUpgradeObj.upgradeLevel].GetComponent<ProductDetails>().price = productUpgradeObj.price [productUpgradeObj.upgradeLevel];
		chocolateMilkShake[productUpgradeObj.upgradeLevel].GetComponent<ProductDetails>().XP = Products.waffletChocolate_MilkShakeXP;
		}

		// Refreshes waffle slab and stored item sprites before the slab pieces below.
		UpdateWaffleSlabAccordingtoUpgrade ();
		UpdateStorageItemAccordingtoUpgrade ();


		// Each slab's first child holds its product pieces. Every piece with IngredientDetails
		// gets a sprite chosen by its ID, using the ingredient upgrade slot listed in its case.
		// For example, ID 60 reads slot 3, and at level 2 it takes strawberryOverPlateSprite[2].
		// IDs 62, 63, 58 and 65 also set a sprite on their own first child. Unknown IDs are left
		// unchanged.
		for (int i = 0; i < slab.Length; i++) {
			Transform products = slab [i].GetChild (0);
			IngredientUpgrade ingrediantUpgradeObj;
			int index = 0;
			for (int j = 0; j < products.childCount; j++) {
				if ((products.GetChild (j).GetComponent<IngredientDetails> ())) {
					switch (products.GetChild (j).GetComponent<IngredientDetails> ().ID) {
					case 57:
						index = 0;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = WaffleMaker.instance.wafflesOverM_PlateSprite [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 64:
						index = 7;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = icecreamSprite [ingrediantUpgradeObj.upgradeLevel];
						break;

					case 60:
						index = 3;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = strawberryOverPlateSprite [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 61:
						index = 4;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = blackberryOverPlateSprite [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 59:
						index = 2;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = bananaOverPlateSprite [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 62:
						index = 5;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = strawberrySyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = strawberrySyrupSpriteOnIcecream [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 63:
						index = 6;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = mappleSyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = mappleSyrupSpriteOnIcecream [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 58:
						index = 1;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = chocolateSyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = chocolateSyrupSpriteOniceceam [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 65:
						index = 8;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = blueberrySyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = blueberrySyrupSpriteOnIcecream [ingrediantUpgradeObj.upgradeLevel];
						break;
					}
				}
			}
		}
	
	}
	/// <summary>
	/// Each item unlocks once levelNo reaches its unlock level: its flag becomes 1 and the total
	/// goes up by one. The flag guards against counting twice. For example, with an unlock level of
	/// 5, level 4 does nothing, level 5 unlocks and adds one, and a later call at 7 changes
	/// nothing. A lower level never relocks an item.
	/// </summary>
	public void CheckForItemUnlocking(int levelNo)
	{
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [3].unlockLevel) {
			if (Global.StrawberryUnlock == 0) {
				Global.StrawberryUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;
			}
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [4].unlockLevel) {
			if (Global.BlackberryUnlock == 0) {
				Global.BlackberryUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}

		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].unlockLevel) {
			if (Global.VanilaMilkShakeUnlock == 0) {
				Global.VanilaMilkShakeUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [2].unlockLevel) {
			if (Global.ChocolateMilkShakeUnlock == 0) {
				Global.ChocolateMilkShakeUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [3].unlockLevel) {
			if (Global.CupCakeUnlocked == 0) {
				Global.CupCakeUnlocked = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [7].unlockLevel) {
			if (Global.IceCreanUnlock == 0) {
				Global.IceCreanUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}

		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [5].unlockLevel) {
			if (Global.WaffleStrawberrySyrupUnlock == 0) {
				Global.WaffleStrawberrySyrupUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [6].unlockLevel) {
			if (Global.WaffleMapleSyrupUnlock == 0) {
				Global.WaffleMapleSyrupUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}

		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [8].unlockLevel) {
			if (Global.WaffleBlueBerrySyrupUnlock == 0) {
				Global.WaffleBlueBerrySyrupUnlock = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}
		if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [4].unlockLevel) {
			if (Global.WaffleDomePlateUnlocked == 0) {
				Global.WaffleDomePlateUnlocked = 1;
				Global.totalNumberOfItemsUnlocked = Global.totalNumberOfItemsUnlocked + 1;

			}
		}
		ApplianceUpgrade applianceUpgradeObj = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [4];






		int upgradeLevel = applianceUpgradeObj.upgradeLevel;
		int locakdCount = applianceUpgradeObj.capacity [upgradeLevel];
	}

	/// <summary>
	/// Same mapping as the slab loop in ChangeItemSpriteAccordingToUpgradeLevel, but applied to the
	/// direct children of each stored ingredient holder. IDs 60, 61 and 59 have no case here, so
	/// their sprites are left unchanged.
	/// </summary>
	private void UpdateStorageItemAccordingtoUpgrade()
	{
		IngredientUpgrade ingrediantUpgradeObj;
		int index = 0;
		for (int i = 0; i < StorageCookedingridients.Length; i++) {
			Transform products = StorageCookedingridients [i].transform;
			for (int j = 0; j <  products.childCount; j++) {
				if ((products.GetChild (j).GetComponent<IngredientDetails> ())) {
					// Each case sets both index and the upgrade object before using them, so the
					// values left over from the previous piece never matter.
					switch (products.GetChild (j).GetComponent<IngredientDetails> ().ID) {
					case 57:
						index = 0;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = WaffleMaker.instance.wafflesOverM_PlateSprite [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 64:
						index = 7;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = icecreamSprite [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 62:
						index = 5;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = strawberrySyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = strawberrySyrupSpriteOnIcecream [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 63:
						index = 6;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = mappleSyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = mappleSyrupSpriteOnIcecream [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 58:
						index = 1;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = chocolateSyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = chocolateSyrupSpriteOniceceam [ingrediantUpgradeObj.upgradeLevel];
						break;
					case 65:
						index = 8;
						ingrediantUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [index];
						products.GetChild (j).GetComponent<SpriteRenderer> ().sprite = blueberrySyrupSpriteOnWaffle [ingrediantUpgradeObj.upgradeLevel];
						products.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sprite = blueberrySyrupSpriteOnIcecream [ingrediantUpgradeObj.upgradeLevel];
						break;
					}
				}
			}
		}
	}
}
