/*
 * Two release handlers for drag-and-drop in the kitchen finish what pickup code started. They rely
 * on class fields that the rest of the class shares and sets beforehand: selectedObject,
 * itemSelected, isItemSelected, moved, matched, canMatchWithCustomers, itemPos, scaleX and scaleY.
 * In each handler, after a drag, a short ray under the dragged object finds a collider, and that
 * collider's name sends control to the plate, customer, storage, dust bin or fallback branch.
 * OnMouseUpCustom sends refused objects back through the TraverseBack coroutine, while
 * OnMouseUpCustom1 destroys the dragged copy or calls resetSelected1. Both end by clearing
 * per-release flags and showing the churros refill item when the count is zero or below.
 */
using UnityEngine;

public partial class LorraraKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Handles a drag release in the kitchen. The drop target is found by the first collider hit on
    /// a short ray from the dragged object, and its name decides whether the object goes onto a
    /// plate, to a customer, into storage or into the bin. Any other target sends it back to where
    /// it came from.
    /// </summary>
    public void OnMouseUpCustom()
    {
        // The bin is shown closed on every release, before the input type is checked. Both
        // children must be named exactly "open" and "close", because Transform.Find returns null
        // when no child matches.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);
        // isTapped is cleared on every release, whatever the input type and whatever the drop
        // hits.
        Global.isTapped = false;
        // For any other input type, no drop is handled and control goes straight to the shared
        // tail below.
        if (inputType == InputType.SelectAndPut)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (moved)
            {
				RaycastHit hit;
                // The ray starts at z = -5 under the dragged object's x and y and runs 5 units
                // along +z. So it hits whatever lies under the object, not under the cursor, and
                // only colliders between z = -5 and z = 0 count.
                Vector3 origin = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                // hit1 is not a local, so the hit stays stored after this method returns. If the
                // ray hits nothing, none of the target branches run, and the tail runs with
                // shouldMove unchanged.
                if (Physics.Raycast(origin, Vector3.forward, out hit1, 5f))
                {
                    // Any hit other than the popup itself closes an open refill popup as not
                    // purchased, so dragging off the popup dismisses it.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup"))
                    {
                        if (InGameState.instance.refillPopup.activeSelf)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    // isRefillButtonPressed is set outside this method. A release over
                    // ChurrosRefillButton opens the popup only when that flag is set.
                    if (isRefillButtonPressed)
                    {
                        if (hit1.collider.gameObject.name.Equals("ChurrosRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
							InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButton.SetActive(true);
                            // The gem cost is read from refillCostChurros at the city's upgrade
                            // level for productUpgrade index 2. That level must be a valid index
                            // into refillCostChurros.
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                            // The refill item is hidden while the popup is open, so the two are
                            // not shown together.
                            refillSpecialItem.SetActive(false);
                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }

                    // "PlateChunk" names also contain "Plate", so they are excluded here. Without
                    // this they would be treated as serving plates.
                    if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                    {
						// A null selectedObject makes the plate drop do nothing. shouldMove stays
						// unset, so the plate particle plays at the end.
						if (selectedObject != null)
						{
							if (!isItemSelected)
							{
	                            // This path leaves shouldMove unset, so the tail plays the plate
	                            // particle rather than sending the object back.
	                            PutSelectedToTarget(hit1.collider.transform);

	                            // These mission flags are only computed while still false. Once a
	                            // check returns true, later drops skip that check.
	                            if (Global.isMainDishMadeInKitchen == false)
	                            {
	                                Global.isMainDishMadeInKitchen = CheckForMainDishMade();
	                            }
	                            // Unlike the guarded checks around it, this check runs on every
	                            // accepted plate drop.
	                            CheckForMainDishTexMex();

	                            if (Global.isFillTheTabletopWithDifferentDishes == false)
	                            {
	                                Global.isFillTheTabletopWithDifferentDishes = CheckTableTopForDifferentDishesl();
	                                // CheckMissions runs only on drops where the tabletop flag was
	                                // still false beforehand, even if the check just now left it
	                                // false.
	                                MissionSystemManager.instance.CheckMissions();
	                            }
							}
							else
							{
								if (selectedObject != null)
								{
									// When isItemSelected is set, a plate refuses the drop.
									// shouldMove makes the tail animate the object back.
									shouldMove = true;
								}
							}
						}
                    }

                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        Transform customer = hit1.collider.transform;
                        MoveCustomer moveCustomerScript = customer.GetComponent<MoveCustomer>();
                        // Every collider whose name contains "Customer" must carry a MoveCustomer
                        // component. A customer that is arriving or leaving is never checked.
                        if (!moveCustomerScript.isComing && !moveCustomerScript.isGoing && canMatchWithCustomers)
                        {
                    		// Cooked ChickenSteak, Quesadilla and Chimichanga, burnt or not, are
                    		// never checked against an order. They can only go to storage.
                    		if (!selectedObject.name.Equals("ChickenSteak")&& !selectedObject.name.Equals("ChickenSteak_Burnt") && !selectedObject.name.Equals("Quesadilla")&& !selectedObject.name.Equals("Quesadilla_Burnt") && !selectedObject.name.Equals("Chimichanga")&& !selectedObject.name.Equals("Chimichanga_Burnt"))
                                CheckProduct(customer, itemSelected.transform);
                        }
                        // A release gets one customer check. The flag is cleared whether or not a
                        // match happened, so a second release cannot match again until the flag is
                        // set again.
                        canMatchWithCustomers = false;
                        // matched is read after the CheckProduct call above. If no match was
                        // recorded, the dragged object is put back through resetSelected.
                        if (!matched)
                        {
							if (selectedObject != null)
							{
								// checkWithPlate is cleared before resetSelected runs, so the
								// reset does not treat this as a plate check.
								checkWithPlate = false;
                            	resetSelected();
							}
                        }
                        else
                        {
                            // After a match, the source item is shown again and the customer's
                            // order display goes back to its normal scale.
                            EnableItem();
                            ResetCustomerOrderScale();
                        }
                        // matched is cleared after use so the next release starts unmatched.
                        matched = false;
                    }
                    else if (hit1.collider.gameObject.name.Contains("Storage"))
                    {
                        Transform stroageItem = hit1.collider.transform;
                        // Only these three exact names can be stored. Burnt versions and any other
                        // names fall through to shouldMove.
                        string itemName = "Quesadilla";
                        string itemName1 = "ChickenSteak";
                        string itemName2 = "Chimichanga";

                        if (selectedObject != null)
                        {
                            // Names containing "Item" are refused here, whatever else they
                            // contain.
                            if (!selectedObject.name.Contains("Item"))
                            {
                                if (selectedObject.name.Equals(itemName) || selectedObject.name.Equals(itemName1) || selectedObject.name.Equals(itemName2))
                                {
                                    // The storage slot's collider is turned off once it holds an
                                    // item. That keeps a second drop from overwriting it. It is
                                    // turned back on when the stored item is taken out, as in the
                                    // branch that renames the item "Cooked Ingredients".
                                    hit1.collider.enabled = false;
                                    // The slot shows the stored item through its first child, so
                                    // every storage slot needs at least one child.
                                    GameObject child = stroageItem.GetChild(0).gameObject;
                                    child.SetActive(true);
                                    if (selectedObject.name.Equals(itemName))
                                    {
                                        child.name = itemName;
                                        // Ingredient IDs 14, 15 and 16 line up with
                                        // ingredientUpgrade indices 0, 1 and 2 and with
                                        // IngredientXP 14, 15 and 16. The three branches must stay
                                        // in step.
                                        child.GetComponent<IngredientDetails>().ID = 14;

                                        IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                        // The price comes from the price table at the city's
                                        // current upgrade level. That level must be a valid index
                                        // into price.
                                        child.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                                        // XP comes from the same IngredientXP index as the ID set
                                        // above, for example 14 for Quesadilla.
                                        child.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[14];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                    }
                                    else if (selectedObject.name.Equals(itemName1))
                                    {
                                        child.name = itemName1;
                                        child.GetComponent<IngredientDetails>().ID = 15;

                                        IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                        child.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                                        child.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[15];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                    }
                                    else if (selectedObject.name.Equals(itemName2))
                                    {
                                        child.name = itemName2;
                                        child.GetComponent<IngredientDetails>().ID = 16;

                                        IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                                        child.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                                        child.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[16];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                    }
                                    // The slot child takes the dragged object's sprite, so what is
                                    // stored looks like what was dropped. This happens before the
                                    // source sprite is cleared below.
                                    child.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                    // If the item came from a frying pan, the pan must be reset so
                                    // it can cook again. If it came from another storage slot,
                                    // that slot is emptied and reopened to take a new item.
                                    if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        // The frying pan is found through the dragged object's
                                        // direct parent. A parent is therefore expected to exist
                                        // at this point.
                                        selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();


                                    }
                                    else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
                                    {
                                        // The source slot's BoxCollider is turned back on, to
                                        // balance the collider turned off when that slot was
                                        // filled. ID -1, price 0 and the name "Cooked Ingredients"
                                        // mark the slot as empty.
                                        selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                        selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                        selectedObject.GetComponent<IngredientDetails>().price = 0;
                                        selectedObject.name = "Cooked Ingredients";
                                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                    }
                                    // The emptied source object goes back to its rest position
                                    // with its recorded scale and is hidden. scaleX and scaleY are
                                    // zeroed so the next pickup records a fresh scale.
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    selectedObject.SetActive(false);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;


                                    // This runs while selectedObject is still set, because its
                                    // name and parent say which auto-cooker slot to free: 0 for
                                    // Quesadilla, 1 for ChickenSteak, 2 for Chimichanga. It must
                                    // stay before selectedObject is cleared.
                                    if (Global.isAutoCookerEnabledForLorrara)
                                    {
                                        // The auto-cooker is found on the grandparent. If the item
                                        // came from another storage slot, its name is now "Cooked
                                        // Ingredients", so none of the three checks below match.
                                        // Otherwise exactly one name matches, because the name
                                        // passed an exact test above.
                                        if(selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                        {
                                            if (selectedObject.name.Contains("Quesadilla"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                            }
                                            if (selectedObject.name.Contains("ChickenSteak"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                            }
                                            if (selectedObject.name.Contains("Chimichanga"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                                            }
                                        }
                                    }
                                    // Clearing selectedObject marks the drop as consumed. Without
                                    // it, later code would reset or return the object.
                                    selectedObject = null;
                                }
                                else if(selectedObject.name.Equals("ChickenSteak_Burnt")||selectedObject.name.Equals("Chimichanga_Burnt")||selectedObject.name.Equals("Quesadilla_Burnt"))
                                {
                                    // A burnt item cannot be stored. shouldMove sends it back
                                    // through TraverseBack.
                                    shouldMove = true;
                                }
                                else
                                {
                                    // The name contains a cooked item's name but matches none of
                                    // the accepted names exactly, so the drop is refused.
                                    shouldMove = true;
                                }
                            }
                            else
                            {
                                // Objects whose names contain "Item" never go into storage and are
                                // animated back.
                                shouldMove = true;
                            }
                        }
                        else
                        {
                            // With no selected object there is nothing to store. The flag still
                            // starts TraverseBack at the end.
                            shouldMove = true;
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // All dust bin handling, including what happens to the dragged object, is
                        // left to HandleDustBin.
                        HandleDustBin();
                    }
                    else
                    {
						// Any other hit puts the object back at once through resetSelected, rather
						// than through TraverseBack.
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
                // With no drag, a tap only checks refill UI hits under the cursor. The selected
                // object is then put back.
                EnableItem();
                // Unlike the drag branch, this ray starts at the cursor and has no distance limit,
                // so it can reach refill UI anywhere under the tap.
                Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                // This repeats the refill popup handling from the drag branch, using the cursor
                // hit in place of the drag hit.
                if (Physics.Raycast(ray1, out hit))
                {
                    if (!hit.collider.gameObject.name.Equals("Refill_Popup"))
                    {
                        if (InGameState.instance.refillPopup.activeSelf)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    if (isRefillButtonPressed)
                    {
                        if (hit.collider.gameObject.name.Equals("ChurrosRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
							InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButton.SetActive(true);
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                            refillSpecialItem.SetActive(false);
                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }
                }
                // A tap never places anything. The selected object is always reset after the
                // refill checks.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }

            }

           
        }
        // This state is cleared on every release so the next drag starts fresh.
        moved = false;
        matched = false;
        // When churros run out, the refill item is shown. ComputeSize is only called the first
        // time it appears.
        if (Global.ChurrosCount <= 0)
        {
            if (!refillSpecialItem.activeSelf)
            {
                refillSpecialItem.SetActive(true);
                InGameState.instance.ComputeSize();
            }
            // The first shadow is hidden on every release while the churros count is zero or
            // below, not only when the refill item first appears.
            SpecialItem2.instance.shadowObj[0].SetActive(false);
        }
        // Plates that were enlarged as hover feedback are always restored to their original scale.
        for (int i = 0; i < slab.Length; i++)
        {
            // Only x and y go back to platesOrignalScale, and z keeps its current value. Every
            // entry of slab must be set.
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }
        // The achievement check runs on every release, whatever the drop did.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);
		// shouldMove is set when a drop was rejected. The object then animates back through
		// TraverseBack. Otherwise the plate particle plays.
		if (shouldMove)
		{
			// shouldMove is cleared before the coroutine starts, so a later release begins unset
			// even while TraverseBack is still running.
			shouldMove = false;
			StartCoroutine(TraverseBack());
		}
		else
		{
            // This also runs for taps, misses and accepted drops, because only shouldMove chooses
            // between the two endings.
            EnablePlateParticle();
        }
    }

    /// <summary>
    /// This is the second release handler. It uses PutSelectedToTarget1 and resetSelected1. It also
    /// destroys rejected objects rather than animating them back, and plays feedback sounds from
    /// the wrongDelivery flags.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        // doScale is cleared at the start. Branches that restore or destroy the dragged object set
        // it back to true.
        doScale = false;
        // The source object hidden on pickup is shown again first, so every later branch can
        // assume it is visible.
        if (itemSelected != null)
        {
            // The source named exactly "Item" and its parent's SpriteRenderer are both shown
            // again, undoing what pickup hid.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }

            // A beverage's shadow comes back, and the glass return sound plays on every release of
            // it, whatever the drop target.
            if (itemSelected.name.Equals("Main Beverage"))
            {
                if (itemSelected.transform.parent != null)
                {
                    if (itemSelected.transform.parent.Find("Shadow") != null)
                    {
                        itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                        SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                    }
                }
            }
        }
        if (selectedObject != null)
        {
			// A cooked item lifted from a storage slot plays the storage sound on every release.
			// The storage branch below plays no sound of its own.
			if ((selectedObject.transform.name.Contains("Quesadilla")) || (selectedObject.transform.name.Contains("ChickenSteak")) || (selectedObject.transform.name.Contains("Chimichanga")))
			{
	            if (selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<StorageDetails>())
	            {
	                SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
	            }
			}

            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }

            // scaledObj is the hover-enlarged object. It goes back to a uniform originalScale on x
            // and y and is cleared, so it is not restored twice.
            if (scaledObj != null && scaledObj.objTransform != null)
            {
                scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                scaledObj = null;
            }

            GameObject plate = null;
            GameObject sideItem = null;
            GameObject ingredient = null;

            // The object's kind is recorded before any branch may destroy it or clear
            // selectedObject. The sound choice at the end relies on these locals.
            if (selectedObject != null)
            {
                // Only the first matching component counts: ProductManager, then
                // IngredientDetails, then ProductDetails. An object with more than one is recorded
                // only under the first.
                if (selectedObject.GetComponent<ProductManager>())
                {
                    plate = selectedObject;
                }
                else if (selectedObject.GetComponent<IngredientDetails>())
                {
                    ingredient = selectedObject;
                }
                else if (selectedObject.GetComponent<ProductDetails>())
                {
                    sideItem = selectedObject;
                }
            }

            // While the result screen shows or entry is blocked, the release is ignored after the
            // visual resets above. Note that the state clearing at the end is skipped too.
            if (resultScreen.activeSelf || GameManager.canGoInside == false)
            {
                return;
            }

            if (inputType == InputType.SelectAndPut)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (moved)
                {
                    
					RaycastHit hit;
                    // This is the same downward ray under the dragged object as in
                    // OnMouseUpCustom, limited to z between -5 and 0.
                    Vector3 origin = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                    if (Physics.Raycast(origin, Vector3.forward, out hit1, 5f))
                    {
                        // A hit on the background overlay ends the handler with nothing dropped
                        // and no flags cleared.
                        if (hit1.collider.gameObject.name.Equals("BG Overlay"))
                        {
                            return;
                        }

                        if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (selectedObject != null)
                            {
                                if (!isItemSelected)
                                {
                                    // Unlike OnMouseUpCustom, this handler runs no mission or
                                    // main-dish checks after placing on a plate.
                                    PutSelectedToTarget1(hit1.collider.transform);
                                }
                                else
                                {
                                    if (isItemSelected)
                                    {
                                        // When isItemSelected is set, the plate refuses the drop.
                                        // The original item is shown again, and the dragged copy
                                        // gets its recorded scale and is destroyed.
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
                            }
                        }
                        else if (hit1.collider.gameObject.name.Contains("Quesadilla"))
                        {
                            //Nothing
                        }
                        else if (hit1.collider.gameObject.name.Contains("Customer"))
                        {
                            Transform customer = hit1.collider.transform;
                            MoveCustomer moveCustomerScript = customer.GetComponent<MoveCustomer>();
                            if (!moveCustomerScript.isComing && !moveCustomerScript.isGoing && canMatchWithCustomers)
                            {
                                // Here every object is checked against the order, with no name
                                // filter. itemSelected must be non-null for this call.
                                CheckProduct(customer, itemSelected.transform);
                            }
                            canMatchWithCustomers = false;
                            if (!matched)
                            {
                                // On no match, the original item is shown again before
                                // resetSelected1 puts the dragged object back.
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
                                // After a match, each entry of scaleCustomers gets its recorded x
                                // and y scale again. The copy is not reset here.
                                ResetCustomerOrderScale();
                                // After a match, every customer returns to its original scale. z
                                // is fixed at 1.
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
                            Transform stroageItem = hit1.collider.transform;
                            string itemName = "Quesadilla";
                            string itemName1 = "ChickenSteak";
                            string itemName2 = "Chimichanga";

                            if (selectedObject != null)
                            {
                                if (!selectedObject.name.Contains("Item"))
                                {
                                    if (selectedObject.name.Equals(itemName) || selectedObject.name.Equals(itemName1) || selectedObject.name.Equals(itemName2))
                                    {
                                        hit1.collider.enabled = false;
                                        GameObject child = stroageItem.GetChild(0).gameObject;
                                        child.SetActive(true);
                                        // Unlike OnMouseUpCustom, the three branches below play no
                                        // sound. The only storage sound is the one near the top,
                                        // for items lifted from storage.
                                        if (selectedObject.name.Equals(itemName))
                                        {
                                            child.name = itemName;
                                            child.GetComponent<IngredientDetails>().ID = 14;

                                            IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                            child.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];

                                            child.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[14];
                                        }
                                        else if (selectedObject.name.Equals(itemName1))
                                        {
                                            child.name = itemName1;
                                            child.GetComponent<IngredientDetails>().ID = 15;

                                            IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                            child.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];

                                            child.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[15];
                                        }
                                        else if (selectedObject.name.Equals(itemName2))
                                        {
                                            child.name = itemName2;
                                            child.GetComponent<IngredientDetails>().ID = 16;

                                            IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                                            child.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];

                                            child.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[16];
                                        }
                                        child.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            // The frying pan is reset here. The object itself is
                                            // hidden below, not destroyed.
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                        else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
                                        {
                                            selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                            selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                            selectedObject.GetComponent<IngredientDetails>().price = 0;
                                            selectedObject.name = "Cooked Ingredients";
                                        }
                                        // Objects held by the auto-cooker are not moved to
                                        // itemPos. The auto-cooker reset below repositions them.
                                        if (!selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                        {
                                            selectedObject.transform.position = itemPos;
                                        }
                                        // The source is hidden, not destroyed, so storage slots
                                        // and the auto-cooker can show it again later.
                                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                        selectedObject.SetActive(false);
                                        scaleX = 0;
                                        scaleY = 0;
                                        doScale = true;

                                        

                                        // This still needs selectedObject, because its name and
                                        // grandparent decide which auto-cooker slot is freed. So
                                        // it must run before the clear below.
                                        if (Global.isAutoCookerEnabledForLorrara)
                                        {
                                            if(selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                            {
                                                if (selectedObject.name.Contains("Quesadilla"))
                                                {
                                                    AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                                }
                                                if (selectedObject.name.Contains("ChickenSteak"))
                                                {
                                                    AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                                }
                                                if (selectedObject.name.Contains("Chimichanga"))
                                                {
                                                    AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                                                }
                                            }
                                        }


                                        selectedObject = null;


                                    }
                                    else if (selectedObject.name.Contains("Quesadilla"))
                                    {
                                        //Nothing
                                    }
                                    else if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)  || selectedObject.name.Equals("Ingredient5_Burn"+ UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel+"_"+ UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
                                    {
                                        // A matching burnt item goes back to itemPos with its
                                        // recorded scale and stays active. It is not destroyed.
                                        selectedObject.transform.position = itemPos;
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                        scaleX = 0;
                                        scaleY = 0;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                else
                                    {
                                        // Any other object dropped on storage is refused. The
                                        // original item is shown again and the dragged copy is
                                        // destroyed.
                                        if (isItemSelected)
                                        {
                                            isItemSelected = false;
                                            canMatchWithCustomers = false;
                                            itemSelected.SetActive(true);
                                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                            itemSelected = null;
                                        }
                                        // The scale is restored before Destroy so the recorded
                                        // scale values are zeroed in step with it.
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                        Destroy(selectedObject);
                                        scaleX = 0;
                                        scaleY = 0;
                                        selectedObject = null;
                                        doScale = true;
                                    }
                                }
                                else
                                {
                                    // Names containing "Item" are refused the same way: the
                                    // original item is shown again and the copy is destroyed.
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
	                                    Destroy(selectedObject);
	                                    scaleX = 0;
	                                    scaleY = 0;
	                                    doScale = true;
	                                    selectedObject = null;
									}
                                }
                            }
                        }
                        else if (hit1.collider.gameObject.name.Contains("DustBin"))
                        {
                            HandleDustBin();
                        }
                        else
                        {
                            // Any other target clears isItemSelected and puts the object back with
                            // resetSelected1, without destroying it.
                            isItemSelected = false;
                            if (selectedObject != null)
                            {
                                resetSelected1();
                            }
                        }
                    }
                }
                else
                {
                    // A tap without a drag discards the dragged copy. It then shows the original
                    // item again.
                    if (selectedObject != null)
                    {
                        // resetSelected1 runs before Destroy, so it still has the object to work
                        // on. selectedObject is then cleared.
                        resetSelected1();
                        Destroy(selectedObject);
                        selectedObject = null;
                    }
                    if (isItemSelected)
                    {
                        isItemSelected = false;
                        canMatchWithCustomers = false;
                        // For SpecialItem2, one shadow slot is shown again to reflect the slice
                        // returned.
                        if (itemSelected.name.Contains("SpecialItem2"))
                        {
                            // This index picks which shadow slot to turn back on. With
                            // totalCakeSlices at 6 and ChurrosCount at 4 it is 2. It is clamped at
                            // 0 so a count above the total cannot produce a negative index.
                            int index = Global.totalCakeSlices-Global.ChurrosCount;
                            if (index <= 0)
                            {
                                index = 0;
                            }
                            // The index must be below the length of shadowObj. That holds only
                            // while totalCakeSlices minus ChurrosCount stays below the number of
                            // shadows.
                            SpecialItem2.instance.shadowObj[index].gameObject.SetActive(true);
                            // The guard keeps index + 1 inside shadowObj. The slot after the
                            // restored one is hidden so only one shadow shows.
                            if (index < SpecialItem2.instance.shadowObj.Length-1)
                            {
                                SpecialItem2.instance.shadowObj[index + 1].gameObject.SetActive(false);
                            }
                            SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        }
                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected.SetActive(true);
                        itemSelected = null;
                    }
                    else if (itemSelected != null)
                    {
                        itemSelected.SetActive(true);
                        itemSelected.GetComponent<SpriteRenderer>().enabled = true; 
                        itemSelected = null;
                        isItemSelected = false;
                    }
                    // canMatchWithCustomers is cleared after every tap, so a later drop needs it
                    // set again before it can match a customer.
                    canMatchWithCustomers = false;
                }
            }
            // These per-release flags are skipped by both early returns above.
            moved = false;
            matched = false;
            if (Global.ChurrosCount <= 0)
            {
                if (!refillSpecialItem.activeSelf)
                {
                    refillSpecialItem.SetActive(true);
                }
                // Unlike OnMouseUpCustom, ComputeSize runs on every release while the count is
                // zero or below, not only when the refill item first appears.
                InGameState.instance.ComputeSize();
                SpecialItem2.instance.shadowObj[0].SetActive(false);
            }
            // wrongDelivery defaults to true and is reset to true at the end. These sounds play
            // unless some step cleared it during this release.
            if (plate != null && wrongDelivery)
            {
                // The plate sound also needs playPlatePutDownSound, which is cleared at the end,
                // so each release must set it again.
                if (playPlatePutDownSound)
                {
                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                }
            } 
            if (sideItem != null && wrongDelivery)
            {
                // Side item IDs 63, 64 and 65 each have their own return sound. Other IDs play
                // none.
                switch (sideItem.GetComponent<ProductDetails>().ID)
                {
                     // The side item may have been destroyed in this release. Unity's Destroy
                     // takes effect only after the current update, so its ProductDetails can still
                     // be read here.
                     case 64:
                        SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                        break;
                     case 65:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                     case 63:
                        SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                        SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                        break;
                 }
            } 
            // Ingredient sounds also need shouldPlaySFX. It is cleared below, so it lasts for one
            // release only.
            if (ingredient != null && wrongDelivery && shouldPlaySFX)
            {
                // Only ingredient IDs 17, 18 and 19 play the pick sound. Stored items with IDs 14
                // to 16 play nothing here.
                switch (ingredient.GetComponent<IngredientDetails>().ID)
                {
                     case 17:
                     case 18:
                     case 19:
                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        break;
                 }
            }
            // These three flags go back to their defaults at the end of every release that was not
            // ended early by a return.
            shouldPlaySFX = false;
            wrongDelivery = true;
            playPlatePutDownSound = false;
        }
    }
}
