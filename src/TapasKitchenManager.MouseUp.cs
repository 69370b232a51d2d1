/*
 * Ends a drag or tap in the tapas kitchen. OnMouseUpCustom and OnMouseUpCustom1 each cast a ray
 * under the released object and act on the name of the collider it hits: a plate, an appetizer, a
 * customer, a storage slot, the dust bin, or anything else. Both handlers share fields of the
 * partial class: selectedObject, the object being dragged; itemSelected and isItemSelected, its
 * source item; moved and matched; canMatchWithCustomers; scaleX, scaleY and doScale. Both clear
 * moved and matched once the release has been handled. The first handler sends rejected objects
 * back through shouldMove and the TraverseBack coroutine. The second destroys or resets them and
 * ends with a put-down sound chosen by object type.
 */
using UnityEngine;


public partial class TapasKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Handles a release in SelectAndPut mode. If the pointer moved, the drop target is tested;
	/// otherwise the release counts as a tap. The cleanup after the mode check runs for every input
	/// type. Any branch can set shouldMove to ask for a return trip, and that trip starts at the
	/// end as the TraverseBack coroutine; when none is asked for, EnablePlateParticle runs instead.
	/// </summary>
	public void OnMouseUpCustom()
	{
		// The dust bin is shown closed on every release, whether or not it was hit.
		dustbin.transform.Find("open").gameObject.SetActive(false);
		dustbin.transform.Find("close").gameObject.SetActive(true);
		Global.isTapped = false;
		if (inputType == InputType.SelectAndPut)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (moved)
			{
				// The ray starts at z = -5 under the dragged object's x,y and runs 5 units along
				// +Z, so it finds what the object was dropped onto rather than what the pointer is
				// over. For an object at (2, 1, 0) it covers (2, 1, -5) to (2, 1, 0). hit1 is a
				// field, so its result outlives this call.
				if (Physics.Raycast(new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f), Vector3.forward, out hit1, 5f))
				{
					// Any drop that does not land on the refill popup closes an open popup as not
					// purchased.
					if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
					{
						InGameState.instance.DisableRefillPopupNotPurchased();
					}
					// When isRefillButtonPressed is set and the drop lands on the cake refill
					// button, the popup opens at its stored position. It shows the gem cost for
					// the city's product upgrade at index 4, and the refill item is hidden while
					// the popup is up.
					if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("TresLechesCakeRefillButton"))
					{
						InGameState.instance.refillPopup.SetActive(true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButton.SetActive(true);
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostTresLechesCake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].ToString();
						refillSpecialItem.SetActive(false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}
					// Names containing "Plate" count as plates, except "PlateChunk" pieces. A
					// loose object is placed on the plate; a served item (isItemSelected) is sent
					// back instead.
					if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
					{
						if (selectedObject != null)
						{
							if (!isItemSelected)
							{
								PutSelectedToTarget(hit1.collider.transform);
								// isMainDishMadeInKitchen latches: once CheckForMainDishMade
								// returns true, this line never checks again.
								if (!Global.isMainDishMadeInKitchen)
								{
									Global.isMainDishMadeInKitchen = CheckForMainDishMade();
								}
							}
							else if (selectedObject != null)
							{
								shouldMove = true;
							}
						}
					}
					else if (hit1.collider.gameObject.name.Equals("Appetizer"))
					{
						if (selectedObject != null)
						{
							if (!isItemSelected)
							{
								if (hit1.collider.gameObject.name.Equals("Appetizer"))
								{
									// Only ingredient ID 106 may go onto an appetizer, and only
									// when the appetizer's parent has PlateDetails with ID 6 or
									// above. canPutIngredients is enabled first, and the
									// ingredient goes onto the parent plate rather than the
									// appetizer. Every other case sends the object back.
									if (selectedObject.GetComponent<IngredientDetails>().ID == 106 && hit1.collider.transform.parent != null && (bool)hit1.collider.transform.parent.GetComponent<PlateDetails>() && hit1.collider.transform.parent.GetComponent<PlateDetails>().ID >= 6)
									{
										hit1.collider.transform.GetComponent<ProductManager>().canPutIngredients = true;
										PutSelectedToTarget(hit1.collider.transform.parent);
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
					}
					else if (hit1.collider.gameObject.name.Contains("Customer"))
					{
						Transform transform = hit1.collider.transform;
						MoveCustomer component = transform.GetComponent<MoveCustomer>();
						// A match is tried only while the customer is neither arriving nor leaving
						// and canMatchWithCustomers is set. The fried items and their _Burnt forms
						// are excluded from serving here. CheckProduct compares itemSelected with
						// the customer.
						if (!component.isComing && !component.isGoing && canMatchWithCustomers && !selectedObject.name.Equals("PatatasBravas") && !selectedObject.name.Equals("PatatasBravas_Burnt") && !selectedObject.name.Equals("PadronPepper") && !selectedObject.name.Equals("PadronPepper_Burnt") && !selectedObject.name.Equals("Calamari") && !selectedObject.name.Equals("Calamari_Burnt") && !selectedObject.name.Equals("Chorizo") && !selectedObject.name.Equals("Chorizo_Burnt"))
						{
							CheckProduct(transform, itemSelected.transform);
						}
						// canMatchWithCustomers is used up by a single attempt. Without a match,
						// the dragged object is reset. With a match, the source item is re-enabled
						// and the customer's order scale is restored.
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
						Transform transform2 = hit1.collider.transform;
						// These are the four fried items a storage slot accepts. The names must
						// match exactly, so burnt forms are turned away.
						string text = "Calamari";
						string text2 = "PadronPepper";
						string text3 = "PatatasBravas";
						string text4 = "Chorizo";
						if (selectedObject != null && !selectedObject.name.Contains("Item"))
						{
							if (selectedObject.name.Equals(text2) || selectedObject.name.Equals(text) || selectedObject.name.Equals(text3) || selectedObject.name.Equals(text4))
							{
								// The storage collider is turned off so a filled slot cannot take
								// a second item. It is turned back on when its item is dragged
								// into another storage (see the Storage-parent branch below).
								hit1.collider.enabled = false;
								// The storage's first child receives the item. Each name sets its
								// own ID and upgrade index: Calamari 99 and 0, PadronPepper 104
								// and 5, PatatasBravas 100 and 1, Chorizo 103 and 4. XP comes from
								// Ingredients.IngredientXP for that ID.
								GameObject gameObject = transform2.GetChild(0).gameObject;
								gameObject.SetActive(true);
								if (selectedObject.name.Equals(text))
								{
									gameObject.name = text;
									gameObject.GetComponent<IngredientDetails>().ID = 99;
									// The price comes from the upgrade's price table at its
									// current level; for example, upgradeLevel 2 picks price[2].
									IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
									gameObject.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
									gameObject.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[99];
									SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
								}
								else if (selectedObject.name.Equals(text2))
								{
									gameObject.name = text2;
									gameObject.GetComponent<IngredientDetails>().ID = 104;
									IngredientUpgrade ingredientUpgrade2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
									gameObject.GetComponent<IngredientDetails>().price = ingredientUpgrade2.price[ingredientUpgrade2.upgradeLevel];
									gameObject.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[104];
									SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
								}
								else if (selectedObject.name.Equals(text3))
								{
									gameObject.name = text3;
									gameObject.GetComponent<IngredientDetails>().ID = 100;
									IngredientUpgrade ingredientUpgrade3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
									gameObject.GetComponent<IngredientDetails>().price = ingredientUpgrade3.price[ingredientUpgrade3.upgradeLevel];
									gameObject.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[100];
									SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
								}
								else if (selectedObject.name.Equals(text4))
								{
									gameObject.name = text4;
									gameObject.GetComponent<IngredientDetails>().ID = 103;
									IngredientUpgrade ingredientUpgrade4 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
									gameObject.GetComponent<IngredientDetails>().price = ingredientUpgrade4.price[ingredientUpgrade4.upgradeLevel];
									gameObject.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[103];
									SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
								}
								// The slot takes over the dragged object's sprite, so its cooked
								// look carries across.
								gameObject.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
								// An object dragged from a frying pan lets the pan reset itself.
								// An object dragged from another storage reopens that storage's
								// collider and clears the source slot to ID -1, price 0 and the
								// name "Cooked Ingredients".
								if ((bool)selectedObject.transform.parent.GetComponent<FryingPanDetails>())
								{
									selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
								}
								else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
								{
									selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
									selectedObject.GetComponent<IngredientDetails>().ID = -1;
									selectedObject.GetComponent<IngredientDetails>().price = 0;
									selectedObject.name = "Cooked Ingredients";
									SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
								}
								// The dragged object is parked at itemPos, loses its sprite, gets
								// back its saved scale and is hidden. Then scaleX and scaleY are
								// zeroed and doScale is set, the same reset used after each
								// placement in this file.
								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer>().sprite = null;
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								selectedObject.SetActive(false);
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							else if (selectedObject.name.Equals("PatatasBravas_Burnt") || selectedObject.name.Equals("Chorizo_Burnt") || selectedObject.name.Equals("PadronPepper_Burnt") || selectedObject.name.Equals("Calamari_Burnt"))
							{
								// Burnt fried items are not stored and go back to where they came
								// from.
								shouldMove = true;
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
						// HandleDustBin decides what the bin does with the dragged object.
						HandleDustBin();
					}
					else if (selectedObject != null)
					{
						// A drop onto any other collider resets the dragged object.
						checkWithPlate = false;
						resetSelected();
					}
				}
			}
			else
			{
				// A tap without movement re-enables the source item. It then runs the same popup
				// and refill-button checks, but with a ray from the pointer instead of from the
				// object.
				EnableItem();
				Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hitInfo;
				if (Physics.Raycast(ray2, out hitInfo))
				{
					if (!hitInfo.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
					{
						InGameState.instance.DisableRefillPopupNotPurchased();
					}
					if (isRefillButtonPressed && hitInfo.collider.gameObject.name.Equals("TresLechesCakeRefillButton"))
					{
						InGameState.instance.refillPopup.SetActive(true);
						InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
						InGameState.instance.refillButton.SetActive(true);
						InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostTresLechesCake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].ToString();
						refillSpecialItem.SetActive(false);
						SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
					}
				}
				// After a tap, any dragged object is reset whatever the ray hit.
				if (selectedObject != null)
				{
					checkWithPlate = false;
					resetSelected();
				}
			}
		}
		// This cleanup runs for every input type.
		moved = false;
		matched = false;
		// When no cake slices are left, the refill item is shown and the first cake shadow is
		// hidden.
		if (Global.TapasTresLechesCakeCount <= 0)
		{
			if (!refillSpecialItem.activeSelf)
			{
				refillSpecialItem.SetActive(true);
			}
			SpecialItem2.instance.shadowObj[0].SetActive(false);
		}
		// All plate slabs go back to platesOrignalScale, undoing any scaling applied while
		// dragging.
		for (int i = 0; i < slab.Length; i++)
		{
			slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
		}
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);
		// shouldMove is cleared before TraverseBack starts, so a later release does not start it
		// again.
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
	/// A second release handler. It first restores the visuals of the source item. It returns early
	/// when the result screen is active, when GameManager.canGoInside is false, or when the drop
	/// lands on "BG Overlay". Rejected dragged objects are mostly destroyed instead of sent back.
	/// Nothing after the source restore runs when selectedObject is null.
	/// </summary>
	public void OnMouseUpCustom1()
	{
		// doScale is cleared at the start, and each branch that finishes a drop sets it back to
		// true.
		doScale = false;
		if (itemSelected != null)
		{
			// Source visuals are restored by name. "Item" shows itself and its parent's sprite.
			// "Main Beverage" shows its parent's Shadow and plays the glass sound. "Appetizer"
			// shows itself, its parent's sprite and its first child's sprite.
			if (itemSelected.transform.name.Equals("Item"))
			{
				itemSelected.SetActive(true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			if (itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null)
			{
				itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
				SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
			}
			if (itemSelected.transform.name.Equals("Appetizer"))
			{
				itemSelected.SetActive(true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		if (selectedObject != null)
		{
			// A fried item lifted from a StorageDetails parent plays the storage sound on release.
			if (selectedObject.transform.name.Contains("PadronPepper") || selectedObject.transform.name.Contains("Calamari") || selectedObject.transform.name.Contains("PatatasBravas") || selectedObject.transform.name.Contains("Chorizo"))
			{
				if (selectedObject.transform.parent != null && (bool)selectedObject.transform.parent.GetComponent<StorageDetails>())
				{
					SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
				}
			}
			for (int num = 0; num < slab.Length; num++)
			{
				slab[num].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[num].transform.localScale.z);
			}
			// The object recorded in scaledObj goes back to its original scale and the record is
			// cleared.
			if (scaledObj != null && scaledObj.objTransform != null)
			{
				scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
				scaledObj = null;
			}
			// The dragged object is classified by component, checking ProductManager first, then
			// IngredientDetails, then ProductDetails. An object with several of these lands only
			// in the first class that matches. The result picks the sound after the drop.
			GameObject gameObject = null;
			GameObject gameObject2 = null;
			GameObject gameObject3 = null;
			if (selectedObject != null)
			{
				if ((bool)selectedObject.GetComponent<ProductManager>())
				{
					gameObject = selectedObject;
				}
				else if ((bool)selectedObject.GetComponent<IngredientDetails>())
				{
					gameObject3 = selectedObject;
				}
				else if ((bool)selectedObject.GetComponent<ProductDetails>())
				{
					gameObject2 = selectedObject;
				}
			}
			// This early return also skips the final resets of moved, matched and the sound flags.
			if (resultScreen.activeSelf || !GameManager.canGoInside)
			{
				return;
			}
			if (inputType == InputType.SelectAndPut)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (moved)
				{
					// This is the same ray as in the first handler, cast along +Z from z = -5
					// under the dragged object.
					if (Physics.Raycast(new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f), Vector3.forward, out hit1, 5f))
					{
						if (hit1.collider.gameObject.name.Equals("BG Overlay"))
						{
							return;
						}
						if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
						{
							if (selectedObject != null)
							{
								// Here a served item dropped on a plate is not placed: the source
								// is shown again and the dragged object is destroyed.
								if (!isItemSelected)
								{
									PutSelectedToTarget1(hit1.collider.transform);
								}
								else
								{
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
										UnityEngine.Object.Destroy(selectedObject);
										scaleX = 0f;
										scaleY = 0f;
										doScale = true;
										selectedObject = null;
									}
								}
							}
						}
						else if (!hit1.collider.gameObject.name.Contains("Calamari"))
						{
							if (hit1.collider.gameObject.name.Contains("Customer"))
							{
								Transform transform = hit1.collider.transform;
								MoveCustomer component = transform.GetComponent<MoveCustomer>();
								// Unlike the first handler, fried items are not excluded from
								// matching.
								if (!component.isComing && !component.isGoing && canMatchWithCustomers)
								{
									CheckProduct(transform, itemSelected.transform);
								}
								canMatchWithCustomers = false;
								if (!matched)
								{
									if (isItemSelected)
									{
										itemSelected.SetActive(true);
										itemSelected.GetComponent<SpriteRenderer>().enabled = true;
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
									// On a match, each entry in scaleCustomers gets its original X
									// and Y scale back with z = 1, and customerScaledObj is
									// cleared.
									for (int i = 0; i < scaleCustomers.Length; i++)
									{
										scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
										customerScaledObj = null;
									}
								}
								matched = false;
							}
							else if (hit1.collider.gameObject.name.Contains("Storage"))
							{
								Transform transform2 = hit1.collider.transform;
								string text = "Calamari";
								string text2 = "PadronPepper";
								string text3 = "PatatasBravas";
								string text4 = "Chorizo";
								if (selectedObject != null && !selectedObject.name.Contains("Item"))
								{
									if (selectedObject.name.Equals(text2) || selectedObject.name.Equals(text) || selectedObject.name.Equals(text3) || selectedObject.name.Equals(text4))
									{
										hit1.collider.enabled = false;
										GameObject gameObject4 = transform2.GetChild(0).gameObject;
										gameObject4.SetActive(true);
										if (selectedObject.name.Equals(text))
										{
											gameObject4.name = text;
											gameObject4.GetComponent<IngredientDetails>().ID = 99;
											IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
											gameObject4.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
											gameObject4.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[99];
										}
										else if (selectedObject.name.Equals(text2))
										{
											gameObject4.name = text2;
											gameObject4.GetComponent<IngredientDetails>().ID = 104;
											IngredientUpgrade ingredientUpgrade2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
											gameObject4.GetComponent<IngredientDetails>().price = ingredientUpgrade2.price[ingredientUpgrade2.upgradeLevel];
											gameObject4.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[104];
										}
										else if (selectedObject.name.Equals(text3))
										{
											gameObject4.name = text3;
											gameObject4.GetComponent<IngredientDetails>().ID = 100;
											IngredientUpgrade ingredientUpgrade3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
											gameObject4.GetComponent<IngredientDetails>().price = ingredientUpgrade3.price[ingredientUpgrade3.upgradeLevel];
											gameObject4.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[100];
										}
										else if (selectedObject.name.Equals(text4))
										{
											gameObject4.name = text4;
											gameObject4.GetComponent<IngredientDetails>().ID = 103;
											IngredientUpgrade ingredientUpgrade4 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
											gameObject4.GetComponent<IngredientDetails>().price = ingredientUpgrade4.price[ingredientUpgrade4.upgradeLevel];
											gameObject4.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[103];
										}
										gameObject4.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
										if ((bool)selectedObject.transform.parent.GetComponent<FryingPanDetails>())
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
										// The move back to itemPos is skipped when the dragged
										// object's grandparent has an AutoCookerManager.
										if (!selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
										{
											selectedObject.transform.position = itemPos;
										}
										selectedObject.GetComponent<SpriteRenderer>().sprite = null;
										selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
										selectedObject.SetActive(false);
										scaleX = 0f;
										scaleY = 0f;
										doScale = true;
										selectedObject = null;
									}
									else if (!selectedObject.name.Contains("Calamari"))
									{
										// Burnt names are built from upgrade levels. Ingredient 1
										// at level 2 gives "Ingredient1_Burn2"; ingredient 5 at
										// level 1 with appliance 5 at level 3 gives
										// "Ingredient5_Burn1_3". Such objects are parked at
										// itemPos rather than destroyed.
										if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
										{
											selectedObject.transform.position = itemPos;
											selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
											scaleX = 0f;
											scaleY = 0f;
											doScale = true;
											selectedObject = null;
										}
										else
										{
											// Any other object is destroyed after its source item
											// has been restored and deselected.
											if (isItemSelected)
											{
												isItemSelected = false;
												canMatchWithCustomers = false;
												itemSelected.SetActive(true);
												itemSelected.GetComponent<SpriteRenderer>().enabled = true;
												itemSelected = null;
											}
											selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
											UnityEngine.Object.Destroy(selectedObject);
											scaleX = 0f;
											scaleY = 0f;
											selectedObject = null;
											doScale = true;
										}
									}
									else
									{
										// Names that contain "Calamari" without being exactly
										// "Calamari", such as "Calamari_Burnt", go through
										// resetSelected1.
										resetSelected1();
									}
								}
								else
								{
									// Objects whose names contain "Item" are destroyed once their
									// source item has been restored.
									if (isItemSelected)
									{
										isItemSelected = false;
										canMatchWithCustomers = false;
										itemSelected.SetActive(true);
										itemSelected.GetComponent<SpriteRenderer>().enabled = true;
										itemSelected = null;
									}
									if (selectedObject != null)
									{
										selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
										UnityEngine.Object.Destroy(selectedObject);
										scaleX = 0f;
										scaleY = 0f;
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
								// A drop onto any other collider deselects the item and resets the
								// dragged object.
								isItemSelected = false;
								if (selectedObject != null)
								{
									resetSelected1();
								}
							}
						}
					}
				}
				else
				{
					if (selectedObject != null)
					{
						// A tap without movement runs resetSelected1 and then destroys the dragged
						// object.
						resetSelected1();
						UnityEngine.Object.Destroy(selectedObject);
						selectedObject = null;
					}
					if (isItemSelected)
					{
						isItemSelected = false;
						canMatchWithCustomers = false;
						if (itemSelected.name.Contains("SpecialItem2"))
						{
							// The shadow index is slices taken: totalCakeSlices minus
							// TapasTresLechesCakeCount, clamped at 0. With 8 slices and 5 left,
							// index 3: shadow 3 is shown and shadow 4 hidden. The hide is skipped
							// at the last shadow.
							int num2 = Global.totalCakeSlices - Global.TapasTresLechesCakeCount;
							if (num2 < 0)
							{
								num2 = 0;
							}
							SpecialItem2.instance.shadowObj[num2].gameObject.SetActive(true);
							if (num2 < SpecialItem2.instance.shadowObj.Length - 1)
							{
								SpecialItem2.instance.shadowObj[num2 + 1].gameObject.SetActive(false);
							}
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
						}
						itemSelected.GetComponent<SpriteRenderer>().enabled = true;
						itemSelected.SetActive(true);
						itemSelected = null;
					}
					// This second guard restores an itemSelected that was left set while
					// isItemSelected was false.
					if (itemSelected != null)
					{
						itemSelected.SetActive(true);
						itemSelected.GetComponent<SpriteRenderer>().enabled = true;
						itemSelected = null;
						isItemSelected = false;
					}
					canMatchWithCustomers = false;
				}
			}
			moved = false;
			matched = false;
			if (Global.TapasTresLechesCakeCount <= 0)
			{
				if (!refillSpecialItem.activeSelf)
				{
					refillSpecialItem.SetActive(true);
				}
				SpecialItem2.instance.shadowObj[0].SetActive(false);
			}
			// Sounds play only while wrongDelivery is true. For products, 641 and 642 get the
			// plate sound, 647 the appetizer sound, and 643 to 646 the beverage delivery sound
			// followed by the glass return.
			if (gameObject != null && wrongDelivery && playPlatePutDownSound)
			{
				SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
			}
			if (gameObject2 != null && wrongDelivery)
			{
				switch (gameObject2.GetComponent<ProductDetails>().ID)
				{
				case 641:
				case 642:
					SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
					break;
				case 647:
					SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
					break;
				case 643:
				case 644:
				case 645:
				case 646:
					SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
					SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
					break;
				}
			}
			// Ingredient sounds also need shouldPlaySFX, and only IDs 101, 102, 105 and 106 play
			// the pick sound.
			if (gameObject3 != null && wrongDelivery && shouldPlaySFX)
			{
				switch (gameObject3.GetComponent<IngredientDetails>().ID)
				{
				case 101:
				case 102:
				case 105:
				case 106:
					SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
					break;
				}
			}
			// These flags are reset after every release that gets this far: shouldPlaySFX and
			// playPlatePutDownSound go off and wrongDelivery goes back to true. Each must be set
			// again before the next release to change which sound plays.
			shouldPlaySFX = false;
			wrongDelivery = true;
			playPlatePutDownSound = false;
		}
	}
}
