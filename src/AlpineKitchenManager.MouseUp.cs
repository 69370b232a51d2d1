/**
 * -----------------------
 * @class AlpineKitchenManager : handles all the user input to prepare and deliver products in the kitchen.
 * -----------------------
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public partial class AlpineKitchenManager : MonoBehaviour
{
	// Update input once mouse up(Touch released)
	// Here all interaction events are handled like moving the selected object to a target, and if required matching the product with customers
	public void OnMouseUpCustom()
	{
		//-------close dustbin lid until completed action.
		dustbin.transform.Find("open").gameObject.SetActive(false);
		dustbin.transform.Find("close").gameObject.SetActive(true);

		/**
		*resets the Tap value to false after completing action.
		*/
		Global.isTapped = false;

		// Only SelectAndPut mode handles drops. In any other input type, control goes straight to
		// the shared tail: flag clearing, the cake refill check, restoring plate scale, the
		// achievement check and the shouldMove handling.
		if (inputType== InputType.SelectAndPut) {
			// moved separates a drag from a plain tap. A drag is resolved against whatever lies
			// under the dragged object, while a tap falls to the else branch below.
			if (moved) {						//Checks if the object selected is being moved from tap-slide.
				// The ray starts at z -5 and runs 5 units along +z. It only reaches colliders with
				// z between -5 and 0 at the object's x,y, so a collider at z 1 is never hit.
				Vector3 rayOrigin = new Vector3 (selectedObject.transform.position.x, selectedObject.transform.position.y, -5.0F);			//To keep ray origin at the same place, the object is being moved so that it doesn't get computed with new coordinates of the object(moved)

				// hit1 is a field, so the hit stays readable after this method. If nothing is hit,
				// no branch runs and the dragged object is not reset by this method.
				if (Physics.Raycast (rayOrigin, Vector3.forward, out hit1, 5.0F)) {		//to check if the ray is touching any other physics collider.

					//-------to check if any other object is tapped or the refill popup is disabled
					if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf) {
						// A drop on anything other than the popup closes an open refill popup
						// before the rest of the drop is handled.
						InGameState.instance.DisableRefillPopupNotPurchased ();
					}

					//------to check if the refill button is tapped in the popup accordingly give the refillablity 
					if(isRefillButtonPressed && hit1.collider.gameObject.name.Equals("BlackForestRefillButton")) {
						InGameState.instance.refillPopup.SetActive (true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButton.SetActive (true);
						// The gem cost comes from the city's product upgrade slot 2. For example,
						// an upgradeLevel of 1 shows refillCostBlackForestCake[1].
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostBlackForestCake[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade[2].upgradeLevel].ToString ();
						refillSpecialItem.SetActive (false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}

					//---------for placing the ingredients in the potato skins plates
					if (hit1.collider.gameObject.name.Contains ("PotatoPlate")) {
						    // The placed ingredients live in the plate's first child. A plate
						    // whose first child has no ProductManager ignores the drop entirely,
						    // and shouldMove is not set.
						    if (selectedObject != null && hit1.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager> () != null) {
								ProductManager check = hit1.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager> ();
								// Rejects the drop if a finished item is held, or if the dragged
								// object is Emmental cheese, burnt sausage, burnt rosti, or has no
								// IngredientDetails. A rejection sets shouldMove so TraverseBack
								// runs once this method ends.
								if (!isItemSelected && !selectedObject.name.Contains ("Emmental cheese_") && !selectedObject.name.Contains ("Sausage_Burnt") && !selectedObject.name.Contains ("Rosti_Burnt") && selectedObject.GetComponent<IngredientDetails> () != null && check != null) {
									// An ingredient ID already in the plate's list is refused, so
									// each ingredient appears at most once per plate.
									if (selectedObject.GetComponent<IngredientDetails> () != null && !check.ingredientIDs.Contains (selectedObject.GetComponent<IngredientDetails> ().ID)) {
										if (selectedObject.name.Contains ("Ketchup") || selectedObject.name.Contains ("Mustard") || selectedObject.name.Contains ("Curry")) {
											// Sauces go on only after ingredient ID 92 is on the
											// plate. A list holding 92 accepts Ketchup, while an
											// empty list sends it back.
											int index = check.ingredientIDs.IndexOf (92);
											if (index != -1) {
												PutSelectedToTarget (hit1.collider.transform);
											} else {
												shouldMove = true;
											}
										} else {
											PutSelectedToTarget (hit1.collider.transform);
										}
									} else {
										shouldMove = true;
									}
								} else if (selectedObject != null) {
									shouldMove = true;
								}
							}
					}

					//---------for changing the state of Rosti and melt chees on the pan
					else if (hit1.collider.gameObject.name.Contains ("RostiCooked")) {
						// The target must carry IngredientDetails itself. Only a dragged
						// ingredient with ID 97 is used here; every other ingredient is sent back.
						if (selectedObject != null && hit1.collider.gameObject.transform.GetComponent<IngredientDetails> () != null) {
							if (selectedObject.GetComponent<IngredientDetails> ()) {
								if (selectedObject.GetComponent<IngredientDetails> ().ID == 97) {
									if (hit1.collider.gameObject.transform.parent.GetComponent<FryingPanDetails> () != null) {
										hit1.collider.gameObject.transform.parent.GetComponent<FryingPanDetails> ().MeltCheese ();
									}
									// The dragged ID 97 ingredient is destroyed even when the pan
									// has no FryingPanDetails and no cheese melts.
									DestroySelected ();
								} else if (selectedObject != null) {
									shouldMove = true;
								}
							} else if (selectedObject != null) {
								shouldMove = true;
							}
						} else if (selectedObject != null) {
							shouldMove = true;
						}
					} 

					//---------for placing the ingredients on the appetizer plate
					else if (hit1.collider.gameObject.name.Contains ("Plate") && !hit1.collider.gameObject.name.Contains ("PlateChunk")) {
						// Names containing PotatoPlate also contain Plate, but the earlier branch
						// catches them first. Names containing PlateChunk are excluded, so they
						// fall through to the branches below.
						if (selectedObject != null && hit1.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>() != null) {
							ProductManager check = hit1.collider.gameObject.transform.GetChild (0).GetComponent<ProductManager> ();
							if (!isItemSelected && !selectedObject.name.Contains ("Emmental cheese_") && !selectedObject.name.Contains ("Sausage_Burnt") && !selectedObject.name.Contains ("Rosti_Burnt") && selectedObject.GetComponent<IngredientDetails> () != null && check != null) {
								// On top of the potato plate rules, the plate must also have
								// canPutIngredients set.
								if (selectedObject.GetComponent<IngredientDetails> () != null && !check.ingredientIDs.Contains (selectedObject.GetComponent<IngredientDetails> ().ID) && check.canPutIngredients) {
									// IndexOf returns -1 when an ID is absent. These three lookups
									// only test whether IDs 90, 91 and 96 are present.
									int index1 = check.ingredientIDs.IndexOf(90);
									int index2 = check.ingredientIDs.IndexOf(91);
									int index3 = check.ingredientIDs.IndexOf(96);
									// A raw pretzel bun is refused whenever ID 96 is already on
									// the plate.
									if (selectedObject.name.Contains ("Pretzel bun Raw_") && index3 != -1) {
										shouldMove = true;
									} else {
										// RostiReady is refused if 90 or 91 is present, and
										// SausageCooked is refused unless 91 is present. With the
										// list [91], rosti goes back and sausage is placed; with
										// an empty list, rosti is placed and sausage goes back.
										if (selectedObject.name.Contains ("RostiReady") && (index1 != -1 || index2 != -1)) {
											shouldMove = true;
										} else if (selectedObject.name.Contains ("SausageCooked") && index2 == -1) {
											shouldMove = true;
										} else {
											PutSelectedToTarget (hit1.collider.transform);
										}
									}
								} else {
									shouldMove = true;
								}
							} else if (selectedObject != null) {
								shouldMove = true;
							}
						}
					} 

					//----------for checking and serving the customers
					else if (hit1.collider.gameObject.name.Contains ("Customer")) {
						Transform customer = hit1.collider.transform;
						MoveCustomer customerDetails = customer.GetComponent<MoveCustomer> ();
						// Customers still walking in or out are skipped, as is any drop made after
						// canMatchWithCustomers was cleared. Only objects carrying ProductManager
						// or ProductDetails are checked.
						if (!customerDetails.isComing && !customerDetails.isGoing && canMatchWithCustomers) {
							if (selectedObject.GetComponent<ProductManager> () != null || selectedObject.GetComponent<ProductDetails>() != null) {
								CheckProduct (customer, itemSelected.transform);
							}
						}
						// The permission is cleared after every customer drop, whether or not a
						// check ran. matched, read right after, decides the outcome.
						canMatchWithCustomers = false;
						// With no match, the object returns to its slab position. With a match,
						// the hidden source item is shown again and the order scales are reset.
						if (!matched) {
							if (selectedObject != null) {
								checkWithPlate = false;
								resetSelected ();
							}
						} else {
							EnableItem ();
							ResetCustomerOrderScale ();
						}
						matched = false;
					} 

					//------------to discard the selected ingredient when dustbin is tapped
					else if (hit1.collider.gameObject.name.Contains ("DustBin")) {
						HandleDustBin ();
					}

					//------to reset the item to its initial position in the slab
					else if (selectedObject != null) {
						checkWithPlate = false;
						resetSelected ();
					}

				} 
			} 

			//--------to enable the item if tapped and not moved in any direction
			else {
				// A tap first restores the source item that was hidden when it was picked up. It
				// then casts from the camera through the pointer.
				EnableItem ();
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;
				// This screen ray has no length limit, unlike the 5-unit drag ray above.
				if (Physics.Raycast (ray, out hit)) {
					//-------to check if any other object is tapped or the refill popup is disabled or the refill button is pressed
					if(!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf) {
						InGameState.instance.DisableRefillPopupNotPurchased ();
					}
					if(isRefillButtonPressed && hit.collider.gameObject.name.Equals("BlackForestRefillButton")) {
						InGameState.instance.refillPopup.SetActive (true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButton.SetActive (true);
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostBlackForestCake[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade[2].upgradeLevel].ToString ();
						refillSpecialItem.SetActive (false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}
				}

				//------to reset the item to its initial position in the slab
				if (selectedObject != null) {
					checkWithPlate = false;
					resetSelected ();
				}
			}
		}

		// Cleared here so the next gesture starts fresh, including when the input type skipped all
		// drop handling.
		moved = false;
		matched = false;

		// Once the cake count reaches zero or below, the refill item appears. ComputeSize runs
		// only when that item was just switched on, and the first slice shadow is hidden.
		if(Global.AlpineBlackForestCakeCount <= 0){
			if (!refillSpecialItem.activeSelf) {
				refillSpecialItem.SetActive (true);
				InGameState.instance.ComputeSize();
			}
			SpecialItem2.instance.shadowObj [0].SetActive(false);
		}

		// Restores x and y of every plate to platesOrignalScale and keeps each plate's z.
		for(int i = 0 ; i < slab.Length ; i ++){
			slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
		}

		// The achievement is checked on every release.
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

		// shouldMove is cleared before the coroutine starts, so a single rejected drop triggers
		// only one return. An accepted drop plays the plate particle instead.
		if(shouldMove){
			shouldMove = false;
			StartCoroutine(TraverseBack());
		}else{
			EnablePlateParticle();
		}
	}



	// Update input once mouse up(Touch released)
	// Here all interaction events are handled like tap on ingredients object and moving ingridients object to a selected target
	//Here scaling is used to indicates the selected value.
	public void OnMouseUpCustom1()
	{	
		// Scaling feedback stops as soon as the touch is released.
		doScale = false;

		// The source item hidden during the drag is shown again. A Main Beverage also gets its
		// shadow back and a glass return sound.
		if (itemSelected != null) {
			if (itemSelected.transform.name.Equals ("Item")) {
				itemSelected.SetActive (true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (itemSelected.name.Equals ("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find ("Shadow") != null) {
				itemSelected.transform.parent.Find ("Shadow").gameObject.SetActive (true);
				SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
			}
		}

		if (selectedObject != null) {
			// A cooked sausage or ready rosti released while its parent still has StorageDetails
			// plays the storage sound.
			if (selectedObject.transform.name.Contains ("SausageCooked") && selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<StorageDetails>()) {
				SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
			}

			if (selectedObject.transform.name.Contains ("RostiReady") && selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<StorageDetails>()) {
				SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
			}

			// The chunk index is the first digit 0 to 3 found in the name, tested in that order.
			// "Ketchup_2" gives 2, "Ketchup_12" gives 1 because "1" is tested before "2", and a
			// name with none of these digits gives 0.
			if (selectedObject.name.Contains ("Ketchup") || selectedObject.name.Contains ("Mustard") || selectedObject.name.Contains ("Curry")) {
				int i = 0;
				if (selectedObject.name.Contains ("0")) {
					i = 0;
				} else if (selectedObject.name.Contains ("1")) {
					i = 1;
				} else if (selectedObject.name.Contains ("2")) {
					i = 2;
				} else if (selectedObject.name.Contains ("3")) {
					i = 3;
				}

				if (selectedObject.name.Contains ("Ketchup")) {
					ketchupChunk [i].obj[0].GetComponent<SpriteRenderer> ().enabled = true;
				} else if (selectedObject.name.Contains ("Mustard")) {
					mustardChunk [i].obj[0].GetComponent<SpriteRenderer> ().enabled = true;
				} else if (selectedObject.name.Contains ("Curry")) {
					curryChunk [i].obj[0].GetComponent<SpriteRenderer> ().enabled = true;
				}
			}

			for(int i = 0 ; i < slab.Length ; i ++){
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}

			// The object enlarged while hovering is shrunk back to its stored scale and forgotten.
			if(scaledObj != null && scaledObj.objTransform != null){
				scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
				scaledObj = null;
			}
				
			// The held object is classified before selectedObject can be cleared below.
			// ProductManager takes priority over IngredientDetails, which takes priority over
			// ProductDetails. The sound logic at the end relies on these locals.
			GameObject product1 = null;
			GameObject product2 = null;
			GameObject product3 = null;

			if (selectedObject != null) {
				if (selectedObject.GetComponent<ProductManager> ()) {
					product1 = selectedObject;
				} else if (selectedObject.GetComponent<IngredientDetails> ()) {
					product3 = selectedObject;
				} else if (selectedObject.GetComponent<ProductDetails> ()) {
					product2 = selectedObject;
				}
			}
				
			// This early return, like the BG Overlay one below, skips the tail, so moved, matched,
			// wrongDelivery, shouldPlaySFX and playPlatePutDownSound keep their values.
			if (resultScreen.activeSelf || !GameManager.canGoInside) {
				return;
			}
				
			if (inputType== InputType.SelectAndPut) {	// for moving the product ion select and put mode
				if (moved) {
					Vector3 rayOrigin = new Vector3 (selectedObject.transform.position.x,selectedObject.transform.position.y, -5.0F);
					if(Physics.Raycast(rayOrigin, Vector3.forward, out hit1, 5.0F)){
						if (hit1.collider.gameObject.name.Equals ("BG Overlay")) {
							return;
						} else if (hit1.collider.gameObject.name.Contains ("Plate") && !hit1.collider.gameObject.name.Contains ("PlateChunk")) {
							if (selectedObject != null) {
								if(!isItemSelected){
									// With no held item, the drop goes to PutSelectedToTarget1.
									// Otherwise the source item is shown again, the dragged copy
									// is destroyed, scaleX and scaleY are zeroed and doScale is
									// re-enabled.
									PutSelectedToTarget1 (hit1.collider.transform);
								}else{
									if (isItemSelected) {
										itemSelected.SetActive (true);
										itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
										itemSelected = null;
									}
									isItemSelected = false;
									if (selectedObject != null) {
										selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);	
										Destroy (selectedObject);
										scaleX = 0;
										scaleY = 0;
										doScale = true;
										selectedObject = null;
									}
								}
							}
						} else if (hit1.collider.gameObject.name.Contains ("SausageCooked")) {
						} else if (hit1.collider.gameObject.name.Contains ("Customer")) {
							Transform customer = hit1.collider.transform;
							MoveCustomer customerDetails = customer.GetComponent<MoveCustomer> ();
							if (!customerDetails.isComing && !customerDetails.isGoing && canMatchWithCustomers) {
								// Unlike OnMouseUpCustom, this path does not check the object's
								// components before CheckProduct.
								CheckProduct (customer, itemSelected.transform);
							}
							canMatchWithCustomers = false;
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
								// On a match, every customer is restored to its stored x,y scale
								// with z set to 1, and customerScaledObj is cleared.
								for (int i = 0; i < scaleCustomers.Length; i++) {
									scaleCustomers [i].customerobj.localScale = new Vector3 (scaleCustomers [i].originalScaleX, scaleCustomers [i].originalScaleY, 1);
									customerScaledObj = null;
								}
							}
							matched = false;
						} else if (hit1.collider.gameObject.name.Contains ("DustBin")) {
							HandleDustBin ();
						} else {
							isItemSelected = false;
							if (selectedObject != null) {
								resetSelected1 ();
							}
						}
					}
				} else {
					// After a tap, the dragged copy is reset, then destroyed, and the reference is
					// dropped.
					if(selectedObject != null){
						resetSelected1 ();
						Destroy (selectedObject);
						selectedObject = null;
					}
					if (isItemSelected) {
						isItemSelected = false;
						canMatchWithCustomers = false;
						if (itemSelected.name.Contains ("SpecialItem2")) {
							// The slice shadow index is totalCakeSlices minus the cake count,
							// clamped at 0. With 8 slices and 5 left, t is 3: shadowObj[3] is
							// shown and shadowObj[4] hidden, but only when 3 is below the last
							// index.
							int t = Global.totalCakeSlices - Global.AlpineBlackForestCakeCount;
							if (t < 0) {
								t = 0;
							}
							SpecialItem2.instance.shadowObj [t].gameObject.SetActive (true);
							if (t < SpecialItem2.instance.shadowObj.Length - 1) {
								SpecialItem2.instance.shadowObj [t + 1].gameObject.SetActive (false);
							}
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
						}
						itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
						itemSelected.SetActive (true);
						itemSelected = null;
					}
					// This catches an itemSelected that is still set when isItemSelected was
					// already false.
					if (itemSelected != null) {
						itemSelected.SetActive (true);
						itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
						itemSelected = null;
						isItemSelected = false;
					}
					canMatchWithCustomers = false;
				}
			} 
			moved = false;
			matched = false;

			// Unlike OnMouseUpCustom, ComputeSize here runs on every release while the count is
			// zero or below.
			if(Global.AlpineBlackForestCakeCount <= 0){
				if (!refillSpecialItem.activeSelf) {
					refillSpecialItem.SetActive (true);
				}
				InGameState.instance.ComputeSize();
				SpecialItem2.instance.shadowObj [0].SetActive(false);
			}

			// The drop sounds play only while wrongDelivery is true. The tail sets it back to
			// true, so anything clearing it earlier in this release silences them.
			if (product1 != null && wrongDelivery) {
				if (playPlatePutDownSound) {
					SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
				}
			}

			if (product2 != null && wrongDelivery) {
				// Only IDs 547, 548 and 549 have a sound; 548 plays two. Any other ID is silent.
				switch (product2.GetComponent<ProductDetails> ().ID) {
					case 547:
						{
							SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
							break;
						}
					case 549:
						{
							SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
							break;
						}
					case 548:
						{
							SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
							SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
							break;
						}
				}
			}

			if (product3 != null && wrongDelivery) {
				if (shouldPlaySFX) {
					// Only ingredient IDs 85, 88 and 89 play the pick sound, and only when
					// shouldPlaySFX is set.
					switch (product3.GetComponent<IngredientDetails> ().ID) {
						case 89:
						case 88:
						case 85:
							{
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
								break;
							}
					}
				}
			}

			// The tail restores default flags for the next release.
			shouldPlaySFX = false;
			wrongDelivery = true;
			playPlatePutDownSound = false;
		}
	}

	// Enables the object if it is selected
	//------only in the case of incomplete product
	public void EnableItem()
	{
		// Only restores the source item and does not move the dragged object. The cake shadow
		// index uses the same clamped formula as the tap path, but no next shadow is hidden.
		// isItemSelected is cleared even when nothing was held.
		if (itemSelected != null) {
			if (itemSelected.transform.name.Equals ("Item")) {
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (itemSelected.name.Equals ("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find ("Shadow") != null) {
				itemSelected.transform.parent.Find ("Shadow").gameObject.SetActive (true);
			}
			if (itemSelected.name.Contains ("SpecialItem2")) {
				int t = Global.totalCakeSlices - Global.AlpineBlackForestCakeCount;
				if (t < 0) {
					t = 0;
				}
				SpecialItem2.instance.shadowObj [t].gameObject.SetActive (true);
				SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
			}
			itemSelected.SetActive (true);
			itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
			itemSelected = null;
		}
		isItemSelected = false;
	}


	//----changing the items sprite according to the upgrade, also changed the matching values that were inintialised from the product upgrades sheet
	public void ChangeItemSpriteAccordingToUpgradeLevel() 
	{
		// Every child of a slab's Item node must carry IngredientDetails. Its ID picks a slot in
		// the city's ingredientUpgrade array, and that slot's level picks the sprite. Ketchup uses
		// slot 3, so level 2 gives ketchupDeliverySprite[2]. IDs not listed keep their sprite.
		for (int i = 0; i < slab.Length; i++) {
			Transform ingredientParent = slab [i].Find ("Item");
			int index = 0;
			IngredientUpgrade ingredientUpgrade;
			for (int j = 0; j < ingredientParent.childCount; j++) {
				switch (ingredientParent.GetChild(j).GetComponent<IngredientDetails>().ID) {
				    case IngredientList.Ketchup:{
							index = 3;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = ketchupDeliverySprite [ingredientUpgrade.upgradeLevel];
					    }
						break;
					case IngredientList.MustardSauce:{
							index = 4;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = mustardSauceDeliverySprite [ingredientUpgrade.upgradeLevel];
					    }
						break;
					case IngredientList.Curry:{
							index = 8;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = currySauceDeliverySprite [ingredientUpgrade.upgradeLevel];
					    }
						break;
					case IngredientList.SausageRaw:{
							index = 0;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = susageDeliverySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
					case IngredientList.RostiRaw:{
							index = 6;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = rostiDeliverySprite [ingredientUpgrade.upgradeLevel];
					    }
						break;
					case IngredientList.PretzelBunBottom:{
							index = 1;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = pretzelBunBottomDeliverySprite[ingredientUpgrade.upgradeLevel];
							// The bun bottom's first child shows the matching top sprite at the
							// bottom's slot 1 level. The tray top further down uses slot 2.
							ingredientParent.GetChild (j).GetChild(0).GetComponent<SpriteRenderer> ().sprite = pretzelBunTopDeliverySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
					case IngredientList.Sauerkraut:{
							index = 5;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							ingredientParent.GetChild (j).GetComponent<SpriteRenderer>().sprite = sauerkrautDeliverySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
				}
			}

		}
		for (int i = 0; i < appetizerPlates.Length; i++) {
			Transform appetizerIngredientParent = appetizerPlates [i].transform.Find ("PotatoItem");
			int index = 0;
			IngredientUpgrade ingredientUpgrade;
			// Each appetizer plate's own sprite is cleared and hidden. Its first child gets the
			// potato skins sprite but stays hidden, so the plates are invisible after this runs.
			appetizerPlates [i].GetComponent<SpriteRenderer> ().enabled = false;
			appetizerPlates [i].GetComponent<SpriteRenderer> ().sprite = null;
			appetizerPlates [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = potatoSkinsPlateSprite;
			appetizerPlates [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
			// Each child of PotatoItem gets its tray sprite from the same slot scheme. Sausage,
			// rosti, bun bottom and sauerkraut are not handled here.
			for (int j = 0; j < appetizerIngredientParent.childCount; j++) {
				switch (appetizerIngredientParent.GetChild(j).GetComponent<IngredientDetails>().ID) {
					case IngredientList.Ketchup:{
							index = 3;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							appetizerIngredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = ketchupOnTraySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
					case IngredientList.MustardSauce:{
							index = 4;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							appetizerIngredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = mustardSauceOnTraySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
					case IngredientList.Curry:{
							index = 8;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							appetizerIngredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = currySauceOnTraySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
					case IngredientList.PretzelBunTop:{
							index = 2;
							ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [index];
							appetizerIngredientParent.GetChild (j).GetComponent<SpriteRenderer> ().sprite = pretzelBunTopDeliverySprite [ingredientUpgrade.upgradeLevel];
						}
						break;
				}
			}
		}

		// Starts at slot 0 and is reassigned before each use.
		ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0];

		if (Global.AlpineShorleUnlock != 0) {
			productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0];
			// Only the chunk at the current upgrade level gets its price and XP. The price is
			// price[level], so level 1 sets schorleChunk[1] from price[1].
			schorleChunk [productUpgrade.upgradeLevel].GetComponent<ProductDetails> ().price = productUpgrade.price [productUpgrade.upgradeLevel];
			schorleChunk [productUpgrade.upgradeLevel].GetComponent<ProductDetails> ().XP = Products.SchorleXP;
		}

		if (Global.AlpineFondueUnlock != 0) {
			productUpgrade = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1];
			chocolateFondueChunk [productUpgrade.upgradeLevel].GetComponent<ProductDetails> ().price = productUpgrade.price [productUpgrade.upgradeLevel];
			chocolateFondueChunk [productUpgrade.upgradeLevel].GetComponent<ProductDetails> ().XP = Products.CocolateFondueXP;
			// Every fondue chunk's first child takes the delivery sprite with its own index,
			// whatever the upgrade level.
			for (int i = 0; i < chocolateFondueChunk.Length; i++) {
				chocolateFondueChunk [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = chocolateFondueDeliverySprite [i];
			}
		}
	}
}
