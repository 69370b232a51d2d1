/*
 * Handles the release of a dragged object. PutSelectedToTarget1 settles an ingredient or cooked
 * dish onto a plate target. resetSelected, resetSelected1 and DestroySelected send a rejected
 * object back to itemPos or destroy it. Most paths that end a drag write the saved scaleX and
 * scaleY back onto selectedObject, zero them, set doScale and clear selectedObject, and several
 * also restore every slab to platesOrignalScale. CheckProductDelivery enlarges, within a clamp,
 * the active order children of a customer that match a dragged item, and reports what it enlarged
 * in a ScaledDeliveryItems. PutSelectedToTarget1, resetSelected and resetSelected1 read
 * selectedObject without a null check, so it must be set before they are called, while
 * DestroySelected does nothing when it is null.
 */
using UnityEngine;

public partial class TapasKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Drops the held selectedObject on plate target t. The ProductManager on t's first child
	/// decides the outcome through its matched flag, and the Item child's ingredientIDs decide
	/// whether a pan-cooked dish counts as placed correctly.
	/// </summary>
	void PutSelectedToTarget1(Transform t)
	{
		// Only objects carrying IngredientDetails pass their ID to the plate. This happens before
		// matched is read below.
		if(selectedObject.GetComponent<IngredientDetails>())
		{
			t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForTapasStreet(selectedObject.GetComponent<IngredientDetails>().ID);
		}

		// Restores the sprite of whatever itemSelected refers to and clears the selection flags.
		// An object named Item is also reactivated and its parent's sprite shown again.
		if(itemSelected != null)
		{
			if(itemSelected.transform.name.Equals("Item"))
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
                // matched picks the branch. It is cleared at the end of that branch, so the next
                // drop starts unmatched.
                if(t.GetChild(0).GetComponent<ProductManager>().matched)
                {
                    // Only these four cooked dish names take the plate check. Their burnt forms
                    // and any other object fall to the else branch.
                    if(selectedObject.name.Equals("PatatasBravas") || selectedObject.name.Equals("PadronPepper") || selectedObject.name.Equals("Calamari") || selectedObject.name.Equals("Chorizo"))
                    {
                        int cookwareID = t.GetComponent<PlateDetails>().ID;
                        // A dish still parented to a frying pan is reset through the pan's
                        // FryingPanDetails. A dish with any other parent is reset on its own
                        // object further down.
                        if(selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                        {
                            if(selectedObject.name.Equals("PatatasBravas"))
                            {
                                // Each dish looks up its own ID in the plate's Item child: 104
                                // here, 103 for Calamari, 100 for PadronPepper, 99 for Chorizo.
                                // When the ID is absent, the right-place reset runs; when it is
                                // present, the wrong-place reset runs.
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(104))
                                {
                                    // Clearing the shared static added flag keeps resetSelected
                                    // from taking its destroy path until something sets the flag
                                    // again.
                                    if(ProductManager.added == true)
                                    {
                                        ProductManager.added = false;
                                    }
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                    // The dish returns to itemPos with its sprite removed before
                                    // the pan's state is left as reset.
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    // The saved drag scale is written back and then consumed.
                                    // scaleX and scaleY go to zero and doScale is set.
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                else
                                {
                                    // Wrong place: the pan gets its other reset. Unlike the
                                    // right-place path, the dish keeps its current position and
                                    // sprite here.
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                            }
                            else if(selectedObject.name.Equals("Calamari"))
                            {
                                // Same steps as the PatatasBravas branch, keyed on ID 103.
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(103))
                                {
                                    if(ProductManager.added == true)
                                    {
                                        ProductManager.added = false;
                                    }
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                else
                                {
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                            }
                            else if(selectedObject.name.Equals("PadronPepper"))
                            {
                                // Same steps as the PatatasBravas branch, keyed on ID 100.
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(100))
                                {
                                    if(ProductManager.added == true)
                                    {
                                        ProductManager.added = false;
                                    }
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                else
                                {
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                            }
                            else if(selectedObject.name.Equals("Chorizo"))
                            {
                                // Same steps as the PatatasBravas branch, keyed on ID 99.
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(99))
                                {
                                    if(ProductManager.added == true)
                                    {
                                        ProductManager.added = false;
                                    }
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                else
                                {
                                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX =0;
                                    scaleY =0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                            }
                        }
                        else
                        {
                            // Dishes not on a pan are hidden and blanked rather than destroyed
                            // when their ID is absent from the plate.
                            if(selectedObject.name.Equals("PatatasBravas"))
                            {
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(104))
                                {
                                    // The parent's BoxCollider is enabled again. The dish then
                                    // gets ID -1, price 0 and the name Cooked Ingredients, so none
                                    // of this class's name checks match it afterwards.
                                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                                    selectedObject.name = "Cooked Ingredients";
                                    selectedObject.SetActive(false);
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                }
                                else
                                {
                                    // When the plate already has the ID, only shouldMove is set.
                                    // The scale restore below still runs and still clears
                                    // selectedObject.
                                    shouldMove = true;
                                }
                            }
                            else if(selectedObject.name.Equals("Calamari"))
                            {
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(103))
                                {
                                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                                    selectedObject.name = "Cooked Ingredients";
                                    selectedObject.SetActive(false);
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                }
                                else
                                {
                                    shouldMove = true;
                                }
                            }
                            else if(selectedObject.name.Equals("PadronPepper"))
                            {
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(100))
                                {
                                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                                    selectedObject.name = "Cooked Ingredients";
                                    selectedObject.SetActive(false);
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                }
                                else
                                {
                                    shouldMove = true;
                                }
                            }
                            else if(selectedObject.name.Equals("Chorizo"))
                            {
                                var platePP = t.Find("Item");
                                if(!platePP.GetComponent<ProductManager>().ingredientIDs.Contains(99))
                                {
                                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                                    selectedObject.name = "Cooked Ingredients";
                                    selectedObject.SetActive(false);
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                }
                                else
                                {
                                    shouldMove = true;
                                }
                            }
                            // Runs for every off-pan dish, whichever way its ID check went.
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);  
                            scaleX =0;
                            scaleY =0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                    else
                    {
                        // A matched object that is not a burnt dish is rescaled and destroyed. A
                        // burnt dish that reaches this point stays selected and untouched, apart
                        // from matched being cleared below.
                        if(!selectedObject.name.Equals("Calamari_Burnt") && !selectedObject.name.Equals("PadronPepper_Burnt") && !selectedObject.name.Equals("PatatasBravas_Burnt") && !selectedObject.name.Equals("Chorizo_Burnt"))
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX =0;
                            scaleY =0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                    t.GetChild(0).GetComponent<ProductManager>().matched = false;
                }
                else
                {
                    // When the plate did not match, burnt dishes go straight back to itemPos
                    // without any pan reset. Everything else goes through resetSelected1.
                    if(selectedObject.name.Equals("Calamari_Burnt")|| selectedObject.name.Equals("PadronPepper_Burnt")|| selectedObject.name.Equals("PatatasBravas_Burnt")|| selectedObject.name.Equals("Chorizo_Burnt"))
                    {
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        selectedObject.transform.position = itemPos;
                        scaleX =0;
                        scaleY =0;
                        doScale = true;
                        selectedObject = null;
                    }
                    else
                    {
                        resetSelected1();	
                    }
                }
	}

	/// <summary>
	/// Handles a drop that lands nowhere useful. For cooked or burnt dishes, shouldMove always ends
	/// up true, whether or not the parent is a pan. Other objects are destroyed through
	/// DestroySelected only when ProductManager.added and checkWithPlate are both set, and both
	/// flags are cleared first; otherwise shouldMove is set. Unlike the other reset paths, this
	/// method leaves selectedObject and the saved scale alone unless DestroySelected runs.
	/// </summary>
	void resetSelected()
	{
		if(selectedObject.name.Equals("Calamari") || selectedObject.name.Equals("Calamari_Burnt") || selectedObject.name.Equals("PadronPepper") || selectedObject.name.Equals("PadronPepper_Burnt") || selectedObject.name.Equals("PatatasBravas")  || selectedObject.name.Equals("PatatasBravas_Burnt") || selectedObject.name.Equals("Chorizo") || selectedObject.name.Equals("Chorizo_Burnt"))
		{
			if(selectedObject.transform.parent!=null && selectedObject.transform.parent.GetComponent<FryingPanDetails>())
			{
				shouldMove = true;
			}
			shouldMove = true;
		}
		else
		{
			if(ProductManager.added && checkWithPlate)
			{
				ProductManager.added = false;
				checkWithPlate = false;
				DestroySelected();
			}
			else
			{
				shouldMove = true;
			}
			// Every slab is restored for non-dish objects, even after DestroySelected has already
			// done so.
			for(int i = 0; i< slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}

	/// <summary>
	/// Rejects the held object after a failed plate drop. For the four cooked names and their burnt
	/// forms, a pan parent gets its wrong-place reset and a sound plays; the dish then returns to
	/// itemPos with its saved scale. Any other object is rescaled, destroyed, and every slab is
	/// restored.
	/// </summary>
	void resetSelected1()
	{
		if(selectedObject.name.Equals("PatatasBravas") || selectedObject.name.Equals("Chorizo") || selectedObject.name.Equals("Calamari") || selectedObject.name.Equals("PadronPepper") || selectedObject.name.Equals("PatatasBravas_Burnt") || selectedObject.name.Equals("Chorizo_Burnt") || selectedObject.name.Equals("PadronPepper_Burnt") || selectedObject.name.Equals("Calamari_Burnt"))
		{
			// transform.parent is read without a null check here, so a dish reaching this method
			// must have a parent.
			if(selectedObject.transform.parent.GetComponent<FryingPanDetails>())
			{
				selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
				SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
			}
			// The dish is moved back even when its parent is not a pan, but in that case no sound
			// plays.
			selectedObject.transform.position = itemPos;
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			scaleX =0;
			scaleY =0;
			selectedObject = null;
			doScale = true;
		}
		else
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy(selectedObject);
			scaleX =0;
			scaleY =0;
			selectedObject = null;
			doScale = true;
			for(int i = 0; i< slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}
	/// <summary>
	/// Public way to discard the held object. It does nothing when nothing is held. Otherwise it
	/// destroys the object, consumes the saved scale, sets doScale and puts every slab back to
	/// platesOrignalScale.
	/// </summary>
	public void DestroySelected()
	{
		if(selectedObject != null)
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy(selectedObject);
			scaleX =0;
			scaleY =0;
			doScale = true;
			selectedObject = null;
			for(int i = 0; i< slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}

	/// <summary>
	/// Compares a dragged item with the order children of a customer and enlarges the matching ones
	/// as a hover cue. The returned ScaledDeliveryItems carries the enlarged child's transform, its
	/// base scale and isScaleCustomer, which lets the caller shrink it back later.
	/// </summary>
	ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
	{
		ScaledDeliveryItems scaleObj = new ScaledDeliveryItems();

		// When the customer has no more children than CustomerHandler.customerDefaultChildCount,
		// there is nothing to check. A fresh ScaledDeliveryItems comes back with none of its
		// fields set here.
		if(customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// j runs from the last child down to index customerDefaultChildCount. For example,
			// with a default of 3 and 5 children, j is 4 and then 3. The loop never breaks, so
			// every matching child is enlarged, and the result points at the last match handled,
			// which is the lowest index.
			for(int j = customer.childCount - 1; j > CustomerHandler.customerDefaultChildCount - 1; j--)
			{
				
				// Inactive order children are skipped. Each active one must carry ProductDetails,
				// because its ID is read without a check.
				if(customer.GetChild(j).gameObject.activeSelf)
				{
					int ID = customer.GetChild(j).GetComponent<ProductDetails>().ID;
					if(item.GetComponent<ProductManager>())
					{
						// originalScale is set to base index 0 for every active child once the
						// item has a ProductManager, even when nothing matches. So a set
						// originalScale does not mean a child was enlarged; only isScaleCustomer
						// shows that.
						if(scaleObj != null)
							scaleObj.originalScale = deliveryItemOrignalScale[0];
						// Plated products with IDs below 641 need an exact productID match, and
						// the cap is the base times scaleOnDrag. With base 0.5 and scaleOnDrag
						// 1.2, a child at 0.5 goes to 0.6; a second call gives 0.72, which is
						// clamped back to 0.6.
						if(item.GetComponent<ProductManager>().productID == ID && ID < 641)
						{
							var newX = Mathf.Clamp(customer.GetChild(j).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag );
							var newY = Mathf.Clamp(customer.GetChild(j).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
							customer.GetChild(j).transform.localScale = new Vector3(newX, newY, customer.GetChild(j).transform.localScale.z);
							scaleObj.objTransform = customer.GetChild(j).transform;
							scaleObj.originalScale = deliveryItemOrignalScale[0];
							scaleObj.isScaleCustomer = true;
						}
						else
						{
							switch(ID)
							{
							// IDs 641 and 642 accept each other: an item with either productID
							// matches a child with either ID. The cap here is additive, base index
							// 2 plus maxScaledSizeOfDeliveryItem, instead of a multiple.
							case 641:
							case 642:
								if(item.GetComponent<ProductManager>().productID == 641 || item.GetComponent<ProductManager>().productID == 642)
								{
									if(scaleObj != null)
										scaleObj.originalScale = deliveryItemOrignalScale[2];
									var newX = Mathf.Clamp(customer.GetChild(j).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
									var newY = Mathf.Clamp(customer.GetChild(j).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
									customer.GetChild(j).transform.localScale = new Vector3(newX, newY, customer.GetChild(j).transform.localScale.z);
									scaleObj.objTransform = customer.GetChild(j).transform;
									scaleObj.originalScale = deliveryItemOrignalScale[2];
									scaleObj.isScaleCustomer = true;
								}
								break;
							}
						}
					}
					else if(item.GetComponent<ProductDetails>())
					{
						switch(ID)
						{
						// IDs 643 to 646 share base index 1 and the additive cap. With base 0.4,
						// maxScaledSizeOfDeliveryItem 0.1 and scaleOnDrag 1.2, a child at 0.4
						// becomes 0.48, and on the next call 0.576 is clamped to 0.5.
						case 643:
						case 644:
						case 645:
						case 646:
							if(item.GetComponent<ProductDetails>().ID == ID)
							{
								if(scaleObj != null)
									scaleObj.originalScale = deliveryItemOrignalScale[1];
								var newX = Mathf.Clamp(customer.GetChild(j).transform.localScale.x* scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
								var newY = Mathf.Clamp(customer.GetChild(j).transform.localScale.y* scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
								customer.GetChild(j).transform.localScale = new Vector3(newX, newY, customer.GetChild(j).transform.localScale.z);
								scaleObj.objTransform = customer.GetChild(j).transform;
								scaleObj.originalScale = deliveryItemOrignalScale[1];
								scaleObj.isScaleCustomer = true;
							}
							break;

						// ID 647 uses base index 3 with a fixed cap of 0.05 above it. With base
						// 0.3 and scaleOnDrag 1.2, the product 0.36 is clamped to 0.35.
						case 647:
							if(item.GetComponent<ProductDetails>().ID == ID)
							{
								if(scaleObj != null)
									scaleObj.originalScale = deliveryItemOrignalScale[3];
								var newX = Mathf.Clamp(customer.GetChild(j).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + 0.05f);
								var newY = Mathf.Clamp(customer.GetChild(j).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + 0.05f);
								customer.GetChild(j).transform.localScale = new Vector3(newX, newY, customer.GetChild(j).transform.localScale.z);
								scaleObj.objTransform = customer.GetChild(j).transform;
								scaleObj.originalScale = deliveryItemOrignalScale[3];
								scaleObj.isScaleCustomer = true;
							}
							break;
						}
					}
				}
			}
		}
		// isScaleCustomer is still false here when no active child matched the item.
		return scaleObj;
	}
}
