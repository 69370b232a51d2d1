/*
 * Handles the release of a tap or drag in the kitchen. A ray decides whether the held object
 * landed on a plate or item slot, a customer, the dust bin or empty space, and the matching branch
 * places, serves, discards or returns it. OnMouseUpCustom and OnMouseUpCustom1 are two versions of
 * this release handler: the first places through PutSelectedToTarget and resetSelected, the second
 * through PutSelectedToTarget1 and resetSelected1. Class fields such as selectedObject,
 * itemSelected, moved, matched, shouldMove, scaleX/scaleY, doScale and canMatchWithCustomers carry
 * the drag up to this point. Both handlers clear the per-drag flags before they finish, so the
 * next drag starts clean. The first handler also restores highlight scales, checks missions and
 * achievements, and moves the onboarding tutorial on.
 */
using UnityEngine;

public partial class RamenStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Release handler built around the SelectAndPut input mode. Whatever was hit, it first shows
    /// the closed dust bin sprite and clears Global.isTapped, so neither stays set after the finger
    /// lifts.
    /// </summary>
    public void OnMouseUpCustom()
    {
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);
        Global.isTapped = false;
        if (inputType == InputType.SelectAndPut)
        {
            // moved separates a drag, handled here, from a plain tap, handled in the else branch
            // further down.
            if (moved)
            {
                // The ray starts at z = -5 under the held object's x and y and travels 5 units
                // along +z. It only reaches colliders between z = -5 and z = 0 beneath the object,
                // not beneath the cursor. The result lands in the hit1 field.
                Vector3 rayPos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                if (Physics.Raycast(rayPos, Vector3.forward, out hit1, 5f))
                {
                    // Hitting anything other than the popup itself closes an open refill popup as
                    // not purchased.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("RefillMochiButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        // The gem cost is indexed by the upgrade level of the city's first product
                        // upgrade. For example, level 2 shows refillCostRamen_Mochi[2].
                        // refillSpecialItem is hidden while the popup is open and can reappear
                        // further down when RamenMochiCount is zero or less.
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                        refillSpecialItem.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }

                    // && binds tighter than ||, so this reads as (name contains "Item" but not
                    // "SpecialItem") or name contains "Plate" or "Bowl". A "SpecialItem" collider
                    // therefore falls through to the customer, dust bin or reset branches.
                    if (hit1.collider.gameObject.name.Contains("Item") && !hit1.collider.gameObject.name.Contains("SpecialItem") || (hit1.collider.gameObject.name.Contains("Plate") || hit1.collider.gameObject.name.Contains("Bowl")))
                    {
                        Debug.Log("Came Here 1");
                        if (selectedObject != null)
                        {
                            Debug.Log("Came Here 2");
                            if (!isItemSelected)
                            {
                                // Dropping onto an "Item" child targets its parent, and only when
                                // that parent has PlateDetails. Otherwise this branch does nothing
                                // and no reset or send-back is started.
                                if (hit1.collider.gameObject.name.Contains("Item"))
                                {
                                    if (hit1.collider.transform.parent != null && hit1.collider.transform.parent.GetComponent<PlateDetails>())
                                        //check if the product already exist in the plate BOWL
                                    {
                                        PutSelectedToTarget(hit1.collider.transform.parent);
                                    }
                                }
                                else if (selectedObject.GetComponent<IngredientDetails>() && selectedObject.GetComponent<IngredientDetails>().ID == 119)
                                {
                                    // Ingredient ID 119 goes to the parent plate when the parent's
                                    // PlateDetails ID is 9 or more, and to the hit collider's own
                                    // transform otherwise. For example, parent plate ID 10 targets
                                    // the parent, while plate ID 4 targets the hit transform.
                                    if (hit1.collider.transform.parent != null && hit1.collider.transform.parent.GetComponent<PlateDetails>()&& hit1.collider.transform.parent.GetComponent<PlateDetails>().ID>=9)
                                        //check if the product already exist in the plate BOWL
                                    {
                                        PutSelectedToTarget(hit1.collider.transform.parent);
                                    }
                                    else
                                    {
                                        PutSelectedToTarget(hit1.collider.transform);
                                    }
                                }
                                else
                                {
                                    // Every other drop on a Plate or Bowl collider uses the hit
                                    // transform itself. PutSelectedToTarget reads its first child,
                                    // so that transform needs at least one child.
                                    PutSelectedToTarget(hit1.collider.transform);
                                }

                                //put the new item in new bowl
                            }
                            else
                            {
                                if (selectedObject != null)
                                {
                                    // With an item selected, only ingredient ID 118 is placed, and
                                    // only when the hit's parent has PlateDetails. Every other
                                    // combination sets shouldMove, which starts TraverseBack near
                                    // the end of this method.
                                    if (selectedObject.GetComponent<IngredientDetails>() && selectedObject.GetComponent<IngredientDetails>().ID == 118 && hit1.collider.transform.parent.GetComponent<PlateDetails>())
                                    {
                                        Debug.Log("Came Here 3");
                                        // The plate ID must be in the inclusive range 6 to 8. For
                                        // example, ID 7 accepts the ingredient and ID 9 sends it
                                        // back.
                                        if (hit1.collider.transform.parent.GetComponent<PlateDetails>().ID >= 6 && hit1.collider.transform.parent.GetComponent<PlateDetails>().ID <= 8)
                                        {
                                            Debug.Log("Came Here 4");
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
                            }
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        Transform customerObj = hit1.collider.transform;
                        MoveCustomer customer = customerObj.GetComponent<MoveCustomer>();
                        // Serving is attempted only when the customer is neither arriving nor
                        // leaving, customer matching is allowed, and the held object is not
                        // "Noodles" or "Noodles_Burnt". CheckProduct compares itemSelected, not
                        // selectedObject, against the customer.
                        if (!customer.isComing && !customer.isGoing && canMatchWithCustomers && !selectedObject.name.Equals("Noodles") && !selectedObject.name.Equals("Noodles_Burnt"))
                        {
                            CheckProduct(customerObj, itemSelected.transform);
                        }
                        // Cleared after any customer hit, so one drag gets at most one serving
                        // attempt.
                        canMatchWithCustomers = false;

                        // matched decides the outcome. False returns the held object through
                        // resetSelected with checkWithPlate off. True re-enables the source item
                        // and restores the order display scale.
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
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // A drop on the dust bin is handed entirely to HandleDustBin.
                        HandleDustBin();
                    }
                    else
                    {
                        // A drop on any other collider returns the held object to where it came
                        // from.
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
                // Tap path: EnableItem runs first, then a ray from the camera through the cursor
                // with no length limit replaces the short object-based ray of the drag path.
                EnableItem();
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    if (isRefillButtonPressed && hit.collider.gameObject.name.Equals("RefillMochiButton"))
                    {
                        // Only the tap path disables the dust bin collider when it opens the
                        // refill popup. This path also leaves refillSpecialItem visible.
                        dustbin.GetComponent<BoxCollider>().enabled = false;
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                }
                // After a tap, any held object is always returned, whatever the ray hit.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }

        // Cleared on every release, whatever the input type, so the next press starts without a
        // stale drag or match.
        moved = false;
        matched = false;


        // Shows the refill button again once the mochi stock is used up, which also undoes the
        // hiding done when the popup opened.
        if (Global.RamenMochiCount <= 0 && !refillSpecialItem.activeSelf)
        {
            refillSpecialItem.SetActive(true);
        }


        // Gyoza plates, slabs and trays go back to their stored original x/y scales, and each
        // keeps its current z scale.
        for (int i = 0; i < gyozaPlate.Length; i++)
        {
            gyozaPlate[i].transform.localScale = new Vector3(gyozaOriginalScale, gyozaOriginalScale, gyozaPlate[i].transform.localScale.z);
        }

        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
        }
        for (int i = 0; i < tray.Length; i++)
        {
            tray[i].transform.localScale = new Vector3(trayOriginalScale, trayOriginalScale, tray[i].transform.localScale.z);
        }

        // With 9 or more pans filled, the flag is set and missions are checked again. This repeats
        // on every release while the count stays at 9 or more.
        int totalPlateFilled = HowManyPansAreFilled();
        if (totalPlateFilled >= 9)
        {
            Global.IsAsianNinePanAreUsedOnce = true;
            MissionSystemManager.instance.CheckMissions();
        }
        // The play-time achievement is checked on every release, not only after a serve.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

        // shouldMove is set by any placement branch that refused the drop. It is consumed once
        // here: TraverseBack animates the object back, and plate particles are enabled only when
        // nothing needs to go back.
        if (shouldMove)
        {
            shouldMove = false;
            StartCoroutine(TraverseBack());
        }
        else
        {
            EnablePlateParticle();
        }

        // During onboarding, each placement or release step either advances or falls back. If an
        // ingredient landed on a plate this release, it moves to its serve step. For example,
        // placeNori leads to serveTakoyakiNoriToCustomer. Otherwise the same step is hidden and
        // the previously shown step is displayed again.
        if (OnBoarding.instance.onBoardingPlaying)
        {
            if (ingredientSetOnPlate)
            {
                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.placeKombuchaTea)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.placeKombuchaTea);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveGyozaKombuchaTeaToCustomer);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.releaseOnigiri)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.releaseOnigiri);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveOnigiri);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.placeNori)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.placeNori);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveTakoyakiNoriToCustomer);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.releaseNoodles)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.releaseNoodles);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveRamenToCustomer);
                }
                // Both the ingredient flag and previousBoardingID are reset, so the next release
                // starts from defaultID.
                ingredientSetOnPlate = false;
                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
            }
            else
            {
                // No ingredient was placed, so the current step is hidden and previousBoardingID
                // is shown in its place. That is the last value before it is reset to defaultID
                // just below.
                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.placeKombuchaTea)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.placeKombuchaTea);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.releaseOnigiri)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.releaseOnigiri);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.placeNori)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.placeNori);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.releaseNoodles)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.releaseNoodles);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
            }
        }
    }

    /// <summary>
    /// Second release handler. It restores hidden source visuals, resets highlight scales, sorts
    /// the held object by component, and returns frying-pan objects before resolving the drop. It
    /// then plays a return sound chosen from that sorting.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        // doScale is turned off for the release and turned back on wherever a held object's saved
        // scale is restored.
        doScale = false;
        if (itemSelected != null)
        {
            // Source visuals hidden at pick-up are shown again. An "Item" object gets its parent's
            // sprite back. Gyoza and takoyaki plates get both sprites back only while they are
            // still parented. A beverage gets its shadow back and the glass return sound.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            if (itemSelected.transform.name.Equals("Gyoza_Plate")|| itemSelected.transform.name.Equals("Takoyaki_Plate"))
            {
                if (itemSelected.transform.parent != null)
                {
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            if (itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null)
            {
                itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
            }
        }

        if (selectedObject != null)
        {
            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
            }

            // scaledObj holds the single object enlarged as a hover target. It is put back to its
            // original x/y scale and dropped.
            if (scaledObj != null && scaledObj.objTransform != null)
            {
                scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                scaledObj = null;
            }

            // The kind of held object is recorded before anything below can set selectedObject to
            // null, so the sounds at the end still know what was held. The first match wins:
            // ProductManager, then IngredientDetails, then ProductDetails.
            GameObject selList = null, selProd = null, selMat = null;

            if (selectedObject != null)
            {
                if (selectedObject.GetComponent<ProductManager>())
                {
                    selList = selectedObject;
                }
                else if (selectedObject.GetComponent<IngredientDetails>())
                {
                    selMat = selectedObject;
                }
                else if (selectedObject.GetComponent<ProductDetails>())
                {
                    selProd = selectedObject;
                }
            }

            // An object sitting in a frying pan is always sent back. The pan is reset as a wrong
            // placement, and the object returns to itemPos with its saved scale. Then
            // scaleX/scaleY are zeroed and selectedObject becomes null, so the drag branch below,
            // which needs selectedObject, does not run for it.
            if (selectedObject != null && selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<FryingPanDetails>())
            {
                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                selectedObject.transform.position = itemPos;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }

            // This return leaves the whole method, so moved, matched, the sound flags and
            // ProductManager.added keep their values while the result screen is open or
            // GameManager.canGoInside is false.
            if (resultScreen.activeSelf || !GameManager.canGoInside)
            {
                return;
            }

            if (inputType == InputType.SelectAndPut)
            {
                if (moved && selectedObject != null)
                {
                    Vector3 rayPos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                    if (Physics.Raycast(rayPos, Vector3.forward, out hit1, 5f))
                    {
                        // A hit on "BG Overlay" also ends the method at once, with the same flags
                        // left uncleared.
                        if (hit1.collider.gameObject.name.Equals("BG Overlay"))
                        {
                            return;
                        }
                        // Read as Item or Plate or (BrothPot and not NoodlesPotChunk), because &&
                        // binds before ||.
                        if (hit1.collider.gameObject.name.Contains("Item") || hit1.collider.gameObject.name.Contains("Plate") || hit1.collider.gameObject.name.Contains("BrothPot") && !hit1.collider.gameObject.name.Contains("NoodlesPotChunk"))
                        {
                            if (selectedObject != null)
                            {
                                if (!isItemSelected)
                                {
                                    // As in the first handler, an "Item" hit targets a
                                    // PlateDetails parent. If the parent has no PlateDetails,
                                    // nothing is placed.
                                    if (hit1.collider.gameObject.name.Contains("Item"))
                                    {
                                        //check if the product already exist in the plate BOWL
                                        if (hit1.collider.transform.parent != null && hit1.collider.transform.parent.GetComponent<PlateDetails>())
                                        {
                                            PutSelectedToTarget1(hit1.collider.transform.parent);
                                        }
                                    }
                                    else
                                    {
                                        PutSelectedToTarget1(hit1.collider.transform);
                                    }
                                    //put the new item in new bowl
                                }
                                else
                                {
                                    // With an item selected, the dragged object is destroyed once
                                    // its saved scale is restored. The source item is made visible
                                    // again and the selection flags are cleared.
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
                                        Destroy(selectedObject);
                                        scaleX = 0;
                                        scaleY = 0;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                }
                            }
                        }
                        else if (hit1.collider.gameObject.name.Contains("Customer"))
                        {
                            Transform customerObj = hit1.collider.transform;
                            MoveCustomer customer = customerObj.GetComponent<MoveCustomer>();
                            // Unlike the first handler, this one has no noodle-name check, so any
                            // held object may be checked against the customer.
                            if (!customer.isComing && !customer.isGoing && canMatchWithCustomers)
                            {
                                CheckProduct(customerObj, itemSelected.transform);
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
                                // On a match, every entry in scaleCustomers is restored to its
                                // original x/y with z set to 1, and customerScaledObj is cleared.
                                for (int i = 0; i < scaleCustomers.Length; i++)
                                {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                    customerScaledObj = null;

                                }
                            }
                            matched = false;
                        }
                        else if (hit1.collider.gameObject.name.Contains("DustBin"))
                        {
                            HandleDustBin();
                        }
                        else
                        {
                            // Any other hit drops the item selection and returns the held object.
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
                    // Runs when there was no drag, and also when the frying-pan branch above
                    // already set selectedObject to null. A remaining held object is reset and
                    // then destroyed.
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
                        if (itemSelected != null)
                        {
                            // A SpecialItem2 object released without a drop plays the pick sound
                            // as it reappears.
                            if (itemSelected.name.Contains("SpecialItem2"))
                            {
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                            }
                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                            itemSelected.SetActive(true);
                            itemSelected = null;
                        }
                    }
                    // Also catches an itemSelected left set while isItemSelected was already
                    // false.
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

            // With no mochi left, the refill item is shown and the first SpecialItem2 shadow is
            // hidden.
            if (Global.RamenMochiCount <= 0)
            {
                if (!refillSpecialItem.activeSelf)
                {
                    refillSpecialItem.SetActive(true);
                }
                SpecialItem2.instance.shadowObj[0].gameObject.SetActive(false);
            }
            // Return sounds play only while wrongDelivery is true. It is set back to true at the
            // end of each release, so any false value lasts for one release only.
            if (selList != null && wrongDelivery)
            {
                if (playPlatePutDownSound)
                {
                    // selectedObject may already be null here. In that case, and for any parent
                    // not named "Broth Pot", the soup return sound plays.
                    if (selectedObject != null && selectedObject.gameObject.transform.parent.name.Contains("Broth Pot"))
                    {
                        SoundManager.instance.PlaySFX(SoundState.SFX_ON_PLATE);
                    }
                    else
                    {
                        SoundManager.instance.PlaySFX(SoundState.SFX_SOUP_RETURN);
                    }
                }

            }
            if (selProd != null && wrongDelivery)
            {
                // The product ID picks the put-down sound. IDs not listed here play nothing.
                switch (selProd.GetComponent<ProductDetails>().ID)
                {
                    case 678:
                    case 680:
                    case 690:
                    case 691:
                        SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_DUMPLING_VESSEL_DROP);
                        break;
                    case 699:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 679:
                        SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                        break;
                    case 700:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 702:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 701:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    default:
                        break;
                }
            }
            if (selMat != null && wrongDelivery && shouldPlaySFX)
            {
                // Only ingredient IDs 116 and 121 make a sound. Every other ID, listed or not,
                // stays silent.
                switch (selMat.GetComponent<IngredientDetails>().ID)
                {
                    case 116:
                    case 121:
                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        break;
                    case 115:
                    case 117:
                    case 119:
                    case 122:
                        break;
                    default:
                        break;
                }
            }
            // The per-release sound flags are reset so the next release starts from the same
            // defaults.
            shouldPlaySFX = false;
            wrongDelivery = true;
            playPlatePutDownSound = false;
        }

        // Cleared on every path except the early returns above.
        ProductManager.added = false;
    }

    /// <summary>
    /// Places the held object on plate t and reads the plate's verdict. t's first child must exist,
    /// and its ProductManager receives any ingredient ID and exposes a matched flag. A missing
    /// ProductManager or a burnt noodle sets shouldMove, so the object travels back after the
    /// release.
    /// </summary>
    void PutSelectedToTarget(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            int ingredientID = selectedObject.GetComponent<IngredientDetails>().ID;
            // GetChild(0) requires t to have at least one child.
            if (t.GetChild(0).GetComponent<ProductManager>())
            {
                t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForRamenStreet(ingredientID);
            }
            else
            {
                shouldMove = true;
            }
        }

        if (t.GetChild(0).GetComponent<ProductManager>())
        {
            // matched on the child ProductManager decides the outcome, and it is cleared
            // afterwards so the next drop is judged fresh.
            if (t.GetChild(0).GetComponent<ProductManager>().matched)
            {
                string selectedNoodle1 = "Noodles_Cooked";

                // Cooked noodles coming from a frying pan are accepted. The pan is reset as a
                // right placement, the sprite is cleared, the object moves to itemPos with its
                // saved scale, and StopParticle runs for the plate's ID. t must therefore carry
                // PlateDetails.
                if (selectedObject.name.Equals(selectedNoodle1))
                {
                    int plateID = t.GetComponent<PlateDetails>().ID;
                    if (selectedObject.transform.parent.GetComponent<FryingPanDetails>() && selectedObject.name.Equals(selectedNoodle1))
                    {
                        selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                        StartCoroutine(StopParticle(plateID));
                    }
                }
                else if (selectedObject.name.Equals("Noodles_Burnt"))
                {
                    // Burnt noodles are sent back even when the plate reports a match.
                    shouldMove = true;
                }
                else
                {
                    // For any other matched object, checkWithPlate is turned on before
                    // resetSelected. If the source item sits under a BeverageManager two levels
                    // up, that dispenser is reset with the item's BeverageDispenser ID first.
                    checkWithPlate = true;

                    if (itemSelected != null)
                        if (itemSelected.transform.parent != null)
                            if (itemSelected.transform.parent.parent != null)
                                if (itemSelected.transform.parent.parent.GetComponent<BeverageManager>())
                                {
                                    itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
                                    itemSelected.SetActive(true);
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }
                    resetSelected();
                }
                t.GetChild(0).GetComponent<ProductManager>().matched = false;
            }
            else if (selectedObject.name.Equals("Noodles_Burnt"))
            {
                shouldMove = true;
            }
            else
            {
                // With no match, the object is still returned through resetSelected, but with
                // checkWithPlate on.
                checkWithPlate = true;
                resetSelected();
            }
        }
        else
        {
            // A first child without a ProductManager means the drop is refused and the object
            // travels back.
            shouldMove = true;
        }
    }

    /// <summary>
    /// Version of PutSelectedToTarget used by OnMouseUpCustom1. It reads t's first child
    /// ProductManager without checking it exists. It restores the source item before the match is
    /// read. A refused object is reset in place rather than sent back through shouldMove.
    /// </summary>
    void PutSelectedToTarget1(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForRamenStreet(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        // The source item is shown again, and the selection and drag flags are cleared before the
        // plate's verdict is read.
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
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            string selectedNoodle = "Noodles_Cooked";

            if (selectedObject.name.Equals(selectedNoodle))
            {
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>() && selectedObject.name.Equals(selectedNoodle))
                {
                    // The plate's "Item" child must have a ProductManager. If that list already
                    // contains ingredient 114, the cooked noodles are refused: the pan resets as a
                    // wrong placement, and only the object's scale is restored, not its position.
                    Transform itemInFrontOfNoodleChild = t.Find("Item");

                    if (!itemInFrontOfNoodleChild.GetComponent<ProductManager>().ingredientIDs.Contains(114))
                    {
                        selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                    }
                    else
                    {
                        selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                    }

                }
            }
            else if (selectedObject.name.Equals("Noodles_Burnt"))
            {

            }
            else
            {
                // Any other matched object is destroyed after its scale is restored.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            // Cleared so the next drop on this plate is evaluated fresh.
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else if (selectedObject.name.Equals("Noodles_Burnt"))
        {
            // Unmatched burnt noodles return to itemPos with their saved scale, and doScale is
            // turned back on.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            selectedObject.transform.position = itemPos;
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
        }
        else
        {
            // Every other unmatched object is returned through resetSelected1.
            resetSelected1();
        }
    }
}
