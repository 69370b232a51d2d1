/*
 * Drops the selected object onto a plate target and, when the drop fails, puts the object back or
 * destroys it; it also enlarges a customer's order child that matches a dragged item.
 * PutSelectedToTarget1 first passes the ingredient ID to the ProductManager on the target's first
 * child, then reads that ProductManager's matched flag. That flag decides whether to place a
 * cooked tofu, fish or steak, destroy the item, or hand it to resetSelected1. Paths that release
 * selectedObject first write the saved scaleX/scaleY back onto it, zero them and set doScale; the
 * destroy paths also reset every slab to platesOrignalScale. CheckProductDelivery reports the
 * enlarged child and its base scale in a ScaledDeliveryItems.
 */
using UnityEngine;

public partial class AsianKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Expects selectedObject to be set, since it is dereferenced at once. It also expects t to
	/// have a first child with ProductManager and an "Item" child with ProductManager. When a
	/// cooked tofu, fish or steak is matched, t must also carry PlateDetails.
	/// </summary>
	private void PutSelectedToTarget1(Transform t)
	{
		// Only objects carrying IngredientDetails report their ID to the plate; other objects go
		// straight to the matched check below.
		if (selectedObject.GetComponent<IngredientDetails>())
		{
			t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForAsianStreet(selectedObject.GetComponent<IngredientDetails>().ID);
		}
		// Restores the itemSelected object before clearing the selection flags. An object named
		// "Item" is also reactivated, and its parent's renderer is turned back on.
		if (itemSelected != null)
		{
			if (itemSelected.transform.name.Equals("Item"))
			{
				itemSelected.SetActive(true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			itemSelected.GetComponent<SpriteRenderer>().enabled = true;
			itemSelected = null;
			canMatchWithCustomers = false;
			moved = false;
			isItemSelected = false;
		}
		// The matched flag is read from the first child, while the ingredient checks below read
		// the child named "Item".
		if (t.GetChild(0).GetComponent<ProductManager>().matched)
		{
			string text = "Tofu";
			string text2 = "Fish";
			string text3 = "Steak";
			if (selectedObject.name.Equals(text2) || selectedObject.name.Equals(text) || selectedObject.name.Equals(text3))
			{
				int iD = t.GetComponent<PlateDetails>().ID;
				// The source decides the handling: a frying pan gets a pan reset, while any other
				// holder is reset through the auto-cooker or by hand.
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
				{
					if (selectedObject.name.Equals(text2))
					{
						Transform transform = t.Find("Item");
						// Fish is refused when the plate's Item already lists 35 or 37. Tofu
						// refuses 37 or 36, and steak refuses 35 or 36.
						if (!transform.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform.GetComponent<ProductManager>().ingredientIDs.Contains(37))
						{
							// Accepted from the pan: the pan resets itself, and the object is
							// parked at itemPos with an empty sprite before the reference is
							// dropped.
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
						else
						{
							// Refused from the pan: the pan's wrong-place reset runs, and the
							// object's position is left alone. Only its saved scale is put back.
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
					}
					else if (selectedObject.name.Equals(text))
					{
						Transform transform2 = t.Find("Item");
						if (!transform2.GetComponent<ProductManager>().ingredientIDs.Contains(37) && !transform2.GetComponent<ProductManager>().ingredientIDs.Contains(36))
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
						else
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
					}
					else if (selectedObject.name.Equals(text3))
					{
						Transform transform3 = t.Find("Item");
						if (!transform3.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform3.GetComponent<ProductManager>().ingredientIDs.Contains(36))
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
						else
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
					}
				}
				else
				{
					// Non-pan source: the accept or refuse checks match the pan branch, but the
					// release below is shared by all three names.
					if (selectedObject.name.Equals(text2))
					{
						Transform transform4 = t.Find("Item");
						if (!transform4.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform4.GetComponent<ProductManager>().ingredientIDs.Contains(37))
						{
							// Auto-cooker items are reset by index: 0 for tofu, 1 for fish and 2
							// for steak.
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
							{
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
							}
							else
							{
								// Manual holder reset: the holder's collider is re-enabled and the
								// ingredient is cleared to ID -1 and price 0. Renaming the object
								// to "Cooked Ingredients" takes it out of every later
								// Tofu/Fish/Steak name check, and it is then hidden and parked at
								// itemPos.
								selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
								selectedObject.GetComponent<IngredientDetails>().ID = -1;
								selectedObject.GetComponent<IngredientDetails>().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive(false);
								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							}
						}
						else
						{
							// Refused: only shouldMove is set here. The object is still released
							// by the shared steps after this if-chain.
							shouldMove = true;
						}
					}
					else if (selectedObject.name.Equals(text))
					{
						Transform transform5 = t.Find("Item");
						// Tofu from this source is refused when the Item lists 37 or 36, as in
						// the pan branch above.
						if (!transform5.GetComponent<ProductManager>().ingredientIDs.Contains(37) && !transform5.GetComponent<ProductManager>().ingredientIDs.Contains(36))
						{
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
								selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							}
						}
						else
						{
							shouldMove = true;
						}
					}
					else if (selectedObject.name.Equals(text3))
					{
						Transform transform6 = t.Find("Item");
						if (!transform6.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform6.GetComponent<ProductManager>().ingredientIDs.Contains(36))
						{
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
							{
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
							}
							else
							{
								selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
								selectedObject.GetComponent<IngredientDetails>().ID = -1;
								selectedObject.GetComponent<IngredientDetails>().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive(false);
								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							}
						}
						else
						{
							shouldMove = true;
						}
					}
					// Runs whether the item was accepted or refused. The saved scale must go back
					// onto the object before selectedObject is set to null, because afterwards
					// nothing here can reach it.
					selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
					scaleX = 0f;
					scaleY = 0f;
					doScale = true;
					selectedObject = null;
				}
			}
			else if (!(selectedObject.name.Equals("Tofu_Burnt") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak_Burnt")))
			{
				// Matched items that are neither cooked nor burnt are destroyed. A burnt item
				// fails this test, so it is left untouched and stays selected. Object.Destroy is
				// deferred to the end of the frame, so setting the scale first is harmless.
				selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
				Object.Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
			}
			// Cleared on every matched path, so the next drop starts unmatched.
			t.GetChild(0).GetComponent<ProductManager>().matched = false;
		}
		else if (selectedObject.name.Equals("Tofu_Burnt") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak_Burnt"))
		{
			// A burnt item that did not match goes back to itemPos. Unlike in resetSelected1, no
			// pan reset or sound runs here.
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			selectedObject.transform.position = itemPos;
			scaleX = 0f;
			scaleY = 0f;
			doScale = true;
			selectedObject = null;
		}
		else
		{
			// Any other unmatched item is returned or destroyed by resetSelected1.
			resetSelected1();
		}
	}
	
	/// <summary>
	/// For the six cooked and burnt names, both paths only set shouldMove. Nothing is released or
	/// rescaled, and selectedObject stays set.
	/// </summary>
	private void resetSelected()
	{
		if (selectedObject.name.Equals("Tofu") || selectedObject.name.Equals("Tofu_Burnt") || selectedObject.name.Equals("Fish") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak") || selectedObject.name.Equals("Steak_Burnt"))
		{
			if (selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<FryingPanDetails>())
			{
				shouldMove = true;
			}
			shouldMove = true;
		}
		else
		{
			// ProductManager.added is static and checkWithPlate is an instance field. Both must be
			// true to destroy the item, and both are cleared before destroying, so one add
			// destroys one item.
			if (ProductManager.added && checkWithPlate)
			{
				ProductManager.added = false;
				checkWithPlate = false;
				DestroySelected();
			}
			else
			{
				shouldMove = true;
			}
			// Each slab is given a uniform x/y scale of platesOrignalScale and keeps its own z.
			// This runs even after DestroySelected has already done the same.
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}
	
	/// <summary>
	/// Cooked and burnt items are returned to itemPos, while every other item is destroyed. The
	/// parent is read here without a null check, so a cooked item passed in must have a parent.
	/// </summary>
	private void resetSelected1()
	{
		if (selectedObject.name.Equals("Fish") || selectedObject.name.Equals("Steak") || selectedObject.name.Equals("Tofu") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak_Burnt") || selectedObject.name.Equals("Tofu_Burnt"))
		{
			if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
			{
				// Only a pan-held item gets the pan's wrong-place reset and the sound effect.
				// Other cooked items are simply moved back.
				selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
				SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
			}
			selectedObject.transform.position = itemPos;
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			scaleX = 0f;
			scaleY = 0f;
			selectedObject = null;
			doScale = true;
		}
		else
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Object.Destroy(selectedObject);
			scaleX = 0f;
			scaleY = 0f;
			selectedObject = null;
			doScale = true;
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}
	
	/// <summary>
	/// Public entry that does nothing when nothing is selected. Otherwise it restores the saved
	/// scale, destroys the object, clears the selection and resets every slab.
	/// </summary>
	public void DestroySelected()
	{
		if (selectedObject != null)
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Object.Destroy(selectedObject);
			scaleX = 0f;
			scaleY = 0f;
			doScale = true;
			selectedObject = null;
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}
	
	/// <summary>
	/// Only children past CustomerHandler.customerDefaultChildCount are checked, and each of them
	/// must carry ProductDetails. A ProductManager item is matched by productID, while a
	/// ProductDetails item is matched only for IDs 213, 214 and 215. If nothing matches,
	/// objTransform and isScaleCustomer keep the values the new object was built with.
	/// </summary>
	private ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
	{
		ScaledDeliveryItems scaledDeliveryItems = new ScaledDeliveryItems();
		if (customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// Walks the extra children from last to first. For example, with a default count of 3
			// and 5 children, num takes the values 4 and then 3.
			for (int num = customer.childCount - 1; num > CustomerHandler.customerDefaultChildCount - 1; num--)
			{
				int iD = customer.GetChild(num).GetComponent<ProductDetails>().ID;
				if (item.GetComponent<ProductManager>())
				{
					if (scaledDeliveryItems != null)
					{
						// For a ProductManager item, the base scale is recorded even when no child
						// matches. In the ProductDetails branch it is set only on a match.
						scaledDeliveryItems.originalScale = deliveryItemOrignalScale[0];
					}
					if (item.GetComponent<ProductManager>().productID == iD)
					{
						// Growth is multiplicative and capped at base times scaleOnDrag. With a
						// base of 1 and scaleOnDrag of 1.2, a child at 1 grows to 1.2. On the next
						// call 1.44 is clamped back to 1.2, so repeated calls stop growing.
						float x = Mathf.Clamp(customer.GetChild(num).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
						float y = Mathf.Clamp(customer.GetChild(num).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
						customer.GetChild(num).transform.localScale = new Vector3(x, y, customer.GetChild(num).transform.localScale.z);
						// Later matches overwrite this field. Because the loop runs downward, the
						// result points at the matching child with the lowest index.
						scaledDeliveryItems.objTransform = customer.GetChild(num).transform;
						scaledDeliveryItems.originalScale = deliveryItemOrignalScale[0];
						scaledDeliveryItems.isScaleCustomer = true;
					}
					continue;
				}
				if (item.GetComponent<ProductDetails>())
				{
					// IDs 213, 214 and 215 use base scales 1, 2 and 3 of deliveryItemOrignalScale.
					// The item's own ID must equal the child's ID.
					switch (iD)
					{
					case 213:
						if (item.GetComponent<ProductDetails>().ID == 213)
						{
							if (scaledDeliveryItems != null)
							{
								scaledDeliveryItems.originalScale = deliveryItemOrignalScale[1];
							}
							// Here the cap is additive. With a base of 0.5, a maximum extra of 0.2
							// and scaleOnDrag of 1.2, a child at 0.5 grows to 0.6, and on the next
							// call 0.72 is clamped to 0.7.
							float x2 = Mathf.Clamp(customer.GetChild(num).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
							float y2 = Mathf.Clamp(customer.GetChild(num).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
							customer.GetChild(num).transform.localScale = new Vector3(x2, y2, customer.GetChild(num).transform.localScale.z);
							scaledDeliveryItems.objTransform = customer.GetChild(num).transform;
							scaledDeliveryItems.originalScale = deliveryItemOrignalScale[1];
							scaledDeliveryItems.isScaleCustomer = true;
						}
						break;
					case 214:
						if (item.GetComponent<ProductDetails>().ID == 214)
						{
							if (scaledDeliveryItems != null)
							{
								scaledDeliveryItems.originalScale = deliveryItemOrignalScale[2];
							}
							float x3 = Mathf.Clamp(customer.GetChild(num).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
							float y3 = Mathf.Clamp(customer.GetChild(num).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
							customer.GetChild(num).transform.localScale = new Vector3(x3, y3, customer.GetChild(num).transform.localScale.z);
							scaledDeliveryItems.objTransform = customer.GetChild(num).transform;
							scaledDeliveryItems.originalScale = deliveryItemOrignalScale[2];
							scaledDeliveryItems.isScaleCustomer = true;
						}
						break;
					case 215:
						if (item.GetComponent<ProductDetails>().ID == 215)
						{
							if (scaledDeliveryItems != null)
							{
								scaledDeliveryItems.originalScale = deliveryItemOrignalScale[3];
							}
							float x4 = Mathf.Clamp(customer.GetChild(num).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
							float y4 = Mathf.Clamp(customer.GetChild(num).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
							customer.GetChild(num).transform.localScale = new Vector3(x4, y4, customer.GetChild(num).transform.localScale.z);
							scaledDeliveryItems.objTransform = customer.GetChild(num).transform;
							scaledDeliveryItems.originalScale = deliveryItemOrignalScale[3];
							scaledDeliveryItems.isScaleCustomer = true;
						}
						break;
					}
				}
			}
		}
		// The result is never null, so callers can read isScaleCustomer directly to learn whether
		// a child was enlarged.
		return scaledDeliveryItems;
	}
}
