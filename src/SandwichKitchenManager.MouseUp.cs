/*
 * Handles the release of a press or drag in the sandwich kitchen. OnMouseUpCustom casts a ray
 * forward from under the dragged selectedObject, not from the cursor, and acts on the name of the
 * collider it hits. A plate takes a prepared item from a frying pan, a pan starts grilling, a
 * customer goes through CheckProduct and the dustbin goes to HandleDustBin; any other hit sends
 * the drag back. OnMouseUpCustom1 is a second release handler with its own checks and end-of-drag
 * sounds, EnableItem puts the source item back on view, and
 * ChangeItemSpriteAccordingToUpgradeLevel refreshes the ingredient sprites on each slab. The
 * handlers share selection state in fields: selectedObject is the dragged object, itemSelected and
 * isItemSelected track its source, and moved, matched, shouldMove and canMatchWithCustomers carry
 * the outcome of the drop.
 */
using UnityEngine;

public partial class SandwichKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Every release first shows the dustbin closed and clears Global.isTapped, whatever was hit.
    /// Only the SelectAndPut input type places anything. The shared tail then clears moved and
    /// matched, refreshes the refill display and picks between sending the item back (when
    /// shouldMove was set) and enabling the plate particle.
    /// </summary>
    public void OnMouseUpCustom()
    {
        dustbin.transform.Find("open").gameObject.SetActive(value: false);
        dustbin.transform.Find("close").gameObject.SetActive(value: true);
        Global.isTapped = false;
        if (inputType == InputType.SelectAndPut)
        {
            if (moved)
            {
                // The ray starts at z -5 under the dragged object's x and y and runs 7 units along
                // +z, so it finds what lies beneath the object; colliders beyond z 2 are not
                // reached.
                Vector3 origin = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                if (Physics.Raycast(origin, Vector3.forward, out hit1, 7f))
                {
                    // A release anywhere except on the refill popup closes an open popup as not
                    // purchased, before the hit is handled any further.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }
                    // The popup opens only when the refill button was pressed earlier and the
                    // release lands on that same button. The shown price is refillCostCookies at
                    // the level of product upgrade slot 2 for the current city, so level 1 shows
                    // refillCostCookies[1].
                    if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("RefillCookiesButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(value: true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButton.SetActive(value: true);
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                        refillSpecialItem.SetActive(value: false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                    // Names are matched with Contains, and the branches below are tested in order,
                    // so any collider whose name includes "Plate" takes this branch before the
                    // pan, customer or dustbin checks.
                    if (hit1.collider.gameObject.name.Contains("Plate"))
                    {
                        if (selectedObject != null)
                        {
                            // With no source item selected, the drop is handed to
                            // PutSelectedToTarget. Otherwise only items other than SpecialItem2
                            // can be placed, and only while onboarding is not playing.
                            if (!isItemSelected)
                            {
                                PutSelectedToTarget(hit1.collider.transform);
                            }
                            else if (!selectedObject.name.Contains("SpecialItem2") && selectedObject.name.Contains("Item") && !OnBoarding.instance.onBoardingPlaying)
                            {
                                Transform transform = hit1.collider.transform;
                                GameObject gameObject = hit1.collider.transform.Find("Item").gameObject;
                                // The plate's ID is compared with the capacity of appliance
                                // upgrade slot 2 at its current level. A plate is usable only when
                                // its ID is below that capacity, so a capacity of 3 accepts plates
                                // 0, 1 and 2.
                                int iD = transform.GetComponent<PlateDetails>().ID;
                                ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
                                int num = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
                                // A transfer needs a real product (ID not -1) and a plate that is
                                // both empty and unlocked. When any of these fails, shouldMove is
                                // set and the drag returns to its source.
                                if (itemSelected.GetComponent<ProductManager>().productID != -1 && transform.GetComponent<PlateDetails>().isEmpty && transform.GetComponent<PlateDetails>().isUnlocked)
                                {
                                    if (itemSelected.transform.parent != null)
                                    {
                                        // Only a prepared item whose source parent has
                                        // FryingPanDetails moves onto the plate. An unprepared
                                        // item, or one from another parent, is sent back.
                                        if ((bool)itemSelected.transform.parent.GetComponent<FryingPanDetails>() && selectedObject.GetComponent<ProductManager>().isItemPrepared)
                                        {
                                            Transform transform2 = selectedObject.transform;
                                            Transform transform3 = transform2;
                                            if (transform3 != null)
                                            {
                                                // flag stays true when the plate's ID is at or past
                                                // capacity, and that sends the item back through
                                                // shouldMove below.
                                                bool flag = true;
                                                if (iD < num)
                                                {
                                                    flag = false;
                                                    transform.GetComponent<PlateDetails>().isEmpty = false;
                                                    gameObject.SetActive(value: true);
                                                    // Product data is copied field by field onto the
                                                    // plate's own Item child. The sprite renderer is
                                                    // turned on only for a real product ID.
                                                    gameObject.GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
                                                    if (gameObject.GetComponent<ProductManager>().productID != -1)
                                                    {
                                                        gameObject.GetComponent<SpriteRenderer>().enabled = true;
                                                    }
                                                    gameObject.GetComponent<ProductManager>().isItemPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;
                                                    gameObject.GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
                                                    gameObject.GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;
                                                    gameObject.GetComponent<ProductManager>().ingredientIDs = selectedObject.GetComponent<ProductManager>().ingredientIDs;
                                                    // Each active child of the dragged object is paired
                                                    // with the plate item's child that has the same
                                                    // IngredientDetails ID. Matching children are
                                                    // switched on and take the dragged child's local
                                                    // position and sprite, so the plate shows the same
                                                    // stack. The dragged child at index 8 is never
                                                    // paired.
                                                    for (int i = 0; i < transform3.childCount; i++)
                                                    {
                                                        if (!transform3.GetChild(i).gameObject.activeSelf)
                                                        {
                                                            continue;
                                                        }
                                                        for (int j = 0; j < gameObject.transform.childCount; j++)
                                                        {
                                                            if (i != 8 && gameObject.transform.GetChild(j).GetComponent<IngredientDetails>().ID == transform3.GetChild(i).GetComponent<IngredientDetails>().ID)
                                                            {
                                                                gameObject.transform.GetChild(j).gameObject.SetActive(value: true);
                                                                gameObject.transform.GetChild(j).transform.localPosition = transform3.GetChild(i).localPosition;
                                                                int iD2 = gameObject.transform.GetChild(j).GetComponent<IngredientDetails>().ID;
                                                                gameObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = transform3.GetChild(i).GetComponent<SpriteRenderer>().sprite;
                                                            }
                                                        }
                                                    }
                                                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
                                                    // Clearing canMatchWithCustomers stops a later
                                                    // release from delivering this same drag to a
                                                    // customer.
                                                    canMatchWithCustomers = false;
                                                    // The different-dishes check and the mission check
                                                    // run only until the global flag first becomes true.
                                                    // After that, this path no longer runs them.
                                                    if (!Global.isdifferentDishesOnTableTop)
                                                    {
                                                        Global.isdifferentDishesOnTableTop = CheckTableTopForDifferentDishes();
                                                        MissionSystemManager.instance.CheckMissions();
                                                    }
                                                    // The pan and the source product are reset through
                                                    // itemSelected before it is set to null, and
                                                    // DestroySelected runs last.
                                                    itemSelected.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                                    itemSelected.GetComponent<ProductManager>().Reset();
                                                    itemSelected = null;
                                                    isItemSelected = false;
                                                    DestroySelected();
                                                }
                                                if (flag && selectedObject != null)
                                                {
                                                    shouldMove = true;
                                                }
                                            }
                                        }
                                        else if (selectedObject != null)
                                        {
                                            shouldMove = true;
                                        }
                                    }
                                }
                                else if (selectedObject != null)
                                {
                                    shouldMove = true;
                                }
                            }
                            else if (selectedObject != null)
                            {
                                shouldMove = true;
                            }
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("Pan_0"))
                    {
                        Transform transform4 = hit1.collider.transform;
                        if (selectedObject != null && !selectedObject.name.Contains("SpecialItem2") && selectedObject.name.Contains("Item"))
                        {
                            if (!transform4.Find("Item").GetComponent<ProductManager>().isItemPrepared && (selectedObject.GetComponent<ProductManager>().spriteName.Contains(string.Empty + 29) || selectedObject.GetComponent<ProductManager>().spriteName.Contains(string.Empty + 31) || selectedObject.GetComponent<ProductManager>().spriteName.Contains(string.Empty + 33)))
                            {
                                FryingPanDetails component = transform4.GetComponent<FryingPanDetails>();
                                // The pan is tested through IsEmpty and IsUnlocked and then
                                // written through the isEmpty field. Enabling the component lets
                                // the pan run its own update while the item grills.
                                if (component.IsEmpty && component.IsUnlocked)
                                {
                                    component.isEmpty = false;
                                    component.enabled = true;
                                    transform4.Find("Item").GetComponent<ProductManager>().productID = selectedObject.GetComponent<ProductManager>().productID;
                                    transform4.Find("Item").GetComponent<ProductManager>().productPrice = selectedObject.GetComponent<ProductManager>().productPrice;
                                    transform4.Find("Item").GetComponent<ProductManager>().XP = selectedObject.GetComponent<ProductManager>().XP;
                                    transform4.Find("Item").GetComponent<ProductManager>().ingredientIDs = selectedObject.GetComponent<ProductManager>().ingredientIDs;
                                    // Grilling starts from the dragged sprite name after the
                                    // product data is copied. The source plate is then reset and
                                    // the selection cleared.
                                    component.StartSandwichGrill(selectedObject.GetComponent<ProductManager>().spriteName);
                                    itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
                                    itemSelected.GetComponent<ProductManager>().Reset();
                                    itemSelected = null;
                                    isItemSelected = false;
                                    // Before it is destroyed, the dragged object gets back the
                                    // scale held in scaleX and scaleY. Those are then zeroed and
                                    // doScale is set for the next drag.
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Object.Destroy(selectedObject);
                                    scaleX = 0f;
                                    scaleY = 0f;
                                    doScale = true;
                                    selectedObject = null;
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
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        Transform transform5 = hit1.collider.transform;
                        MoveCustomer component2 = transform5.GetComponent<MoveCustomer>();
                        // Delivery is checked only when the customer is neither arriving nor
                        // leaving, matching is still allowed, and the dragged object is not one of
                        // the listed names. The first three names are matched as substrings, the
                        // rest only as exact names.
                        if (!component2.isComing && !component2.isGoing && canMatchWithCustomers && !selectedObject.name.Contains("Ingredient_Cheese_") && !selectedObject.name.Contains("Ingredient_Tomato_") && !selectedObject.name.Contains("Ingredient_Avocado_") && !selectedObject.name.Equals("Ingredient_Lettuce_") && !selectedObject.name.Equals("Ingredient_Ham_") && !selectedObject.name.Equals("Ingredient_Onion_") && !selectedObject.name.Equals("Quesadilla_Burnt") && !selectedObject.name.Equals("Chimichanga") && !selectedObject.name.Equals("Chimichanga_Burnt"))
                        {
                            CheckProduct(transform5, itemSelected.transform);
                        }
                        canMatchWithCustomers = false;
                        // matched is read after the CheckProduct call. When it is false the
                        // dragged object is reset and returned. When it is true the source item is
                        // restored and the order scale reset.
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
                        HandleDustBin();
                    }
                    else if (selectedObject != null)
                    {
                        checkWithPlate = false;
                        resetSelected();
                    }
                }
            }
            else
            {
                // Without movement the release counts as a tap. The source item is restored at
                // once, and a ray from the main camera through the cursor, with no length limit,
                // is used only for the refill popup. Unlike the drag path, refillSpecialItem is
                // not hidden here.
                EnableItem();
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out var hitInfo))
                {
                    if (!hitInfo.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }
                    if (isRefillButtonPressed && hitInfo.collider.gameObject.name.Equals("RefillCookiesButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(value: true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButton.SetActive(value: true);
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                }
                // After a tap, any object still selected is reset with checkWithPlate cleared.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }
        // This tail runs for every input type, including releases whose ray hit nothing.
        moved = false;
        matched = false;
        // When no cookies are left, the refill special item is shown and the first SpecialItem2
        // shadow is hidden.
        if (Global.CookiesCount <= 0)
        {
            if (!refillSpecialItem.activeSelf)
            {
                refillSpecialItem.SetActive(value: true);
            }
            SpecialItem2.instance.shadowObj[0].SetActive(value: false);
        }
        ResetPlateScale();
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);
        // shouldMove is used up here. In the level result state the item snaps back at once;
        // otherwise the TraverseBack coroutine moves it. When nothing must move, the plate
        // particle is enabled instead.
        if (shouldMove)
        {
            shouldMove = false;
            if (MenuSystem.instance.CurrentStateID == StateID.LevelResultState)
            {
                ResetItemBack();
            }
            else
            {
                StartCoroutine(TraverseBack());
            }
        }
        else
        {
            EnablePlateParticle();
        }
    }

    /// <summary>
    /// This handler restores the source item's visuals and plays return sounds before any checks.
    /// It returns early when nothing is dragged, when the result screen is active or when
    /// GameManager.canGoInside is false. Any pass that reaches the end plays delivery sounds from
    /// wrongDelivery, playPlatePutDownSound and shouldPlaySFX, then resets them to true, false and
    /// false.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        doScale = false;
        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(value: true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            if (itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null)
            {
                itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(value: true);
                SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
            }
            if (itemSelected.name.Equals("Appetizer") && itemSelected.transform.parent != null)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_SOUP_RETURN);
            }
        }
        if (selectedObject == null)
        {
            return;
        }
        // The coaster sound plays only for these product names, and only when the dragged object's
        // parent has StorageDetails.
        if (selectedObject.transform.name.Contains("Quesadilla") || selectedObject.transform.name.Contains("ChickenSteak") || selectedObject.transform.name.Contains("Chimichanga"))
        {
            if (selectedObject.transform.parent != null && (bool)selectedObject.transform.parent.GetComponent<StorageDetails>())
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
            }
        }
        ResetPlateScale();
        if (scaledObj != null && scaledObj.objTransform != null)
        {
            scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
            scaledObj = null;
        }
        // The dragged object is sorted by the first component found, in the order ProductManager,
        // IngredientDetails, ProductDetails. At most one of the three locals is set, and it picks
        // the sound played at the end.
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
        if (resultScreen.activeSelf || !GameManager.canGoInside)
        {
            return;
        }
        if (inputType == InputType.SelectAndPut)
        {
            if (moved)
            {
                Vector3 origin = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                // The ray here is 5 units long, so a collider further than z 0 is not hit.
                if (Physics.Raycast(origin, Vector3.forward, out hit1, 5f))
                {
                    // A hit on "BG Overlay" returns at once. The tail is skipped, so moved,
                    // matched and the sound flags keep their values.
                    if (hit1.collider.gameObject.name.Equals("BG Overlay"))
                    {
                        return;
                    }
                    // Colliders whose names contain "PlateChunk" are not treated as plates.
                    if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                    {
                        if (selectedObject != null)
                        {
                            if (!isItemSelected)
                            {
                                PutSelectedToTarget1(hit1.collider.transform);
                            }
                            else
                            {
                                if (isItemSelected)
                                {
                                    itemSelected.SetActive(value: true);
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }
                                isItemSelected = false;
                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Object.Destroy(selectedObject);
                                    scaleX = 0f;
                                    scaleY = 0f;
                                    doScale = true;
                                    selectedObject = null;
                                }
                            }
                        }
                    }
                    else if (!hit1.collider.gameObject.name.Contains("Quesadilla"))
                    {
                        if (hit1.collider.gameObject.name.Contains("Customer"))
                        {
                            Transform transform = hit1.collider.transform;
                            MoveCustomer component = transform.GetComponent<MoveCustomer>();
                            if (!component.isComing && !component.isGoing && canMatchWithCustomers)
                            {
                                CheckProduct(transform, itemSelected.transform);
                            }
                            canMatchWithCustomers = false;
                            if (!matched)
                            {
                                if (isItemSelected)
                                {
                                    itemSelected.SetActive(value: true);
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
                                // After a match, every entry in scaleCustomers gets back its
                                // original x and y scale, with z set to 1.
                                for (int i = 0; i < scaleCustomers.Length; i++)
                                {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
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
                // On a tap, the dragged object is reset and then destroyed.
                if (selectedObject != null)
                {
                    resetSelected1();
                    Object.Destroy(selectedObject);
                    selectedObject = null;
                }
                if (isItemSelected)
                {
                    isItemSelected = false;
                    canMatchWithCustomers = false;
                    if (itemSelected.name.Contains("SpecialItem2"))
                    {
                        // The shadow index is totalCakeSlices minus CookiesCount, floored at 0.
                        // With 8 slices and 5 cookies it is 3, so shadowObj[3] is shown and
                        // shadowObj[4], when it exists, is hidden.
                        int num = Global.totalCakeSlices - Global.CookiesCount;
                        if (num < 0)
                        {
                            num = 0;
                        }
                        SpecialItem2.instance.shadowObj[num].gameObject.SetActive(value: true);
                        if (num < SpecialItem2.instance.shadowObj.Length - 1)
                        {
                            SpecialItem2.instance.shadowObj[num + 1].gameObject.SetActive(value: false);
                        }
                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                    }
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    itemSelected.SetActive(value: true);
                    itemSelected = null;
                }
                if (itemSelected != null)
                {
                    itemSelected.SetActive(value: true);
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    itemSelected = null;
                    isItemSelected = false;
                }
                canMatchWithCustomers = false;
            }
        }
        moved = false;
        matched = false;
        if (Global.CookiesCount <= 0)
        {
            if (!refillSpecialItem.activeSelf)
            {
                refillSpecialItem.SetActive(value: true);
            }
            SpecialItem2.instance.shadowObj[0].SetActive(value: false);
        }
        // The sounds below play only when wrongDelivery is still true, which it is unless
        // something changed it during this release.
        if (gameObject != null && wrongDelivery && playPlatePutDownSound)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
        }
        if (gameObject2 != null && wrongDelivery)
        {
            // Product IDs 64, 65 and 63 each have their own sound, and 63 plays two. Any other ID
            // plays nothing.
            switch (gameObject2.GetComponent<ProductDetails>().ID)
            {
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
        if (gameObject3 != null && wrongDelivery && shouldPlaySFX)
        {
            // Ingredient IDs 17, 18 and 19 share the pick sound, and it plays only when
            // shouldPlaySFX was set.
            switch (gameObject3.GetComponent<IngredientDetails>().ID)
            {
                case 18:
                case 19:
                case 17:
                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                    break;
            }
        }
        // These defaults are restored so that the next release starts with the same sound state.
        shouldPlaySFX = false;
        wrongDelivery = true;
        playPlatePutDownSound = false;
    }

    /// <summary>
    /// Puts the source item back on view after a drag that did not place it. For an "Item" child
    /// the parent's renderer is shown, a frying pan parent is told the drop was wrong, and the
    /// renderers of active children are turned on again. isItemSelected is cleared even when there
    /// is no item.
    /// </summary>
    public void EnableItem()
    {
        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                if ((bool)itemSelected.transform.parent.GetComponent<FryingPanDetails>())
                {
                    itemSelected.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                }
                for (int i = 0; i < itemSelected.transform.childCount; i++)
                {
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    if (itemSelected.transform.GetChild(i).gameObject.activeSelf)
                    {
                        itemSelected.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            if (itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null)
            {
                itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(value: true);
            }
            // The SpecialItem2 shadow index is worked out as in OnMouseUpCustom1 (8 slices and 5
            // cookies gives 3). Here only that shadow is shown; the next one is not hidden.
            if (itemSelected.name.Contains("SpecialItem2"))
            {
                int num = Global.totalCakeSlices - Global.CookiesCount;
                if (num < 0)
                {
                    num = 0;
                }
                SpecialItem2.instance.shadowObj[num].gameObject.SetActive(value: true);
                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
            }
            itemSelected.SetActive(value: true);
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
        }
        isItemSelected = false;
    }

    /// <summary>
    /// For each slab's Item child, each IngredientDetails child gets the sprite from the array that
    /// matches its ID, indexed by the current city's upgrade level for the matching ingredient
    /// slot. IDs 28 to 34 map to slots 0 to 6, so 32 uses slot 4 and 33 uses slot 5.
    /// </summary>
    private void ChangeItemSpriteAccordingToUpgradeLevel()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            Transform transform = slab[i].Find("Item");
            // num starts at 0 for each slab and keeps the last slot set. ID -1 has no slot of its
            // own and uses num, so a -1 child after a 29 child takes downBreadSprites at slot 1's
            // level, and a -1 child that comes first uses slot 0.
            int num = 0;
            for (int j = 0; j < transform.childCount; j++)
            {
                // Children without IngredientDetails are skipped, and IDs not listed leave their
                // sprite unchanged.
                if (!transform.GetChild(j).GetComponent<IngredientDetails>())
                {
                    continue;
                }
                switch (transform.GetChild(j).GetComponent<IngredientDetails>().ID)
                {
                    case -1:
                        {
                            IngredientUpgrade ingredientUpgrade2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = downBreadSprites[ingredientUpgrade2.upgradeLevel];
                            break;
                        }
                    case 28:
                        {
                            num = 0;
                            IngredientUpgrade ingredientUpgrade4 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = breadSprites[ingredientUpgrade4.upgradeLevel];
                            break;
                        }
                    case 29:
                        {
                            num = 1;
                            IngredientUpgrade ingredientUpgrade3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = cheeseSprites[ingredientUpgrade3.upgradeLevel];
                            break;
                        }
                    case 30:
                        {
                            num = 2;
                            IngredientUpgrade ingredientUpgrade10 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = avocadoSprites[ingredientUpgrade10.upgradeLevel];
                            break;
                        }
                    case 31:
                        {
                            num = 3;
                            IngredientUpgrade ingredientUpgrade9 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = tomatoSprites[ingredientUpgrade9.upgradeLevel];
                            break;
                        }
                    case 33:
                        {
                            num = 5;
                            IngredientUpgrade ingredientUpgrade8 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = hamSprites[ingredientUpgrade8.upgradeLevel];
                            break;
                        }
                    case 32:
                        {
                            num = 4;
                            IngredientUpgrade ingredientUpgrade7 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = lettuceSprites[ingredientUpgrade7.upgradeLevel];
                            break;
                        }
                    case 34:
                        {
                            num = 6;
                            IngredientUpgrade ingredientUpgrade6 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
                            transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = onionSprites[ingredientUpgrade6.upgradeLevel];
                            break;
                        }
                }
            }
        }
    }
}
