/*
 * Resolves the end of a drag or tap in the Space Street kitchen scene through two release
 * handlers, OnMouseUpCustom and OnMouseUpCustom1, plus the helper EnableItem. When the pointer was
 * dragged, a handler casts a short ray straight through the dragged object and branches on the
 * name of the collider it meets: plate, customer, storage slot, dustbin or anything else. Each
 * branch either hands the object to a placement, delivery or reset helper, or fills a storage slot
 * directly. The handlers share per-drag fields with the rest of the class, chiefly selectedObject,
 * itemSelected, isItemSelected, moved, matched, canMatchWithCustomers, scaleX and scaleY. Those
 * fields are cleared here so the next drag starts fresh.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facebook.Unity;
using DG.Tweening;

public partial class SpaceStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// First release handler. In SelectAndPut mode it decides where the dropped object goes, and in
    /// any other input type it goes straight to the shared cleanup further down. It ends by either
    /// starting the TraverseBack coroutine, when some branch set shouldMove, or calling
    /// EnablePlateParticle.
    /// </summary>
    public void OnMouseUpCustom()
    {
        // The dustbin is switched back to its closed look before any branch runs, so the lid shows
        // closed even when the drop lands somewhere else.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);

        // Global.isTapped is cleared at the very start, so every other reader sees the press as
        // over, whatever the branches below decide.
        Global.isTapped = false;
        if (inputType == InputType.SelectAndPut)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (moved)
            {
                RaycastHit hit;
                // The probe starts at the dragged object's own x and y, not at the pointer, and at
                // z = -5 runs 5 units along +z. For an object at (2, 1, 0.3) it tests the segment
                // from (2, 1, -5) to (2, 1, 0). This line needs selectedObject to be set whenever
                // moved is true.
                Vector3 v = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                // hit1 is a field, so the collider found here stays readable by the rest of the
                // class after this call. When nothing is hit, none of the branches below run and
                // the selection is left as it is for the cleanup.
                if (Physics.Raycast(v, Vector3.forward, out hit1, 5f))
                {
                    // Any hit other than the refill popup itself dismisses an open popup through
                    // the not-purchased path. Dropping anywhere else therefore closes it.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup"))
                    {
                        if (InGameState.instance.refillPopup.activeSelf)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    // The refill popup only opens when isRefillButtonPressed was set earlier in
                    // the press and the drop lands on the refill button. The popup is snapped to
                    // refillPopupPos, and the refill item is hidden while the popup shows.
                    if (isRefillButtonPressed)
                    {

                        if (hit1.collider.gameObject.name.Equals("TessaractChurrosRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
                            InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButton.SetActive(true);
                            // The gem cost is picked by the current city's upgrade level of
                            // productUpgrade[2]. At level 2 the text shows
                            // refillCostTessaractChurros[2], so the array must be at least as long
                            // as the highest level plus one.
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                            refillSpecialItem.SetActive(false);

                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }
                    // A collider named "PlateChunk…" also contains "Plate" but fails this test. It
                    // moves on through the Customer, Storage and DustBin tests and normally ends
                    // in the final reset branch.
                    if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                    {
                        if (!hit1.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (selectedObject != null)
                            {
                                // A plain dragged object is placed onto the plate. When the drag
                                // came from a picked-up item (isItemSelected), nothing is placed,
                                // and shouldMove makes the cleanup start TraverseBack instead.
                                if (!isItemSelected)
                                {
                                    PutSelectedToTarget(hit1.collider.transform);
                                    // These global flags are only computed while still false, so a
                                    // later drop never clears them. CheckMissions runs on each
                                    // plate drop until the tabletop flag first turns true, while
                                    // CheckForMainDishSpaceStreet runs on every plate drop.
                                    if (!Global.isMainDishMadeInKitchen)
                                    {
                                        Global.isMainDishMadeInKitchen = CheckForMainDishMade();
                                    }
                                    CheckForMainDishSpaceStreet();
                                    if (!Global.isFillTheTabletopWithDifferentDishes)
                                    {
                                        Global.isFillTheTabletopWithDifferentDishes = CheckTableTopForDifferentDishes();
                                        MissionSystemManager.instance.CheckMissions();
                                    }
                                }
                                else
                                {
                                    if (selectedObject != null)
                                    {
                                        shouldMove = true;
                                    }
                                }
                            }

                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        // A customer only takes the delivery when it is neither arriving nor
                        // leaving and canMatchWithCustomers is set. The delivered transform is
                        // itemSelected, not selectedObject, so itemSelected must be non-null
                        // whenever this check passes.
                        Transform customer = hit1.collider.transform;
                        MoveCustomer move = customer.GetComponent<MoveCustomer>();
                        if (!move.isComing && !move.isGoing)
                        {
                            if (canMatchWithCustomers)
                            {
                                // The six steak, crab and burrito names, raw or burnt, are never
                                // offered to a customer here. They skip CheckProduct and fall
                                // through to the matched test below.
                                if (!selectedObject.name.Equals("GrilledSpaceCrab") && !selectedObject.name.Equals("GrilledSpaceCrab_Burnt") &&
                                    !selectedObject.name.Equals("StarSteak") && !selectedObject.name.Equals("StarSteak_Burnt") &&
                                    !selectedObject.name.Equals("AstroBurrito") && !selectedObject.name.Equals("AstroBurrito_Burnt"))
                                {
                                    CheckProduct(customer, itemSelected.transform);
                                    // A delivery while the drag-steak-to-customer onboarding step
                                    // is playing ends onboarding and marks it done. With Time.time
                                    // = 50 and timeBeforeOnBoarding = 10, startTime becomes 38, so
                                    // the customer timer sees 12 seconds as already elapsed. The
                                    // dustbin collider is switched on here so the bin becomes a
                                    // drop target.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragStarSteakToCustomer && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragStarSteakToCustomer);
                                        Global.IsSpaceStreetGamePlayBoardingDone = true;
                                        OnBoarding.instance.onBoardingPlaying = false;
                                        CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
                                        dustbin.GetComponent<BoxCollider>().enabled = true;
                                    }
                                }

                            }
                        }
                        // Cleared whatever happened above, so each release gets at most one match
                        // attempt. Another match needs something else to set the flag again.
                        canMatchWithCustomers = false;
                        // matched is read after the check. If it is still false, the object goes
                        // back through resetSelected. Otherwise the source item is shown again and
                        // the order scale is reset.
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
                    else if (hit1.collider.gameObject.name.Contains("Storage") && !OnBoarding.instance.onBoardingPlaying)
                    {
                        // Storage drops are ignored while onboarding plays. Only the three exact
                        // cooked names fill a slot; burnt or other names just set shouldMove.
                        Transform storage = hit1.collider.transform;
                        string starSteak = "StarSteak";
                        string grilledSpaceCrab = "GrilledSpaceCrab";
                        string astroBurrito = "AstroBurrito";

                        if (selectedObject != null && !selectedObject.name.Contains("Item"))
                        {
                            if (selectedObject.name.Equals(starSteak) || selectedObject.name.Equals(grilledSpaceCrab) ||
                                selectedObject.name.Equals(astroBurrito))
                            {
                                // The slot's collider is switched off so it counts as occupied,
                                // and its first child becomes the stored copy. The child takes the
                                // dropped object's name, ID, price, XP and sprite.
                                hit1.collider.enabled = false;
                                GameObject temp = storage.GetChild(0).gameObject;
                                temp.SetActive(true);
                                if (selectedObject.name.Equals(starSteak))
                                {
                                    temp.name = starSteak;
                                    // The ID follows the dropped name: 108 for StarSteak, 109 for
                                    // GrilledSpaceCrab and 110 for AstroBurrito. The same order
                                    // picks ingredientUpgrade index 0, 1 or 2 and the XP key.
                                    temp.GetComponent<IngredientDetails>().ID = 108;
                                    IngredientUpgrade _ingredientUpgradeInside = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                    // The price comes from the current upgrade level of that
                                    // ingredient in this city. At upgradeLevel 1 the stored copy
                                    // takes price[1].
                                    temp.GetComponent<IngredientDetails>().price = _ingredientUpgradeInside.price[_ingredientUpgradeInside.upgradeLevel];
                                    temp.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[108];
                                    SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                }
                                else if (selectedObject.name.Equals(grilledSpaceCrab))
                                {
                                    temp.name = grilledSpaceCrab;
                                    temp.GetComponent<IngredientDetails>().ID = 109;
                                    IngredientUpgrade _ingredientUpgradeInside2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                    temp.GetComponent<IngredientDetails>().price = _ingredientUpgradeInside2.price[_ingredientUpgradeInside2.upgradeLevel];
                                    temp.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[109];
                                    SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                }
                                else if (selectedObject.name.Equals(astroBurrito))
                                {
                                    temp.name = astroBurrito;
                                    temp.GetComponent<IngredientDetails>().ID = 110;
                                    IngredientUpgrade _ingredientUpgradeInside3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                                    temp.GetComponent<IngredientDetails>().price = _ingredientUpgradeInside3.price[_ingredientUpgradeInside3.upgradeLevel];
                                    temp.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[110];
                                    SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                }
                                temp.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
                                // The source is cleaned up by where the object came from. A frying
                                // pan parent resets itself. A storage parent gets its collider
                                // back, and the dragged original is blanked: ID -1, price 0,
                                // renamed "Cooked Ingredients".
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
                                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                                    }
                                }
                                // The dragged original is parked at itemPos with no sprite, its
                                // pre-drag scale is restored from scaleX and scaleY, and it is
                                // deactivated. scaleX and scaleY are then zeroed.
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                selectedObject.SetActive(false);
                                scaleX = 0;
                                scaleY = 0;
                                doScale = true;
                                if (Global.isAutoCookerEnabledForSpaceStreet)
                                {
                                    // With the auto cooker enabled, a grandparent holding
                                    // AutoCookerManager gets its slot reset by name: 0 for
                                    // StarSteak, 1 for GrilledSpaceCrab, 2 for AstroBurrito. An
                                    // object coming from storage was renamed above, so none of
                                    // these name tests match for it.
                                    if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                    {
                                        if (selectedObject.name.Contains("StarSteak"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                        }
                                        if (selectedObject.name.Contains("GrilledSpaceCrab"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                        }
                                        if (selectedObject.name.Contains("AstroBurrito"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                                        }
                                    }
                                }
                                // Clearing the reference here keeps the later reset and scale code
                                // from acting on the object now parked in the slot.
                                selectedObject = null;
                            }//...grillerspacecrab_burnt,astroburrito_burnt,starsteak_burnt...//
                            else if (selectedObject.name.Equals("GrilledSpaceCrab_Burnt") || selectedObject.name.Equals("AstroBurrito_Burnt") || selectedObject.name.Equals("StarSteak_Burnt"))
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
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // Dustbin drops are handled entirely by HandleDustBin.
                        HandleDustBin();
                    }
                    else
                    {
                        // Any other collider sends the selection back through resetSelected, with
                        // checkWithPlate cleared first.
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
                // No movement means a tap. The source item is shown again first, then a pointer
                // ray through the main camera is used only for the refill popup logic, mirroring
                // the dragged case.
                EnableItem();
                Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit _hit;
                if (Physics.Raycast(_ray, out _hit))
                {
                    if (!_hit.collider.gameObject.name.Equals("Refill_Popup"))
                    {
                        if (InGameState.instance.refillPopup.activeSelf)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    if (isRefillButtonPressed)
                    {
                        if (_hit.collider.gameObject.name.Equals("TessaractChurrosRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
                            InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButton.SetActive(true);
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                            refillSpecialItem.SetActive(false);

                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }
                }



                // After a tap, any selection is always sent back, since nothing was dropped
                // anywhere.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }
        // Shared cleanup for every release through this handler, whatever branch ran above.
        moved = false;
        matched = false;
        // With no churros left, the refill item is shown. ComputeSize is only called on the
        // release that turns it on, while the first shadow slot is hidden every time.
        if (Global.TessaractChurrosCount <= 0)
        {
            if (!refillSpecialItem.activeSelf)
            {
                refillSpecialItem.SetActive(true);
                InGameState.instance.ComputeSize();
            }
            SpecialItem2.instance.shadowObj[0].SetActive(false);
        }
        #region SEND_PLATE_BACK_TO_SCREEN
        // Every plate returns to platesOrignalScale on x and y, keeping its own z. This undoes any
        // enlargement shown while hovering during the drag.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);

        }
        #endregion
        #region CHECK_FOR_PLAYTIME_GPACHIEVEMENT
        // The play-time achievement is checked on every release of this handler.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

        #endregion
        // shouldMove is consumed here, so only one TraverseBack starts per release. When it was
        // not set, the plate particle is enabled instead.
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
    /// Second release handler. Almost everything after the first block only runs while
    /// selectedObject is set. The early returns below skip its closing reset of moved, matched,
    /// wrongDelivery and the sound flags.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        // doScale is cleared before anything else, including the early returns.
        doScale = false;
        if (itemSelected != null)
        {
            // The source item is shown again up front. A child named "Item" also gets its parent's
            // renderer back, and a "Main Beverage" gets its parent's Shadow child and a
            // glass-return sound.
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
        if (selectedObject != null)
        {
            // A cooked dish picked up from a StorageDetails parent plays the storage sound on
            // release, whatever the drop target turns out to be.
            if (selectedObject.transform.name.Contains("StarSteak") || selectedObject.transform.name.Contains("GrilledSpaceCrab") || selectedObject.transform.name.Contains("AstroBurrito"))
            {
                if (selectedObject.transform.parent != null)
                {
                    if (selectedObject.transform.parent.GetComponent<StorageDetails>())
                    {
                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                    }
                }
            }

            for (int i = 0; i < slab.Length; i++)
            {

                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
            // The hovered object returns to originalScale on x and y. The reference is only
            // cleared when its transform still exists.
            if (scaledObj != null)
            {
                if (scaledObj.objTransform != null)
                {
                    scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                    scaledObj = null;
                }
            }
            #region SPRITE_CHECK
            // The selection is classified once, before it can be nulled or destroyed below.
            // ProductManager is tested first, then IngredientDetails, then ProductDetails. These
            // locals keep the reference for the sounds at the end.
            GameObject selectedProduct = null;
            GameObject selectedCake = null;
            GameObject selectedIngredient = null;
            if (selectedObject != null)
            {
                if (selectedObject.GetComponent<ProductManager>())
                {
                    selectedProduct = selectedObject;
                }
                else if (selectedObject.GetComponent<IngredientDetails>())
                {
                    selectedIngredient = selectedObject;
                }
                else if (selectedObject.GetComponent<ProductDetails>())
                {
                    selectedCake = selectedObject;
                }
            }
            #endregion
            // While the result screen shows, or inside access is off, the handler leaves the
            // selection and all per-drag flags untouched.
            if (resultScreen.activeSelf || !GameManager.canGoInside)
            {
                return;
            }
            if (inputType == InputType.SelectAndPut)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (moved)
                {
                    RaycastHit hit;
                    // The same downward probe as in the first handler, from the object's x and y
                    // at z = -5 over 5 units.
                    Vector3 v = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                    if (Physics.Raycast(v, Vector3.forward, out hit1, 5f))
                    {
                        // The background overlay ends the handler at once, skipping every reset
                        // below.
                        if (hit1.collider.gameObject.name.Equals("BG Overlay"))
                        {
                            return;
                        }
                        if (hit1.collider.gameObject.name.Contains("Plate"))
                        {
                            if (!hit1.collider.gameObject.name.Contains("PlateChunk"))
                            {
                                if (selectedObject != null)
                                {
                                    // A plain object is placed with PutSelectedToTarget1. A
                                    // dragged copy of a picked-up item is instead destroyed after
                                    // its scale is restored, and the item itself is shown again.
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
                                            Destroy(selectedObject);
                                            scaleX = 0;
                                            scaleY = 0;
                                            doScale = true;
                                            selectedObject = null;
                                        }
                                    }
                                }
                            }
                        }
                        else if (hit1.collider.gameObject.name.Contains("StarSteak"))
                        {
                        }
                        else if (hit1.collider.gameObject.name.Contains("Customer"))
                        {
                            // Unlike the first handler, any dish name may be offered here. On a
                            // match every entry of scaleCustomers is restored to its stored x and
                            // y scale with z = 1, and customerScaledObj is cleared.
                            Transform customer = hit1.collider.transform;
                            MoveCustomer move = customer.GetComponent<MoveCustomer>();
                            if (!move.isComing && !move.isGoing)
                            {
                                if (canMatchWithCustomers)
                                {
                                    CheckProduct(customer, itemSelected.transform);
                                }
                            }
                            canMatchWithCustomers = false;
                            if (!matched)
                            {
                                // On no match the picked-up item is shown again before
                                // resetSelected1 runs.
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
                                for (int i = 0; i < scaleCustomers.Length; i++)
                                {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                    customerScaledObj = null;
                                }
                            }
                            matched = false;
                        }
                        else if (hit1.collider.gameObject.name.Contains("Storage"))
                        {
                            // The same slot-filling rules as in the first handler, without the
                            // onboarding test or sounds. An object whose grandparent holds
                            // AutoCookerManager is not moved to itemPos.
                            Transform storage = hit1.collider.transform;
                            string starSteak = "StarSteak";
                            string grilledSpaceCrab = "GrilledSpaceCrab";
                            string astroBurrito = "AstroBurrito";

                            if (selectedObject != null && !selectedObject.name.Contains("Item"))
                            {
                                if (selectedObject.name.Equals(starSteak) || selectedObject.name.Equals(grilledSpaceCrab) || selectedObject.name.Equals(astroBurrito))
                                {
                                    hit1.collider.enabled = false;
                                    GameObject temp = storage.GetChild(0).gameObject;
                                    temp.SetActive(true);
                                    if (selectedObject.name.Equals(starSteak))
                                    {
                                        temp.name = starSteak;
                                        temp.GetComponent<IngredientDetails>().ID = 108;
                                        IngredientUpgrade _ingredientUpgradeInside = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                        temp.GetComponent<IngredientDetails>().price = _ingredientUpgradeInside.price[_ingredientUpgradeInside.upgradeLevel];
                                        temp.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[108];
                                    }
                                    else if (selectedObject.name.Equals(grilledSpaceCrab))
                                    {
                                        temp.name = grilledSpaceCrab;
                                        temp.GetComponent<IngredientDetails>().ID = 109;
                                        IngredientUpgrade _ingredientUpgradeInside2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                        temp.GetComponent<IngredientDetails>().price = _ingredientUpgradeInside2.price[_ingredientUpgradeInside2.upgradeLevel];
                                        temp.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[109];
                                    }
                                    else if (selectedObject.name.Equals(astroBurrito))
                                    {
                                        temp.name = astroBurrito;
                                        temp.GetComponent<IngredientDetails>().ID = 110;
                                        IngredientUpgrade _ingredientUpgradeInside3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                                        temp.GetComponent<IngredientDetails>().price = _ingredientUpgradeInside3.price[_ingredientUpgradeInside3.upgradeLevel];
                                        temp.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[110];
                                    }
                                    temp.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                    #region AUTOCOOKER_PANS_AND_STOVE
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
                                    #endregion


                                    if (!selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                    {
                                        selectedObject.transform.position = itemPos;
                                    }
                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    selectedObject.SetActive(false);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    if (Global.isAutoCookerEnabledForSpaceStreet)
                                    {
                                        if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                        {
                                            if (selectedObject.name.Contains("StarSteak"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                            }
                                            if (selectedObject.name.Contains("GrilledSpaceCrab"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                            }
                                            if (selectedObject.name.Contains("AstroBurrito"))
                                            {
                                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                                            }
                                        }
                                    }
                                    selectedObject = null;
                                }
                                else if (selectedObject.name.Contains("StarSteak"))
                                {
                                    resetSelected1();
                                }
                                else if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
                                    selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
                                {
                                    selectedObject.transform.position = itemPos;
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;

                                    selectedObject = null;
                                }
                                else
                                {
                                    // Anything else dropped on storage is destroyed after its
                                    // scale is restored. The picked-up item it came from is shown
                                    // again and the customer match is cancelled.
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
                                    scaleX = 0;
                                    scaleY = 0;
                                    selectedObject = null;
                                    doScale = true;


                                }
                            }
                            else
                            {
                                // Objects whose name contains "Item" get the same treatment:
                                // restore the source item, then destroy the dragged object.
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
                        else if (hit1.collider.gameObject.name.Contains("DustBin"))
                        {
                            HandleDustBin();
                        }
                        else
                        {
                            // isItemSelected is cleared without re-showing itemSelected here. That
                            // item was already shown at the top of this handler.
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
                    // On a tap the selection is reset and then destroyed, so no dragged copy
                    // survives.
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
                        if (itemSelected.name.Contains("SpecialItem2"))
                        {
                            // The shadow index counts empty churro slots. With 6 slices and 4 left
                            // it is 2, so shadow 2 is shown and shadow 3 is hidden when it exists.
                            // The count is clamped at 0 when more churros than slices are held.
                            int _emptySlotCount = Global.totalCakeSlices - Global.TessaractChurrosCount;
                            if (_emptySlotCount < 0)
                            {
                                _emptySlotCount = 0;
                            }
                            SpecialItem2.instance.shadowObj[_emptySlotCount].gameObject.SetActive(true);
                            if (_emptySlotCount < SpecialItem2.instance.shadowObj.Length - 1)
                            {
                                SpecialItem2.instance.shadowObj[_emptySlotCount + 1].gameObject.SetActive(false);
                            }
                            SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        }
                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected.SetActive(true);
                        itemSelected = null;
                    }
                    // Catches an itemSelected that was set while isItemSelected was false. After
                    // the block above, itemSelected is already null.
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
            // Unlike the first handler, ComputeSize runs on every release while the count is at or
            // below zero, not only when the refill item is first shown.
            if (Global.TessaractChurrosCount <= 0)
            {
                if (!refillSpecialItem.activeSelf)
                {
                    refillSpecialItem.SetActive(true);
                }
                InGameState.instance.ComputeSize();
                SpecialItem2.instance.shadowObj[0].SetActive(false);
            }
            // End-of-release sounds depend on what was held. A product plays the put-down sound
            // only when both flags are set, and a ProductDetails object picks its sound by ID.
            if (selectedProduct != null)
            {
                if (wrongDelivery && playPlatePutDownSound)
                {
                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                }
            }
            if (selectedCake != null)
            {
                if (wrongDelivery)
                {
                    // Only IDs 648, 674 and 649 play anything. 649 plays two effects back to back,
                    // and other IDs stay silent.
                    switch (selectedCake.GetComponent<ProductDetails>().ID)
                    {
                        case 648:
                            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                            break;
                        case 674:
                            SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                            break;
                        case 649:
                            SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                            SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                            break;
                    }
                }
            }
            if (selectedIngredient != null)
            {
                if (wrongDelivery && shouldPlaySFX)
                {
                    // Ingredients with IDs 111, 112 or 113 play the pick sound, and every other ID
                    // is silent.
                    switch (selectedIngredient.GetComponent<IngredientDetails>().ID)
                    {
                        case 112:
                        case 113:
                        case 111:
                            SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                            break;
                        default:
                            break;
                    }
                }
            }
            // The flags are reset for the next release. wrongDelivery returns to true, so it is
            // only false when something in the class clears it during a release.
            shouldPlaySFX = false;
            wrongDelivery = true;
            playPlatePutDownSound = false;
        }
    }

    /// <summary>
    /// Shows the item a drag started from again. It is shared by the first handler's customer-match
    /// and tap paths.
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
            // Shows only the shadow at the empty-slot index. Unlike the tap path of the second
            // handler, it does not hide the following shadow.
            if (itemSelected.name.Contains("SpecialItem2"))
            {
                // This uses TessaractChurrosCount for the shadow index, as the other release
                // handler does. It is clamped at 0 but not at the array end.
                int _emptySlotCount = Global.totalCakeSlices - Global.TessaractChurrosCount;
                if (_emptySlotCount < 0)
                {
                    _emptySlotCount = 0;
                }
                SpecialItem2.instance.shadowObj[_emptySlotCount].gameObject.SetActive(true);
                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
            }
            // isItemSelected is cleared below even when itemSelected was already null.
            itemSelected.SetActive(true);
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
        }
        isItemSelected = false;
    }
}
