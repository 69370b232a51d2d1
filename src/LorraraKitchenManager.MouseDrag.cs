/*
 * Drives the per-frame drag of a held kitchen item when input is in SelectAndPut mode. The item
 * follows the pointer, lifted by offsetY, and is drawn above other sprites. Forward raycasts from
 * the item's position then give hover feedback: the dustbin shows open or closed, a plate under
 * the item is enlarged, and a customer is enlarged when CheckProductDelivery reports a match. The
 * code shares several fields: scaledPlatformPlate, scaledObj and customerScaledObj record what was
 * enlarged so a later frame can restore it, while moved and shouldPlaySFX are set for use
 * elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public partial class LorraraKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Called each drag frame. It depends on selectedObject and mousePositionPressed having been
	/// set at press time, with mousePositionPressed in the same (x, y, scaleOffset) form used
	/// below.
	/// </summary>
	public void OnMouseDragCustom ()
	{
		// While the result screen is active or GameManager.canGoInside is false, no movement or
		// hover feedback happens.
		if (resultScreen.activeSelf || !GameManager.canGoInside) {
			return;
		}

		// Other input types, or no held object, leave the method with nothing done.
		if (inputType == InputType.SelectAndPut && selectedObject != null) {
			// Both branches move the object the same way; the isItemSelected branch also re-sorts
			// the sprite children of an "Item" object.
			if (!isItemSelected) {
				// mousePositionMoved1 is the raw pointer used for the movement test.
				// mousePositionMoved adds offsetY so the object sits above the pointer. Its z,
				// scaleOffset, is the camera distance that ScreenToWorldPoint uses.
				mousePositionMoved1 = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
				mousePositionMoved = new Vector3 (Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
				// Exact vector comparison, so a one-pixel change from mousePositionPressed already
				// counts as a move and raises the moved and shouldPlaySFX flags.
				if (mousePositionMoved1 != mousePositionPressed) {
					moved = true;
					shouldPlaySFX = true;
					Vector3 objPosition = Camera.main.ScreenToWorldPoint (mousePositionMoved);
					selectedObject.transform.position = new Vector3 (objPosition.x, objPosition.y, objPosition.z);
					if (selectedObject.GetComponent<SpriteRenderer> ()) {
						// Order 14 lifts the dragged sprite above sprites with lower sorting
						// orders while it is carried.
						selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
					}
				}
			} else {
				mousePositionMoved1 = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
				mousePositionMoved = new Vector3 (Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
				if (mousePositionMoved1 != mousePositionPressed) {
					moved = true;
					shouldPlaySFX = true;
					Vector3 objPosition = Camera.main.ScreenToWorldPoint (mousePositionMoved);
					selectedObject.transform.position = new Vector3 (objPosition.x, objPosition.y, objPosition.z);
					if (selectedObject.GetComponent<SpriteRenderer> ()) {
						selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						// For an object named "Item" or "Item(Clone)", each active child gets a
						// sorting order from its name, so its layers stack in a fixed order while
						// dragged.
						for (int i = 0; i < selectedObject.transform.childCount; i++) {
							if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)")) {
								// showIndex is set once before the child loop, so an active child
								// with an unlisted name keeps the previous active child's value.
								// Example: active children Q then X give 17 and 17; X alone gives
								// 16.
								int showIndex = 16;
								for (int j = 0; j < selectedObject.transform.childCount; j++) {
									if (selectedObject.transform.GetChild (j).gameObject.activeSelf) {
										switch (selectedObject.transform.GetChild (j).name) {
											case "Q":
												showIndex = 17;
												break;
											case "Cs":
												showIndex = 19;
												break;
											case "Cc":
												showIndex = 19;
												break;
											case "Sc":
												showIndex = 16;
												break;
											case "S":
												showIndex = 15;
												break;
											case "R":
												showIndex = 18;
												break;
										}
										// Every active child of an Item must carry a
										// SpriteRenderer for this assignment to succeed.
										selectedObject.transform.GetChild (j).GetComponent<SpriteRenderer> ().sortingOrder = showIndex;
									}
								}
							}
						}
					}
				}
			}
			ResetCustomerOrderScale ();

			// The ray runs along +z from the item and only the first collider hit counts. When
			// nothing is hit, the dustbin keeps whichever state it had.
			RaycastHit hit;
			if (Physics.Raycast (selectedObject.transform.position, Vector3.forward, out hit)) {
				if (hit.collider.name.Equals ("DustBin")) {
					dustbin.transform.Find ("open").gameObject.SetActive (true);
					dustbin.transform.Find ("close").gameObject.SetActive (false);
				} else {
					dustbin.transform.Find ("open").gameObject.SetActive (false);
					dustbin.transform.Find ("close").gameObject.SetActive (true);
				}
			}

			RaycastHit hitDrag;
			// A Quesadilla hovering over a collider whose name contains "Plate" but not
			// "PlateChunk" is treated as hovering a plate whose child 0 holds the food sprite.
			if (selectedObject.name.Equals ("Quesadilla") && Physics.Raycast (selectedObject.transform.position, Vector3.forward, out hitDrag)) {
				if (hitDrag.collider.gameObject.name.Contains ("Plate") && !hitDrag.collider.gameObject.name.Contains ("PlateChunk")) {
					// If child 0 has no sprite yet, it receives the sprite found by
					// GetComponentInParent, which checks the plate itself first. No scaling
					// happens on that frame.
					if (hitDrag.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == null) {
						hitDrag.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = hitDrag.collider.gameObject.transform.GetComponentInParent<SpriteRenderer> ().sprite;
					} else if (hitDrag.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite != null) {
						Sprite getSprite = hitDrag.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
						if (getSprite != null) {
							if (!getSprite.name.Contains ("Quesadilla") || !getSprite.name.Equals ("ChickenSteak") || !getSprite.name.Equals ("Chimichanga") || !getSprite.name.Equals ("SourCream") || !getSprite.name.Contains ("Salad") || !getSprite.name.Contains ("Rice")) {
								// Only the first half of slab is restored here. For example, with
								// six slabs, indices 0 to 2 return to platesOrignalScale.
								for (int i = 0; i < slab.Length / 2; i++) {
									slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
								}
								Transform tempTransform = hitDrag.collider.transform.GetChild (0);
								// The plate grows by 0.125 only while none of its Cc, Cs or Q
								// children is active. For example, with platesOrignalScale 1, the
								// plate goes to 1.125 on x and y and keeps its z. Child 0 must
								// contain children with all three names.
								if (!tempTransform.Find ("Cc").gameObject.activeSelf && !tempTransform.Find ("Cs").gameObject.activeSelf && !tempTransform.Find ("Q").gameObject.activeSelf) {
									hitDrag.collider.gameObject.transform.localScale = new Vector3 (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitDrag.collider.gameObject.transform.localScale.z);
								}
								// The plate is recorded even when it was not enlarged, so the
								// restore branch and later frames know which plate to reset.
								scaledPlatformPlate = hitDrag.collider.gameObject.transform;
							} else {
								// Puts the recorded plate back to platesOrignalScale and forgets
								// it.
								if (scaledPlatformPlate != null) {
									scaledPlatformPlate.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
									scaledPlatformPlate = null;
								}
							}
						}
					}
				} else {
					// Any hit that is not a plate restores every slab.
					for (int i = 0; i < slab.Length; i++) {
						slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
					}
				}
			}

			RaycastHit hitDragChimichanga;
			// Chimichanga follows the same plate flow as Quesadilla. The difference is that it
			// restores slab from index 3 to the end rather than the first half.
			if (selectedObject.name.Equals ("Chimichanga") && Physics.Raycast (selectedObject.transform.position, Vector3.forward, out hitDragChimichanga)) {
				if (hitDragChimichanga.collider.gameObject.name.Contains ("Plate") && !hitDragChimichanga.collider.gameObject.name.Contains ("PlateChunk")) {
					if (hitDragChimichanga.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == null) {
						hitDragChimichanga.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = hitDragChimichanga.collider.gameObject.transform.GetComponentInParent<SpriteRenderer> ().sprite;
					} else if (hitDragChimichanga.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite != null) {
						Sprite getSprite = hitDragChimichanga.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
						if (getSprite != null) {
							int platePieceIndex = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel;
							int potIndex = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
							if (!getSprite.name.Contains ("Quesadilla") || !getSprite.name.Equals ("Chickensteak") || !getSprite.name.Equals ("Chimichanga") || !getSprite.name.Equals ("SourCream") || !getSprite.name.Contains ("Salad") || !getSprite.name.Contains ("Rice")) {
								for (int i = 3; i < slab.Length; i++) {
									slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
								}
								Transform tempTransform = hitDragChimichanga.collider.transform.GetChild (0);
								if (!tempTransform.Find ("Cc").gameObject.activeSelf && !tempTransform.Find ("Cs").gameObject.activeSelf && !tempTransform.Find ("Q").gameObject.activeSelf) {
									hitDragChimichanga.collider.gameObject.transform.localScale = new Vector3 (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitDragChimichanga.collider.gameObject.transform.localScale.z);
								}
								scaledPlatformPlate = hitDragChimichanga.collider.gameObject.transform;
							} else {
								if (scaledPlatformPlate != null) {
									scaledPlatformPlate.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
									scaledPlatformPlate = null;
								}
							}
						}
					}
				} else {
					for (int i = 0; i < slab.Length; i++) {
						slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
					}
				}
			}

			RaycastHit hitDraghickenSteak;
			// ChickenSteak uses the same plate flow and slab range as Chimichanga.
			if (selectedObject.name.Equals ("ChickenSteak") && Physics.Raycast (selectedObject.transform.position, Vector3.forward, out hitDraghickenSteak)) {
				if (hitDraghickenSteak.collider.gameObject.name.Contains ("Plate") && !hitDraghickenSteak.collider.gameObject.name.Contains ("PlateChunk")) {
					if (hitDraghickenSteak.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == null) {
						hitDraghickenSteak.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = hitDraghickenSteak.collider.gameObject.transform.GetComponentInParent<SpriteRenderer> ().sprite;
					} else if (hitDraghickenSteak.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite != null) {
						Sprite getSprite = hitDraghickenSteak.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
						if (getSprite != null) {
							int platePieceIndex = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel;
							int potIndex = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
							if (!getSprite.name.Contains ("Quesadilla") || !getSprite.name.Equals ("Chickensteak") || !getSprite.name.Equals ("Chimichanga") || !getSprite.name.Equals ("SourCream") || !getSprite.name.Contains ("Salad") || !getSprite.name.Contains ("Rice")) {
								for (int i = 3; i < slab.Length; i++) {
									slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
								}
								Transform tempTransform = hitDraghickenSteak.collider.transform.GetChild (0);
								if (!tempTransform.Find ("Cc").gameObject.activeSelf && !tempTransform.Find ("Cs").gameObject.activeSelf && !tempTransform.Find ("Q").gameObject.activeSelf) {
									hitDraghickenSteak.collider.gameObject.transform.localScale = new Vector3 (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitDraghickenSteak.collider.gameObject.transform.localScale.z);
								}
								scaledPlatformPlate = hitDraghickenSteak.collider.gameObject.transform;
							} else {
								if (scaledPlatformPlate != null) {
									scaledPlatformPlate.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
									scaledPlatformPlate = null;
								}
							}
						}
					}
				} else {
					for (int i = 0; i < slab.Length; i++) {
						slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
					}
				}
			}

			// Dip items are matched by substring, so clone names such as "Rice(Clone)" also
			// qualify.
			if (selectedObject.name.Contains ("SourCream") || selectedObject.name.Contains ("Salad") || selectedObject.name.Contains ("Rice")) {
				RaycastHit hitDragDips;
				if (Physics.Raycast (selectedObject.transform.position, Vector3.forward, out hitDragDips)) {
					if (hitDragDips.collider.gameObject.name.Contains ("Plate") && !hitDragDips.collider.gameObject.name.Contains ("PlateChunk")) {
						if (hitDragDips.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite == null) {
							hitDragDips.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = hitDragDips.collider.gameObject.transform.GetComponentInParent<SpriteRenderer> ().sprite;
						} else if (hitDragDips.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite != null) {
							Sprite getSprite = hitDragDips.collider.gameObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
							if (getSprite != null) {
								int platePieceIndex = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel;
								int potIndex = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
								if (!getSprite.name.Contains ("Quesadilla") || !getSprite.name.Equals ("Chickensteak") || !getSprite.name.Equals ("Chimichanga") || !getSprite.name.Equals ("SourCream") || !getSprite.name.Contains ("Salad") || !getSprite.name.Contains ("Rice")) {
									for (int i = 3; i < slab.Length; i++) {
										slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
									}
									Transform tempTransform = hitDragDips.collider.transform.GetChild (0);
									// Since && binds tighter than ||, each item is paired with its
									// own slot child: R for Rice, S for Salad, Sc for SourCream.
									// The plate grows only when that slot is inactive. For
									// example, dragging Rice over a plate whose R child is active
									// leaves the plate at its size.
									if (selectedObject.name.Contains ("Rice") && !tempTransform.Find ("R").gameObject.activeSelf || selectedObject.name.Contains ("Salad") && !tempTransform.Find ("S").gameObject.activeSelf || selectedObject.name.Contains ("SourCream") && !tempTransform.Find ("Sc").gameObject.activeSelf) {
										hitDragDips.collider.gameObject.transform.localScale = new Vector3 (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitDragDips.collider.gameObject.transform.localScale.z);
									}
									// Recorded whether or not it was enlarged, matching the other
									// plate flows.
									scaledPlatformPlate = hitDragDips.collider.gameObject.transform;
								} else {
									if (scaledPlatformPlate != null) {
										scaledPlatformPlate.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
					} else {
						// A hit on something other than a plate restores all slabs, as in the food
						// flows.
						for (int i = 0; i < slab.Length; i++) {
							slab [i].localScale = new Vector3 (platesOrignalScale, platesOrignalScale, 1f);
						}
					}
				}
			}

			RaycastHit hitDragCustomer;
			// The customer check runs for every held item, regardless of its name.
			if (Physics.Raycast (selectedObject.transform.position, Vector3.forward, out hitDragCustomer)) {
				// A collider whose name contains "Customer" first has all customers reset to their
				// stored original scale. After that, at most one is enlarged, so the highlight
				// never stacks between customers.
				if (hitDragCustomer.collider.gameObject.name.Contains ("Customer")) {
					ResetCustomerOrderScale ();
					for (int i = 0; i < scaleCustomers.Length; i++) {
						scaleCustomers [i].customerobj.localScale = new Vector3 (scaleCustomers [i].originalScaleX, scaleCustomers [i].originalScaleY, 1f);
					}
					// CheckProductDelivery is given the hit customer and the dragged item. Its
					// result is kept in scaledObj, so the else branch can later restore
					// scaledObj.objTransform.
					scaledObj = CheckProductDelivery (hitDragCustomer.collider.gameObject.transform, selectedObject.transform);
					if (scaledObj != null && scaledObj.isScaleCustomer) {
						// Names Customer1 to Customer9 map to scaleCustomers[0] to [8]; each grows
						// by 0.035 on x and y with z fixed at 1. The entry for a hit name must
						// exist in scaleCustomers. A name that matches none, such as "Customer10",
						// leaves every customer at its original scale.
						if (hitDragCustomer.collider.gameObject.name.Equals ("Customer1")) {
							scaleCustomers [0].customerobj.localScale = new Vector3 (scaleCustomers [0].originalScaleX + 0.035f, scaleCustomers [0].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [0].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer2")) {
							scaleCustomers [1].customerobj.localScale = new Vector3 (scaleCustomers [1].originalScaleX + 0.035f, scaleCustomers [1].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [1].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer3")) {
							scaleCustomers [2].customerobj.localScale = new Vector3 (scaleCustomers [2].originalScaleX + 0.035f, scaleCustomers [2].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [2].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer4")) {
							scaleCustomers [3].customerobj.localScale = new Vector3 (scaleCustomers [3].originalScaleX + 0.035f, scaleCustomers [3].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [3].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer5")) {
							scaleCustomers [4].customerobj.localScale = new Vector3 (scaleCustomers [4].originalScaleX + 0.035f, scaleCustomers [4].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [4].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer6")) {
							scaleCustomers [5].customerobj.localScale = new Vector3 (scaleCustomers [5].originalScaleX + 0.035f, scaleCustomers [5].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [5].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer7")) {
							scaleCustomers [6].customerobj.localScale = new Vector3 (scaleCustomers [6].originalScaleX + 0.035f, scaleCustomers [6].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [6].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer8")) {
							scaleCustomers [7].customerobj.localScale = new Vector3 (scaleCustomers [7].originalScaleX + 0.035f, scaleCustomers [7].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [7].customerobj;
						} else if (hitDragCustomer.collider.gameObject.name.Equals ("Customer9")) {
							scaleCustomers [8].customerobj.localScale = new Vector3 (scaleCustomers [8].originalScaleX + 0.035f, scaleCustomers [8].originalScaleY + 0.035f, 1f);
							customerScaledObj = scaleCustomers [8].customerobj;
						}
					}

				} else {
					// When the ray hits a non-customer collider after a match, the matched object
					// goes back to its uniform originalScale and every customer is reset. If the
					// ray hits nothing at all, this reset does not run.
					if ((scaledObj != null) && (scaledObj.objTransform != null)) {
						scaledObj.objTransform.transform.localScale = new Vector3 (scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
						ResetCustomerOrderScale ();
						if (customerScaledObj != null) {
							for (int i = 0; i < scaleCustomers.Length; i++) {
								scaleCustomers [i].customerobj.localScale = new Vector3 (scaleCustomers [i].originalScaleX, scaleCustomers [i].originalScaleY, 1f);
								// customerScaledObj is cleared inside the loop, but the loop still
								// covers all customers because it bounds on scaleCustomers.Length.
								customerScaledObj = null;
							}
						}
						// Clearing scaledObj means later frames over non-customer colliders skip
						// this restore until a new customer match happens.
						scaledObj = null;
					}
				}
			}
		}
	}
}
