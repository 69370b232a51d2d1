/*
 * Handles the end of a drag in the taco kitchen and the start of a drag from a slab plate.
 * SelectItemFromSlab hides the slab item, clones it into selectedObject and sets isItemSelected
 * and canMatchWithCustomers. OnMouseUpCustom1 then raycasts from where the clone was dropped and
 * routes it to a plate, a customer, the dust bin or a reset. It finally restores scales, plays
 * category sounds and clears the per-drag flags. PutSelectedToTarget decides whether a dragged
 * object may be placed on a plate or must be sent back by setting shouldMove.
 */
using UnityEngine;
using System;

public partial class TacoKitchenManager : MonoBehaviour {

	/// <summary>
	/// Runs on mouse release. It first restores the visibility of whatever slab item was hidden
	/// when the drag began, then processes the drop only if a dragged clone (selectedObject)
	/// exists.
	/// </summary>
	public void OnMouseUpCustom1() {
		doScale = false;
		if (itemSelected != null) {
			// Slab items named "Item" hid their parent plate's sprite when picked up, so both are
			// shown again here.
			if (itemSelected.transform.name.Equals("Item")) {
				itemSelected.SetActive (true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (itemSelected.transform.name.Equals ("Empanada_Plate") || itemSelected.transform.name.Contains("NachoItem")) {
				if (itemSelected.transform.parent != null) {
					itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
					itemSelected.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
				}
			}

			if (itemSelected.name.Equals ("MexicanRice")) {
				if (itemSelected.transform.parent != null) {
					itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
					itemSelected.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;
				}
			}
		}
		// Everything below needs a dragged clone; a release with nothing dragged only clears
		// ProductManager.added at the end.
		if (selectedObject != null) {
			//Reset the scale of slab
			for (int i = 0; i < slab.Length; i++) {
				slab [i].localScale = new Vector3 (platesOriginalScale, platesOriginalScale, slab [i].localScale.z);
			}

			if (scaledObj != null) {
				if (scaledObj.objTransform != null) {
					scaledObj.objTransform.transform.localScale = new Vector3 (scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
					scaledObj = null;
				}
			}

			// The checks run in order, so an object carrying both ProductManager and
			// ProductDetails counts as a product, not a beverage, for the sounds at the end.
			GameObject productSelected = null;
			GameObject beverageSelected = null;
			GameObject ingredientSelected = null;
			if (selectedObject != null) {
				if (selectedObject.GetComponent<ProductManager> ()) {
					productSelected = selectedObject;
				} else if (selectedObject.GetComponent<IngredientDetails> ()) {
					ingredientSelected = selectedObject;
				} else if (selectedObject.GetComponent<ProductDetails> ()) {
					beverageSelected = selectedObject;
				}
			}

			// This early return also skips resetting moved, matched and the sound flags, so they
			// carry over to the next release.
			if (resultScreen.activeSelf || !GameManager.canGoInside) {
				return;
			}

			// Drops are only resolved when something was actually dragged (moved); a plain click
			// takes the else branch and cancels the selection.
			if (inputType == InputType.SelectAndPut) {
				if (moved) {
					// The ray starts at z = -5 in front of the scene and travels 5 units along +z,
					// so it only hits colliders between z = -5 and z = 0 under the clone's x,y. A
					// miss leaves the selection untouched.
					Vector3 rayOrigin = new Vector3 (selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
					if (Physics.Raycast (rayOrigin, Vector3.forward, out hit1, 5f)) {
						if (hit1.collider.gameObject.name.Equals ("BG Overlay")) {
							return;
						}

						// A name containing "Item" is tested before "Plate", so a plate item
						// delegates to its PlateDetails parent while a bare plate is used
						// directly.
						if ((hit1.collider.gameObject.name.Contains ("Item") || hit1.collider.gameObject.name.Contains ("Plate"))) {
							if (selectedObject != null) {
								// When the clone came from a slab (isItemSelected), dropping it on
								// a plate is not a placement: the original is shown again, the
								// clone is destroyed and doScale is re-armed.
								if (!isItemSelected) {
									if (hit1.collider.gameObject.name.Contains ("Item")) {
										if ((hit1.collider.transform.parent != null)) {
											if (hit1.collider.transform.parent.GetComponent<PlateDetails> ()) {
												PutSelectedToTarget1 (hit1.collider.transform.parent);
											}
										}
									} else {
										PutSelectedToTarget1 (hit1.collider.transform);
									}
								} else {
									if (isItemSelected) {
										itemSelected.SetActive (true);
										itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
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
							Transform customer = hit1.collider.transform;
							MoveCustomer customerScript = customer.GetComponent<MoveCustomer> ();
							// Matching is attempted only for a customer that has finished arriving
							// and is not leaving, and only once per drag, because
							// canMatchWithCustomers is cleared right after.
							if (!customerScript.isComing && !customerScript.isGoing && canMatchWithCustomers) {
								CheckProduct (customer, itemSelected.transform);
							}
							canMatchWithCustomers = false;
							// matched is set by the customer check; on a miss the slab item
							// reappears and the clone is reset, and on a hit every customer's
							// scale is restored instead.
							if (!matched) {
								if (isItemSelected) {
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
								}
								isItemSelected = false;
								if (selectedObject != null) {
									Debug.Log ("Reset Selected Called From here 1");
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
						} else if (hit1.collider.gameObject.name.Contains ("DustBin")) {
							// Any other hit resets the selection through the final else.
							HandleDustBin ();
						} else {
							isItemSelected = false;
							if (selectedObject != null) {
								Debug.Log ("Reset Selected Called From here 2");
								resetSelected1 ();
							}
						}
					}
				} else {
					// A click without movement resets and destroys the clone and restores the
					// hidden slab item.
					if (selectedObject != null) {
						Debug.Log ("Reset Selected Called From here 3");
						resetSelected1 ();
						Destroy (selectedObject);
						selectedObject = null;
					}
					if (isItemSelected) {
						isItemSelected = false;
						canMatchWithCustomers = false;
						if (itemSelected != null) {
							if (itemSelected.name.Contains ("SpecialItem2")) {
								int itemCount = Global.totalCakeSlices - Global.RamenMochiCount;
								if (itemCount < 0) {
									itemCount = 0;
								}
								SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
							}
							itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
							itemSelected.SetActive (true);
							itemSelected = null;
						}
					}
					if (itemSelected != null) {
						itemSelected.SetActive (true);
						itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
						itemSelected = null;
						isItemSelected = false;
					}
					canMatchWithCustomers = false;
				}
			}

			// moved and matched are per-drag flags and must be false before the next press.
			moved = false;
			matched = false;

			// When the TacoFlan count drops to zero or below, the refill control is shown so the
			// stock can be replenished.
			if (Global.TacoFlanCount <= 0) {
				if (refillSpecialItem.activeSelf == false) {
					refillSpecialItem.SetActive (true);
				}
			}
				
			//Plate Sound
			if (productSelected != null && wrongDelivery && playPlatePutDownSound) {
				// selectedObject is still set if the product stayed on a plate, which plays the
				// plate sound; if it was consumed, the return sound plays instead.
				if (selectedObject != null) {
					SoundManager.instance.PlaySFX (SoundState.SFX_ON_PLATE);
				} else {
					SoundManager.instance.PlaySFX (SoundState.SFX_SOUP_RETURN);
				}
			}

			//Sound For Main Beverage Dispenser
			if (beverageSelected != null && wrongDelivery) {
				// Beverage IDs 704 to 728 inclusive play the appetizer select sound; any other ID
				// is silent.
				switch (beverageSelected.GetComponent<ProductDetails> ().ID) {
				case 704:
				case 705:
				case 706:
				case 707:
				case 708:
				case 709:
				case 710:
				case 711:
				case 712:
				case 713:
				case 714:
				case 715:
				case 716:
				case 717:
				case 718:
				case 719:
				case 720:
				case 721:
				case 722:
				case 723:
				case 724:
				case 725:
				case 726:
				case 727:
				case 728:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
				}
			}

			//Sound For Refilling Station
			if (ingredientSelected != null && wrongDelivery && shouldPlaySFX) {
				// Both ingredient groups currently play the same sound; IDs outside the two
				// groups, such as 129, play nothing.
				switch (ingredientSelected.GetComponent<IngredientDetails> ().ID) {
				case 124:
				case 126:
				case 131:
				case 132:
				case 133:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
				case 125:
				case 127:
				case 128:
				case 130:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
				}
			}

			// Sound flags are reset for the next drag, and wrongDelivery defaults back to true, so
			// code that handles a correct delivery has to clear it again.
			shouldPlaySFX = false;
			wrongDelivery = true;
			playPlatePutDownSound = false;
		}
		// ProductManager.added is cleared on every release, whether or not anything was dragged.
		ProductManager.added = false;
	}

	/// <summary>
	/// t is a plate transform whose first child is expected to carry the ProductManager holding the
	/// order. Setting shouldMove means the drop is refused instead of placed.
	/// </summary>
	public void PutSelectedToTarget(Transform t){
		Debug.Log ("Put Selected To Target Called with " + t.name);
		//Refill Station
		if (selectedObject.GetComponent<IngredientDetails> ()) {
			int id = selectedObject.GetComponent<IngredientDetails> ().ID;

			// Ingredients are applied to the plate's product by ID; if the plate has no
			// ProductManager, the ingredient is refused.
			if (t.GetChild (0).GetComponent<ProductManager> ()) {
				t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForTacoStreet (id);
			} else {
				Debug.Log ("Should Move true 4");
				shouldMove = true;
			}
		}
			
		Debug.Log ("time to Reset And Destroy Taco 1");
		// A matched plate accepts cooked tacos only when their shell fits the order, and it always
		// refuses burnt tacos.
		if (t.GetChild (0).GetComponent<ProductManager> ()) {
			if (t.GetChild (0).GetComponent<ProductManager> ().matched) {
				string hardShellTacoCooked = "HardTacoCooked";
				string bowlTacoCooked = "BowlTacoCooked";
				if (selectedObject.name.Equals (hardShellTacoCooked) || selectedObject.name.Equals (bowlTacoCooked)) {
					int currentPlateID = t.GetComponent<PlateDetails> ().ID;
					Transform currentItem = t.Find ("Item");

					Debug.Log ("ghghfghfghfhjjgjgjghhjg");
					// Because && binds tighter than ||, this reads (needs 132 and not hard shell)
					// or (needs 133 and not bowl). For example, an order containing 132 with a
					// BowlTacoCooked dropped on it sets shouldMove.
					if (currentItem.GetComponent<ProductManager> ().ingredientIDs.Contains (132) && !selectedObject.name.Equals (hardShellTacoCooked) || currentItem.GetComponent<ProductManager> ().ingredientIDs.Contains (133) && !selectedObject.name.Equals (bowlTacoCooked)) {
						shouldMove = true;
					} else {
							// With the auto-cooker, the TacoCooking component sits on the slab
							// item's parent; otherwise it sits one level higher. That appliance is
							// reset before the cooked taco clone is destroyed.
							if (Global.IsAutoCookerEnabledForTacoStreet) {
								itemSelected.transform.parent.GetComponent<TacoCooking> ().ResetAppliance ();
							} else {
								itemSelected.transform.parent.parent.GetComponent<TacoCooking> ().ResetAppliance ();
							}
						DestroySelected ();
					}
				} else if (selectedObject.name.Equals ("HARD SHELL TACO_Burnt") || selectedObject.name.Equals ("BOWL TACO_Burnt")) {
					Debug.Log ("Should Move true 5");
					shouldMove = true;
				} else {
					Debug.Log ("Should Move true 5--------------------------------");
					// Any other object on a matched plate is accepted. If it came from a beverage
					// dispenser under a BeverageManager, that dispenser is reset by the item's ID
					// and the item is shown again.
					checkWithPlate = true;
					if (itemSelected != null) {
						if (itemSelected.transform.parent != null) {
							if (itemSelected.transform.parent.parent != null) {
								if (itemSelected.transform.parent.parent.GetComponent<BeverageManager> ()) {
									itemSelected.transform.parent.parent.GetComponent<BeverageManager> ().ResetAfterRightDelivery (itemSelected.GetComponent<BeverageDispenser> ().ID);
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
									itemSelected = null;
								}
							}
						}
					}
					resetSelected ();
				}
				// The matched flag is consumed here, so each match allows a single placement.
				t.GetChild (0).GetComponent<ProductManager> ().matched = false;
			} else if (selectedObject.name.Equals ("HARD SHELL TACO_Burnt") || selectedObject.name.Equals ("BOWL TACO_Burnt")) {
				Debug.Log ("Should Move true 6");
				shouldMove = true;
			} else {
				// On an unmatched plate, cooked tacos and cloned plate items are refused, while
				// everything else is accepted with checkWithPlate set.
				string hardShellTacoCooked = "HardTacoCooked";
				string bowlTacoCooked = "BowlTacoCooked";
				Debug.Log ("Should Move true 6-0-0-0-0-0");

				if (selectedObject.name.Equals (hardShellTacoCooked) || selectedObject.name.Equals (bowlTacoCooked) || selectedObject.name.Equals ("Item(Clone)")) {
					shouldMove = true;
				} else {
					checkWithPlate = true;
					resetSelected ();
				}
			}
		} else {
			// A target without a ProductManager child refuses the drop.
			Debug.Log ("Should Move true 7");
			shouldMove = true;
		}
	}

	private void SelectItemFromSlab(Transform itemSelected){
		// The parameter shadows the itemSelected field, which is set further down with
		// this.itemSelected.
		int plateID = itemSelected.parent.GetComponent<PlateDetails> ().ID;
		bool toSelect = false;
		// Plates 0 to 5 need the item both active and visibly rendered; plates 6 to 8 need it only
		// active; any other plate ID never allows selection.
		if ((plateID >= 0) && (plateID <= 5)) {
			if (itemSelected.gameObject.activeSelf && itemSelected.GetComponent<SpriteRenderer> ().enabled) {
				toSelect = true;
			}
		} else if ((plateID >= 6) && (plateID <= 8)) {
			if (itemSelected.gameObject.activeSelf) {
				toSelect = true;
			}
		}

		// A new drag can start only when no clone exists, so a second press during a drag is
		// ignored.
		if (selectedObject == null && toSelect) {
			if (itemSelected.GetComponent<SpriteRenderer> ().sprite != null) {
				itemSelected.parent.GetComponent<SpriteRenderer> ().enabled = false;
			}

			// The press position is stored with z = scaleOffset and moved is cleared, so release
			// handling can tell a drag from a click.
			mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
			moved = false;
			selectedObject = Instantiate (itemSelected.gameObject);
			scaleX = selectedObject.transform.localScale.x;
			scaleY = selectedObject.transform.localScale.y;
			selectedObject.transform.position = (itemSelected.position);
			// scaleX and scaleY end up as the original item's local scale; the release code uses
			// them to restore the clone's scale before destroying it.
			scaleX = itemSelected.localScale.x;
			scaleY = itemSelected.localScale.y;
			// The original is hidden while its clone is dragged and is shown again on release.
			this.itemSelected = itemSelected.gameObject;
			this.itemSelected.transform.position = itemSelected.position;
			this.itemSelected.SetActive (false);
			isItemSelected = true;
			canMatchWithCustomers = true;

			string plateName = itemSelected.parent.name; //Get The name of the plate on which the item is kept

			if (selectedObject.GetComponent<SpriteRenderer> ().sprite != null) {
				playPlatePutDownSound = true;
				// The clone is drawn at order 22, above the hidden original, and its visible
				// children are layered from 21 upward.
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 22;
				for (int i = 0; i < selectedObject.transform.childCount; i++) {
					//Set up the plate
					if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)")) {
						// order1 is not reset for each child, so a child with an unlisted name
						// inherits the order of the previous matching child. For example, a child
						// after "Cheese" is drawn at 27.
						int order1 = 21;
						for (int j = 0; j < selectedObject.transform.childCount; j++) {
							if (selectedObject.transform.GetChild (j).gameObject.activeSelf) {
								if (!(plateName.Contains ("ChipsPlate"))) {

									// On regular plates tacos sit at 24, rice at 25, beans,
									// guacamole and salsa at 26 and cheese on top at 27.
									switch (selectedObject.transform.GetChild (j).name) {
									case "BowlTaco":
										order1 = 24;
										break;
									case "HardShellTaco":
										order1 = 24;
										break;
									case "MexicanRice":
										order1 = 25;
										break;
									case "RefridBeans":
										order1 = 26;
										break;
									case "Guacamole":
										order1 = 26;
										break;
									case "Salsa":
										order1 = 26;
										break;
									case "Cheese":
										order1 = 27;
										break;
									}
								} else {
									// On chips plates the nacho base is at 23, with beans,
									// guacamole and salsa above it at 24.
									switch (selectedObject.transform.GetChild (j).name) {
									case "Nacho":
										Debug.Log ("FLLLLOOOOOWWWWWW 8");
										order1 = 23;
										break;
									case "RefriedBeans":
										order1 = 24;
										break;
									case "Guacamole":
										Debug.Log ("FLLLLOOOOOWWWWWW 9");
										order1 = 24;
										break;
									case "Salsa":
										order1 = 24;
										break;
									}
								}
								selectedObject.transform.GetChild (j).GetComponent<SpriteRenderer> ().sortingOrder = order1;
							}
						}
					}
				}
			}
		}
	}
}
