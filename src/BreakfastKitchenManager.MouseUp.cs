/*
 * Handles the player releasing the pointer in the breakfast kitchen. It decides what happens to
 * the dragged or tapped object: it can be put on a plate, served to a customer, dropped into a
 * storage slot, thrown in the dustbin, or sent back. OnMouseUpCustom and OnMouseUpCustom1 are two
 * variants of the release handler. Each casts a ray from the dragged object's position and
 * branches on the name of the collider it hits. Both work on shared selection state
 * (selectedObject, itemSelected, isItemSelected, moved, matched, canMatchWithCustomers,
 * scaleX/scaleY, doScale) and leave it cleared for the next drag. EnableItem restores the source
 * item that was hidden while its copy was being dragged.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BreakfastKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Release handler that resets the dustbin and plate visuals first. In SelectAndPut mode it
    /// resolves the drop target. It then either starts TraverseBack, when some branch set
    /// shouldMove, or calls EnablePlateParticle. The flags moved, matched and isRefillButtonPressed
    /// are cleared on every call, so each drag starts fresh.
    /// </summary>
    public void OnMouseUpCustom()
    {
        // The dustbin shows its "open" child while something hovers over it; releasing always
        // switches back to the "close" child, whatever the drop target was.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);
        // Clears the global tap flag so other input code no longer treats the pointer as held
        // down.
        Global.isTapped = false;

        // Drop resolution only runs in SelectAndPut mode. In any other mode the method goes
        // straight to the shared reset steps below.
        if (inputType == InputType.SelectAndPut)
        {
            // moved separates a drag from a plain tap. A drag is resolved from where the object
            // ended up; a tap is resolved from the mouse position.
            if (moved)
            {
                // The ray starts at the dragged object's x and y, at z = -5, and is cast along +z
                // for up to 40 units. What counts is whatever lies under the object, not under the
                // pointer. hit1 is a shared field, so later code can read the last hit.
                Vector3 worldPos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5.0f);
                if (Physics.Raycast(worldPos, Vector3.forward, out hit1, 40.0f))
                {
                    // Any drop that is not on the refill popup itself dismisses an open popup as
                    // not purchased.
                    if (hit1.collider.gameObject.name.Equals("Refill_Popup") == false)
                    {
                        if (InGameState.instance.refillPopup.activeSelf == true)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    // The refill popup only opens when the press started on the refill button
                    // (isRefillButtonPressed) and the release lands on that same
                    // DanishPastryRefillButton.
                    if (isRefillButtonPressed == true)
                    {
                        if (hit1.collider.gameObject.name.Equals("DanishPastryRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
                            InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            // The gem cost shown comes from refillCostDanishPastry, indexed by the
                            // upgrade level of the first product upgrade for the current city. For
                            // example, upgrade level 2 shows refillCostDanishPastry[2].
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostDanishPastry[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                            refillSpecialItem.SetActive(false);
                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }
                    // Names containing "Plate" count as plates, but "PlateChunk" objects are
                    // excluded even though they also contain "Plate".
                    if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                    {
                        if (selectedObject != null)
                        {
                            if (!isItemSelected)
                            {
                                // When the drag is a plain object rather than a copy of a selected
                                // item, PutSelectedToTarget places it onto the plate that was hit.
                                PutSelectedToTarget(hit1.collider.transform);

                                // The mission flag is only recomputed while it is still false.
                                // Once CheckTableTopForDifferentDishes returns true, the flag
                                // stays set and the missions are not rechecked from here.
                                if (!Global.isFillTheTabletopWithDifferentDishesInBreakfastCity)
                                {
                                    Global.isFillTheTabletopWithDifferentDishesInBreakfastCity = CheckTableTopForDifferentDishes();
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }
                            else
                            {
                                // A copied item cannot be placed on a plate this way, so it is
                                // flagged to travel back to its origin at the end of the method.
                                if (selectedObject != null)
                                {
                                    shouldMove = true;
                                }
                            }
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        Transform targetCustomerTransform = hit1.collider.transform;
                        MoveCustomer customerState = targetCustomerTransform.GetComponent<MoveCustomer>();
                        // Matching is only attempted with a customer that is standing still,
                        // neither arriving (isComing) nor leaving (isGoing).
                        if (customerState.isComing == false && customerState.isGoing == false)
                        {
                            // Raw or burnt eggs, bacon and sausage are never checked against
                            // customer orders, even when canMatchWithCustomers is set.
                            // CheckProduct receives the selected item's transform, not the dragged
                            // object.
                            if (canMatchWithCustomers && (selectedObject.name.Equals("Eggs") == false && selectedObject.name.Equals("Egg_Burnt") == false && selectedObject.name.Equals("Bacon") == false && selectedObject.name.Equals("Bacon_Burnt") == false && selectedObject.name.Equals("Sausage") == false && selectedObject.name.Equals("Sausage_Burnt") == false))
                            {
                                CheckProduct(targetCustomerTransform, itemSelected.transform);
                            }
                        }
                        // canMatchWithCustomers is cleared after every customer drop, so the next
                        // drag must set it again before another match can happen.
                        canMatchWithCustomers = false;

                        // matched is expected to be set by CheckProduct. With no match the dragged
                        // object is reset; with a match the source item is shown again and the
                        // customer's order scale is reset.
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
                        // The storage slot's name is kept because its digits choose which scale
                        // entry applies below.
                        string tag = hit1.collider.gameObject.name;
                        Transform tr = hit1.collider.transform;

                        string baconName = "Bacon";
                        string eggName = "Eggs";
                        string sausageName = "Sausage";
                        if (selectedObject != null)
                        {
                            // Objects named with "Item" are copies of selected items and cannot go
                            // into storage, so they take the travel-back path.
                            if (selectedObject.name.Contains("Item") == false)
                            {
                                if (selectedObject.name.Equals(baconName) || selectedObject.name.Equals(eggName) || selectedObject.name.Equals(sausageName))
                                {
                                    // Disabling the slot's collider marks it as occupied. It is
                                    // only re-enabled when an ingredient is later dragged out of
                                    // that storage slot.
                                    hit1.collider.enabled = false;

                                    // The slot's first child is the visual that receives the
                                    // ingredient. Its rotation is zeroed before it is shown.
                                    GameObject parentObj = tr.GetChild(0).gameObject;
                                    parentObj.transform.localEulerAngles = Vector3.zero;
                                    parentObj.SetActive(true);

                                    if (selectedObject.name.Equals(eggName))
                                    {
                                        // The slot number is found by testing whether the slot
                                        // name contains "1" to "4". For "Storage3", only i = 2
                                        // matches, so storageItemTargetScale[2] is used. Each
                                        // match also starts ChangeEggOnHotPlate on the new egg.
                                        // The z scale is kept.
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (tag.Contains((i + 1).ToString()))
                                            {
                                                parentObj.transform.localScale = new Vector3(storageItemTargetScale[i].x, storageItemTargetScale[i].y, parentObj.transform.localScale.z);
                                                StartCoroutine(ChangeEggOnHotPlate(parentObj));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Bacon and sausage use storageItemScale instead of
                                        // storageItemTargetScale, with the same digit lookup. No
                                        // coroutine is started for them.
                                        for (int i = 0; i < 4; i++)
                                        {
                                            if (tag.Contains((i + 1).ToString()))
                                            {
												parentObj.transform.localScale = new Vector3(storageItemScale[i].x, storageItemScale[i].y, parentObj.transform.localScale.z);
                                            }
                                        }
                                    }

                                    // Each ingredient type gets a fixed ID, a price and an XP
                                    // value. Bacon gets ID 54 and ingredient upgrade slot 3. Eggs
                                    // get ID 51 and slot 0. Sausage gets ID 55 and slot 4.
                                    if (selectedObject.name.Equals(baconName))
                                    {
                                        parentObj.name = baconName;
                                        parentObj.GetComponent<IngredientDetails>().ID = 54;
                                        // The price is read from the upgrade's price array at its
                                        // current upgradeLevel. At level 1 bacon is priced at
                                        // price[1] of slot 3.
                                        IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3];
                                        parentObj.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
                                        parentObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[54];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_BREAKFAST_COSTER); 
                                    }
                                    else if (selectedObject.name.Equals(eggName))
                                    {
                                        parentObj.name = eggName;
                                        parentObj.GetComponent<IngredientDetails>().ID = 51;
                                        IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                        parentObj.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
                                        parentObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[51];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_BREAKFAST_COSTER);
                                    }
                                    else if (selectedObject.name.Equals(sausageName))
                                    {
                                        parentObj.name = sausageName;
                                        parentObj.GetComponent<IngredientDetails>().ID = 55;
                                        IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
                                        parentObj.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
                                        parentObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[55];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_BREAKFAST_COSTER); 
                                    }

                                    // The slot takes over the dragged object's sprite, so cooked
                                    // and burnt looks carry over unchanged.
                                    parentObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                    // The dragged object's source is freed. A frying pan resets
                                    // itself through FryingPanDetails. A source storage slot gets
                                    // its collider back, and the dragged object is cleared to ID
                                    // -1, price 0 and the name "Cooked Ingredients".
                                    if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                    }
                                    else if (selectedObject.transform.parent != null)
                                    {
                                        if (selectedObject.transform.parent.name.Contains("Storage"))
                                        {
                                            selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                            selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                            selectedObject.GetComponent<IngredientDetails>().price = 0;
                                            selectedObject.name = "Cooked Ingredients";

                                            SoundManager.instance.PlaySFX(SoundState.SFX_BREAKFAST_COSTER);
                                        }
                                    }

                                    // The dragged object is not destroyed. It is parked at
                                    // itemPos, blanked, restored to its saved scale and
                                    // deactivated, so it can be reused.
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    selectedObject.SetActive(false);
                                    // scaleX and scaleY hold the scale saved at pick-up. Zeroing
                                    // them and setting doScale marks that saved scale as used up.
                                    scaleX = 0.0f;
                                    scaleY = 0.0f;
                                    doScale = true;

                                    // This check runs after the object may have been renamed
                                    // above, so the name tests see the current name. The index
                                    // passed is 1 for bacon, 0 for eggs and 2 for sausage. A name
                                    // is tested against all three, so more than one reset could
                                    // fire.
                                    if (Global.isAutoCookerEnabledForBreakfast && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                    {
                                        if (selectedObject.name.Contains("Bacon"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                        }
                                        if (selectedObject.name.Contains("Eggs"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                        }
                                        if (selectedObject.name.Contains("Sausage"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                                        }
                                    }

                                    // Clearing selectedObject ends the drag. The shared code below
                                    // then finds nothing to reset.
                                    selectedObject = null;
                                }
                                else if (selectedObject.name.Equals("Egg_Burnt") || selectedObject.name.Equals("Sausage_Burnt") || selectedObject.name.Equals("Bacon_Burnt"))
                                {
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
                        else
                        {
                            shouldMove = true;
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // Disposal of the dragged object is delegated entirely to HandleDustBin.
                        HandleDustBin();
                    }
                    else
                    {
                        // A drop on any other collider resets the selection without travelling
                        // back. checkWithPlate is cleared first so resetSelected does not test for
                        // a plate.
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
                // Tap branch, with no drag. The hidden source item is shown again before anything
                // else, so a tap never leaves it invisible.
                EnableItem();
                // Taps are resolved from the mouse position through the main camera, not from the
                // object's position. The ray has no length limit here.
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.gameObject.name.Equals("Refill_Popup") == false)
                    {
                        if (InGameState.instance.refillPopup.activeSelf == true)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    if (isRefillButtonPressed == true)
                    {
                        if (hit.collider.gameObject.name.Equals("DanishPastryRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
                            InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostDanishPastry[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                            refillSpecialItem.SetActive(false);
                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }
                }

                // After a tap, any dragged object is reset without a plate check.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }
        // These flags are cleared on every release, whatever branch ran, so a stale drag or refill
        // press cannot carry into the next touch.
        moved = false;
        matched = false;
        isRefillButtonPressed = false;

        // Once the Danish pastry is unlocked and its count reaches zero or below, the refill
        // button is shown. The first pastry shadow slot is also hidden.
        if (Global.BreakfastDanishPastryUnlock == 1)
        {
            if (Global.BreakfastDanishPastryCount <= 0)
            {
                // ComputeSize only runs when the refill button goes from hidden to shown, not on
                // every release.
                if (refillSpecialItem.activeSelf == false)
                {
                    refillSpecialItem.SetActive(true);
                    InGameState.instance.ComputeSize();
                }
                SpecialItem2.instance.shadowObj[0].SetActive(false);
            }
        }


        // Every plate slab is returned to the shared original scale, undoing any highlight
        // enlargement made during the drag.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }

        // The one-hour play achievement is checked on every release.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

        // shouldMove is consumed here. It is cleared before TraverseBack starts, so the next
        // release does not trigger a second return trip.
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
    /// Second release handler, built around copies. Objects dropped in invalid places are destroyed
    /// rather than sent back. Almost all the work happens only when selectedObject is set. Sounds
    /// for a wrong delivery are chosen at the end from the type of component the dragged object
    /// carries.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        // doScale is cleared up front. Only the branches that restore the saved scale set it back
        // to true.
        doScale = false;

        // A hidden source item is made visible again straight away. For "Item" objects the
        // parent's renderer is re-enabled as well. The beverage glass also gets its shadow back
        // and plays its return sound.
        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }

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

        // Everything below runs only while an object is being dragged. A release with nothing
        // selected stops after restoring the source item.
        if (selectedObject != null)
        {
            // Bacon, eggs or sausage picked out of a slot that has StorageDetails replay their
            // storage sound on release.
            if (selectedObject.transform.name.Contains("Bacon") || selectedObject.transform.name.Contains("Eggs") || selectedObject.transform.name.Contains("Sausage"))
            {
                if (selectedObject.transform.parent != null)
                {
                    if (selectedObject.transform.parent.GetComponent<StorageDetails>())
                    {
                        SoundManager.instance.PlaySFX(SoundState.SFX_BREAKFAST_COSTER);
                    }
                }
            }

            // Plate slabs and any single enlarged object recorded in scaledObj are restored to
            // their original scales before the drop is resolved.
            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }

            // scaledObj is only cleared when its transform still exists. An entry whose transform
            // is gone stays set.
            if (scaledObj != null)
            {
                if (scaledObj.objTransform != null)
                {
                    scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                    scaledObj = null;
                }
            }

            // The dragged object's type is captured now, before the drop may destroy it or clear
            // selectedObject. The checks are in order: ProductManager first, then
            // IngredientDetails, then ProductDetails. At most one of the three variables is set.
            GameObject product = null;
            GameObject productDetails = null;
            GameObject ingredientDetails = null;

            if (selectedObject != null)
            {
                if (selectedObject.GetComponent<ProductManager>())
                {
                    product = selectedObject;
                }
                else if (selectedObject.GetComponent<IngredientDetails>())
                {
                    ingredientDetails = selectedObject;
                }
                else if (selectedObject.GetComponent<ProductDetails>())
                {
                    productDetails = selectedObject;
                }
            }

            // With the result screen up, or when GameManager.canGoInside is false, the method
            // returns here. This skips the flag and sound resets at the end, so moved, matched and
            // wrongDelivery keep their values.
            if (resultScreen.activeSelf || !GameManager.canGoInside)
            {
                return;
            }

            if (inputType == InputType.SelectAndPut)
            {
                if (moved)
                {
                    // Same ray as in OnMouseUpCustom: from the dragged object at z = -5, along +z,
                    // for 40 units.
                    Vector3 worldPos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5.0f);
                    if (Physics.Raycast(worldPos, Vector3.forward, out hit1, 40.0f))
                    {
                        // A drop onto the background overlay returns at once and leaves the
                        // selection and flags as they are.
                        if (hit1.collider.gameObject.name.Equals("BG Overlay"))
                        {
                            return;
                        }
                        else if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (selectedObject != null)
                            {
                                // A plain object is placed with PutSelectedToTarget1. A copy of a
                                // selected item instead shows the original again and destroys the
                                // copy.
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
                                        // The copy's scale is restored before it is destroyed.
                                        // This is the same pattern as every destroy branch below.
                                        Destroy(selectedObject);
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                }
                            }
                        }
                        else if (hit1.collider.gameObject.name.Contains("Customer"))
                        {
                            Transform targetCustomerTransform = hit1.collider.transform;
                            MoveCustomer customerState = targetCustomerTransform.GetComponent<MoveCustomer>();
                            // Only an idle customer can be matched. Unlike OnMouseUpCustom, there
                            // is no filter on raw or burnt breakfast ingredients here.
                            if (customerState.isComing == false && customerState.isGoing == false)
                            {
                                if (canMatchWithCustomers)
                                {
                                    CheckProduct(targetCustomerTransform, itemSelected.transform);
                                }
                            }
                            canMatchWithCustomers = false;

                            // Without a match, the source item is shown again and the drag is
                            // reset through resetSelected1.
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
                                // On a match, every customer in scaleCustomers is returned to its
                                // stored x and y scale, with z forced to 1. customerScaledObj is
                                // cleared inside the loop, so it is null after the loop whenever
                                // the array is non-empty.
                                for (int i = 0; i < scaleCustomers.Length; i++)
                                {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
                                    customerScaledObj = null;
                                }
                            }
                            matched = false;
                        }
                        else if (hit1.collider.gameObject.name.Contains("Storage"))
                        {
                            Transform tr = hit1.collider.transform;
                            string baconName = "Bacon";
                            string eggName = "Eggs";
                            string sausageName = "Sausage";
                            if (selectedObject != null)
                            {
                                if (selectedObject.name.Contains("Item") == false)
                                {
                                    if (selectedObject.name.Equals(baconName) || selectedObject.name.Equals(eggName) || selectedObject.name.Equals(sausageName))
                                    {
                                        // Storage drop for raw bacon, eggs and sausage. It works
                                        // as in OnMouseUpCustom but without the rotation reset or
                                        // per-slot scaling. The egg coroutine starts once, not
                                        // once per matching digit.
                                        hit1.collider.enabled = false;

                                        GameObject parentObj = tr.GetChild(0).gameObject;
                                        parentObj.SetActive(true);

                                        if (selectedObject.name.Equals(baconName))
                                        {
                                            parentObj.name = baconName;
                                            parentObj.GetComponent<IngredientDetails>().ID = 54;
                                            IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3];
                                            parentObj.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
                                            parentObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[54];
                                        }
                                        else if (selectedObject.name.Equals(eggName))
                                        {
                                            parentObj.name = eggName;
                                            parentObj.GetComponent<IngredientDetails>().ID = 51;
                                            IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                            parentObj.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
                                            parentObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[51];

                                            // Only eggs start ChangeEggOnHotPlate on the slot's
                                            // new visual.
                                            StartCoroutine(ChangeEggOnHotPlate(parentObj));
                                        }
                                        else if (selectedObject.name.Equals(sausageName))
                                        {
                                            parentObj.name = sausageName;
                                            parentObj.GetComponent<IngredientDetails>().ID = 55;
                                            IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
                                            parentObj.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
                                            parentObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[55];
                                        }

                                        parentObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                        // Freeing the source follows the same rules as in
                                        // OnMouseUpCustom. A frying pan resets itself; a source
                                        // storage slot regains its collider and the object is
                                        // cleared to ID -1, price 0 and "Cooked Ingredients".
                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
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

                                        // Objects whose grandparent has an AutoCookerManager are
                                        // not moved to itemPos. They stay where the auto-cooker
                                        // holds them, and only those objects reach the auto-cooker
                                        // reset below when the auto-cooker is enabled.
                                        if (!selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                        {
                                            selectedObject.transform.position = itemPos;
                                        }

                                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                        selectedObject.SetActive(false);
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        doScale = true;

                                        // Auto-cooker slots are reset by ingredient index: 1 for
                                        // bacon, 0 for eggs, 2 for sausage. The test uses the
                                        // object's name after any rename above.
                                        if (Global.isAutoCookerEnabledForBreakfast && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                        {
                                            if (selectedObject.name.Contains("Bacon"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                            }
                                            if (selectedObject.name.Contains("Eggs"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                            }
                                            if (selectedObject.name.Contains("Sausage"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                                            }
                                        }

                                        selectedObject = null;
                                    }
                                    else if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)
                                        || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
                                    {
                                        // Burnt ingredients whose names include the current
                                        // upgrade levels are parked at itemPos and kept, not
                                        // destroyed. For example, with ingredient slot 5 at level
                                        // 2 and appliance slot 5 at level 1, the name must be
                                        // exactly "Ingredient5_Burn2_1".
                                        selectedObject.transform.position = itemPos;
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                    else
                                    {
                                        // Any other object dropped on storage is a rejected copy.
                                        // The source item is shown again, customer matching is
                                        // cleared, and the copy is destroyed after its scale is
                                        // restored.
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
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        selectedObject = null;
                                        doScale = true;
                                    }
                                }
                                else
                                {
                                    // Copies whose names contain "Item" are handled the same way:
                                    // source shown again, copy destroyed.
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
                                    scaleX = 0.0f;
                                    scaleY = 0.0f;
                                    selectedObject = null;
                                    doScale = true;
                                }
                            }
                            else
                            {
                                // This branch covers storage drops where selectedObject was
                                // already null, with the same restore-and-destroy steps.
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
                                    scaleX = 0.0f;
                                    scaleY = 0.0f;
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
                            // A drop on anything else clears isItemSelected and resets the drag
                            // without destroying it here.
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
                    // Tap branch: the dragged object is reset and then destroyed, so a tap never
                    // leaves a copy behind.
                    if (selectedObject != null)
                    {
                        resetSelected1();
                        Destroy(selectedObject);
                        selectedObject = null;
                    }
                    if (isItemSelected)
                    {
                        isItemSelected = false;
                        canMatchWithCustomers = false;
                        // The pastry shadow index is the number of slices already taken:
                        // totalCakeSlices minus the pastries left, floored at 0. With 6 slices and
                        // 4 left, shadowObj[2] is shown again.
                        if (itemSelected.name.Contains("SpecialItem2"))
                        {
                            int temp = Global.totalCakeSlices - Global.BreakfastDanishPastryCount;
                            if (temp < 0)
                            {
                                temp = 0;
                            }
                            SpecialItem2.instance.shadowObj[temp].gameObject.SetActive(true);
                            SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        }
                        itemSelected.transform.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected.SetActive(true);
                        itemSelected = null;
                    }

                    // Catches an itemSelected still set while isItemSelected was false, and
                    // restores and clears it the same way.
                    if (itemSelected != null)
                    {
                        itemSelected.SetActive(true);
                        itemSelected.transform.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected = null;
                        isItemSelected = false;
                    }
                    canMatchWithCustomers = false;
                }
            }
            moved = false;
            matched = false;

            // Unlike OnMouseUpCustom, ComputeSize runs on every release while the pastry count is
            // zero or below, not only when the refill button first appears.
            if (Global.BreakfastDanishPastryUnlock == 1)
            {
                if (Global.BreakfastDanishPastryCount <= 0)
                {
                    if (refillSpecialItem.activeSelf == false)
                    {
                        refillSpecialItem.SetActive(true);
                    }
                    InGameState.instance.ComputeSize();
                    SpecialItem2.instance.shadowObj[0].SetActive(false);
                }
            }
            // The plate put-down sound for a product also needs playPlatePutDownSound, which is
            // cleared again below.
            if (product != null && wrongDelivery == true && playPlatePutDownSound)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
            }

            // Products recognised by ProductDetails play a sound chosen by ID. IDs 249, 271 and
            // 248 each have their own sound, and 248 plays two. Other IDs stay silent.
            if (productDetails != null && wrongDelivery == true)
            {
                switch (productDetails.GetComponent<ProductDetails>().ID)
                {
                    case 249:
                        SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                        break;
                    case 271:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 248:
                        SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                        SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                        break;
                }
            }

            // Ingredients play the pick sound only for IDs 52, 53 and 56, and only when
            // shouldPlaySFX was set during the drag.
            if (ingredientDetails != null && wrongDelivery == true && shouldPlaySFX)
            {
                switch (ingredientDetails.GetComponent<IngredientDetails>().ID)
                {
                    case 53:
                    case 56:
                    case 52:
                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        break;
                }
            }
            // The sound flags go back to their defaults. wrongDelivery returns to true, so a later
            // drop is treated as a wrong delivery unless other code clears the flag.
            shouldPlaySFX = false;
            wrongDelivery = true;
            playPlatePutDownSound = false;
        }
    }

    /// <summary>
    /// Shows the hidden source item again and ends the item selection. The selected object itself
    /// is left alone. It is safe with no item selected; only isItemSelected is cleared then.
    /// </summary>
    public void EnableItem()
    {
        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }

            if (itemSelected.name.Equals("Main Beverage"))
            {
                if (itemSelected.transform.parent != null)
                {
                    if (itemSelected.transform.parent.Find("Shadow") != null)
                    {
                        itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                    }
                }
            }

            // Returning a Danish pastry shows its shadow slot again, at index totalCakeSlices
            // minus the pastries left, floored at 0, and plays the pick sound.
            if (itemSelected.name.Contains("SpecialItem2"))
            {
                int temp = Global.totalCakeSlices - Global.BreakfastDanishPastryCount;
                if (temp < 0)
                {
                    temp = 0;
                }
                SpecialItem2.instance.shadowObj[temp].gameObject.SetActive(true);
                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
            }

            itemSelected.SetActive(true);
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;

            itemSelected = null;
        }
        isItemSelected = false;
    }
}
