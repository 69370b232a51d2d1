/*
 * Resolves what happens when a held kitchen object is released: where it lands and what becomes of
 * it. Two release handlers, OnMouseUpCustom and OnMouseUpCustom1, act only in SelectAndPut mode.
 * They branch on whether the pointer moved: after a drag they cast a short ray from the held
 * object's position, and after a tap they cast from the screen pointer. The hit collider's name
 * then sends the object to plate placement, customer matching, the dustbin or a reset. Plate
 * placement goes through PutSelectedToTarget or PutSelectedToTarget1, which update the plate's
 * ProductManager and then return the object, reset the selection or set shouldMove for the caller.
 * Fields such as selectedObject, itemSelected, isItemSelected, moved, matched, scaleX/scaleY and
 * the sound flags persist between calls and are cleared here as each gesture ends.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class BBQKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Release handler for the first placement scheme. It resolves the drop only in SelectAndPut
    /// mode, but its end-of-gesture work runs on every call: plate rescaling, pie refill state,
    /// mission and achievement checks, the return animation or plate particles, and onboarding
    /// steps.
    /// </summary>
    public void OnMouseUpCustom()
    {
        // The dustbin is switched back to its closed sprite on every release, whatever the drop
        // target turns out to be.
        this.dustbin.transform.Find("open").gameObject.SetActive(false);
        this.dustbin.transform.Find("close").gameObject.SetActive(true);
        Global.isTapped = false;
        if (this.inputType == InputType.SelectAndPut)
        {
            // moved marks a drag, so the target is found under the held object rather than under
            // the pointer.
            if (this.moved)
            {
                // The ray starts at z = -5 and is cast 5 units along +z, so it reaches z = 0. It
                // only hits colliders under the object's x,y that lie in that depth band.
                Vector3 origin = new Vector3(this.selectedObject.transform.position.x, this.selectedObject.transform.position.y, -5f);
                // If nothing is hit, no branch below runs and the selection is left as it is for
                // this release.
                if (Physics.Raycast(origin, Vector3.forward, out this.hit1, 5f))
                {
                    // Any hit other than the popup itself closes an open refill popup as not
                    // purchased.
                    if (!this.hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    // Releasing over the refill button while it was pressed opens the popup at its
                    // stored anchor position.
                    if (this.isRefillButtonPressed && this.hit1.collider.gameObject.name.Equals("RefillKeyLimePieButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(true);

                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;

                        // The cost is indexed by the upgrade level of the current city's first
                        // product upgrade. For example, level 2 shows refillCostBBQ_KeyLime[2], so
                        // the level must be a valid index into that array.
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();

                        // The refill button is hidden while its popup is showing.
                        this.refillSpecialItem.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                    // && binds tighter than ||, so this reads as (Item and not SpecialItem) or
                    // Tray or plate or (Plate and not PorkChopsPlatesChunk). Contains is
                    // case-sensitive, so "PorkChopsPlatesChunk" matches none of the clauses unless
                    // it also contains Item or Tray.
                    if (this.hit1.collider.gameObject.name.Contains("Item") && !this.hit1.collider.gameObject.name.Contains("SpecialItem") || this.hit1.collider.gameObject.name.Contains("Tray") || this.hit1.collider.gameObject.name.Contains("plate") || this.hit1.collider.gameObject.name.Contains("Plate") && !this.hit1.collider.gameObject.name.Contains("PorkChopsPlatesChunk"))
                    {
                        if (this.selectedObject != null)
                        {
                            // When no plate item is being carried, the held object is placed onto
                            // whatever was hit.
                            if (!this.isItemSelected)
                            {
                                // A hit on an "Item" child is redirected to its parent, but only
                                // when the parent has PlateDetails. Otherwise this release places
                                // nothing.
                                if (this.hit1.collider.gameObject.name.Contains("Item"))
                                {
                                    if (this.hit1.collider.transform.parent != null && this.hit1.collider.transform.parent.GetComponent<PlateDetails>())
                                    {
                                        this.PutSelectedToTarget(this.hit1.collider.transform.parent);
                                    }
                                }
                                else if (this.selectedObject.GetComponent<IngredientDetails>() && this.selectedObject.GetComponent<IngredientDetails>().ID == 46 && this.hit1.collider.transform.parent != null && this.hit1.collider.transform.parent.GetComponent<PlateDetails>() && this.hit1.collider.transform.parent.GetComponent<PlateDetails>().ID >= 9)
                                {
                                    // Ingredient 46 goes to the parent plate only when that
                                    // plate's ID is 9 or more. Any other case falls through to
                                    // treat the hit collider itself as the target.
                                    this.PutSelectedToTarget(this.hit1.collider.transform.parent);
                                }
                                else
                                {
                                    // PutSelectedToTarget reads t.GetChild(0), so the hit
                                    // transform must have at least one child.
                                    this.PutSelectedToTarget(this.hit1.collider.transform);
                                }
                            }
                            else if (this.selectedObject != null)
                            {
                                // While a plate item is carried, only ingredient 45 can be placed,
                                // and only onto plates with IDs 6 through 8. Every other case sets
                                // shouldMove, so the object animates back at the end of the
                                // method.
                                if (this.selectedObject.GetComponent<IngredientDetails>() && this.selectedObject.GetComponent<IngredientDetails>().ID == 45 && this.hit1.collider.transform.parent.GetComponent<PlateDetails>())
                                {
                                    if (this.hit1.collider.transform.parent.GetComponent<PlateDetails>().ID >= 6 && this.hit1.collider.transform.parent.GetComponent<PlateDetails>().ID <= 8)
                                    {
                                        this.PutSelectedToTarget(this.hit1.collider.transform.parent);
                                    }
                                    else
                                    {
                                        this.shouldMove = true;
                                    }
                                }
                                else
                                {
                                    this.shouldMove = true;
                                }
                            }
                        }
                    }
                    else if (this.hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        // Matching is tried only when the customer is neither arriving nor
                        // leaving, canMatchWithCustomers is set, and the held object is not named
                        // PorkChops or PorkChops_Burnt.
                        Transform transform = this.hit1.collider.transform;
                        MoveCustomer component = transform.GetComponent<MoveCustomer>();
                        if (!component.isComing && !component.isGoing && this.canMatchWithCustomers && !this.selectedObject.name.Equals("PorkChops") && !this.selectedObject.name.Equals("PorkChops_Burnt"))
                        {
                            // matched is read right after this call. If it is still false, the
                            // held object is reset.
                            this.CheckProduct(transform, this.itemSelected.transform);
                        }
                        // Matching is allowed at most once per gesture, whatever the outcome.
                        this.canMatchWithCustomers = false;
                        if (!this.matched)
                        {
                            if (this.selectedObject != null)
                            {
                                this.checkWithPlate = false;
                                this.resetSelected();
                            }
                        }
                        else
                        {
                            // On a match, the item's source is re-enabled and the customer order
                            // scale is restored.
                            this.EnableItem();
                            this.ResetCustomerOrderScale();
                        }
                        this.matched = false;
                    }
                    else if (this.hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // Dustbin drops are handled entirely by HandleDustBin.
                        this.HandleDustBin();
                    }
                    else if (this.selectedObject != null)
                    {
                        // A drop on any other collider sends the selection back through
                        // resetSelected with checkWithPlate cleared.
                        this.checkWithPlate = false;
                        this.resetSelected();
                    }
                }
            }
            else
            {
                // Tap path: the item is re-enabled first. The ray then goes from the main camera
                // through the pointer with no distance limit.
                this.EnableItem();
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit raycastHit;
                if (Physics.Raycast(ray, out raycastHit))
                {
                    if (!raycastHit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    if (this.isRefillButtonPressed && raycastHit.collider.gameObject.name.Equals("RefillKeyLimePieButton"))
                    {
                        // Only the tap path disables the dustbin's BoxCollider before opening the
                        // refill popup; the drag path leaves it enabled.
                        this.dustbin.GetComponent<BoxCollider>().enabled = false;

                        InGameState.instance.refillPopup.SetActive(true);

                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;

                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();

                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                }
                // A tap always ends with the selection reset, whatever the ray hit.
                if (this.selectedObject != null)
                {
                    this.checkWithPlate = false;
                    this.resetSelected();
                }
            }
        }
        // These resets run after every release, in any input mode.
        this.moved = false;
        this.matched = false;
        // Once the pie count is 0 or below, the refill button is shown and the first slice shadow
        // is hidden.
        if (Global.BBQKeyLimePieCount <= 0)
        {
            if (!this.refillSpecialItem.activeSelf)
            {
                this.refillSpecialItem.SetActive(true);
            }
            SpecialItem2.instance.shadowObj[0].SetActive(false);
        }
        // Each plate, slab and tray gets x and y set back to platesOrignalScale, while its own z
        // is kept.
        for (int i = 0; i < this.macCheesePlate.Length; i++)
        {
            this.macCheesePlate[i].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.macCheesePlate[i].transform.localScale.z);
        }
        for (int j = 0; j < this.slab.Length; j++)
        {
            this.slab[j].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.slab[j].transform.localScale.z);
        }
        for (int k = 0; k < this.tray.Length; k++)
        {
            this.tray[k].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.tray[k].transform.localScale.z);
        }
        int num2 = this.HowManyPansAreFilled();
        // Nine or more filled pans sets the global flag and re-runs the mission check. Nothing
        // here ever clears that flag.
        if (num2 >= 9)
        {
            Global.IsAsianNinePanAreUsedOnce = true;
            MissionSystemManager.instance.CheckMissions();
        }
        // The achievement check runs on every release.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);
        // shouldMove is cleared before TraverseBack starts, so a later release doesn't start a
        // second return animation. Plate particles play only when nothing has to move back.
        if (this.shouldMove)
        {
            this.shouldMove = false;
            base.StartCoroutine(this.TraverseBack());
        }
        else
        {
            this.EnablePlateParticle();
        }
        // During onboarding, ingredientSetOnPlate decides the next step. A successful placement
        // advances each drag step to its matching serve step; otherwise the drag step is hidden
        // and the stored previous step is shown again.
        if (OnBoarding.instance.onBoardingPlaying)
        {
            if (BBQKitchenManager.ingredientSetOnPlate)
            {
                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.rootBeerOnThePlate)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.rootBeerOnThePlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveRootBeerToCustomer);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragMashPotatoToPlate)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragMashPotatoToPlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveMashPotatoToCustomer);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.serveCornDogToCustomer);
                }
                // The static placement flag is consumed here so it does not carry into the next
                // gesture.
                BBQKitchenManager.ingredientSetOnPlate = false;
                // Both onboarding paths reset previousBoardingID to defaultID once it has been
                // used.
                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
            }
            else
            {
                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.rootBeerOnThePlate)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.rootBeerOnThePlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragMashPotatoToPlate)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragMashPotatoToPlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(OnBoarding.instance.previousBoardingID);
                }
                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
            }
        }
    }

    /// <summary>
    /// Release handler for the second placement scheme, working with PutSelectedToTarget1 and
    /// resetSelected1. It first restores the visuals of the carried item and puts frying-pan
    /// objects back. It returns early when the result screen is up or GameManager.canGoInside is
    /// false. At the end it picks a return sound by the kind of object dropped.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        // doScale starts false; each branch that finishes handling selectedObject sets it back to
        // true.
        this.doScale = false;
        if (this.itemSelected != null)
        {
            // Sources named "Item", MacNCheesePlate and CornDogPlate have their sprites
            // re-enabled, including the parent's and, for the two plates, the first child's.
            if (this.itemSelected.transform.name.Equals("Item"))
            {
                this.itemSelected.SetActive(true);
                this.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            if (this.itemSelected.transform.name.Equals("MacNCheesePlate") || this.itemSelected.transform.name.Equals("CornDogPlate"))
            {
                if (this.itemSelected.transform.parent != null)
                {
                    this.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                    this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    this.itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            // A returned beverage has its shadow shown again and plays the glass-return sound, but
            // only when a Shadow child exists.
            if (this.itemSelected.name.Equals("Main Beverage") && this.itemSelected.transform.parent != null)
            {
                if (this.itemSelected.transform.parent.Find("Shadow") != null)
                {
                    this.itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                    SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                }
            }
        }
        // Everything below needs a held object. Without one, this call only clears
        // ProductManager.added.
        if (this.selectedObject != null)
        {
            for (int i = 0; i < this.slab.Length; i++)
            {
                this.slab[i].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.slab[i].transform.localScale.z);
            }
            // The hovered object is put back to its stored scale, and the reference is dropped so
            // it is not restored twice.
            if (this.scaledObj != null && this.scaledObj.objTransform != null)
            {
                this.scaledObj.objTransform.transform.localScale = new Vector3(this.scaledObj.originalScale, this.scaledObj.originalScale, this.scaledObj.objTransform.transform.localScale.z);
                this.scaledObj = null;
            }

            // The object's kind is captured before selectedObject can be nulled below, so the
            // sounds at the end still know what was dropped. Only the first match counts, checked
            // in this order: ProductManager, then IngredientDetails, then ProductDetails.
            GameObject objectToBeScaledInFryingPan = null;
            GameObject productToBeScaledInFryingPan = null;
            GameObject ingredientToBeScaledInAsianVessel = null;

            if (this.selectedObject != null)
            {
                if (this.selectedObject.GetComponent<ProductManager>())
                {
                    objectToBeScaledInFryingPan = this.selectedObject;
                }
                else if (this.selectedObject.GetComponent<IngredientDetails>())
                {
                    ingredientToBeScaledInAsianVessel = this.selectedObject;
                }
                else if (this.selectedObject.GetComponent<ProductDetails>())
                {
                    productToBeScaledInFryingPan = this.selectedObject;
                }
            }

            // An object still parented to a frying pan is put back right away: the pan is reset as
            // a wrong placement and the object snaps to itemPos. Because selectedObject becomes
            // null, the drag raycast below is skipped for it.
            if (this.selectedObject != null && this.selectedObject.transform.parent != null && this.selectedObject.transform.parent.GetComponent<FryingPanDetails>())
            {
                this.selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                this.selectedObject.transform.position = this.itemPos;
                this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
                // scaleX and scaleY hold the scale to restore for one gesture and are zeroed once
                // applied.
                this.scaleX = 0f;
                this.scaleY = 0f;
                this.doScale = true;
                this.selectedObject = null;
            }
            // This early return also skips the end-of-gesture resets, including moved, matched,
            // the sound flags and ProductManager.added.
            if (this.resultScreen.activeSelf || !GameManager.canGoInside)
            {
                return;
            }
            if (this.inputType == InputType.SelectAndPut)
            {
                if (this.moved)
                {
                    // The same short ray as in OnMouseUpCustom: from z = -5, 5 units forward,
                    // under the held object.
                    if (this.selectedObject != null && Physics.Raycast(new Vector3(this.selectedObject.transform.position.x, this.selectedObject.transform.position.y, -5f), Vector3.forward, out this.hit1, 5f))
                    {
                        // A hit on the background overlay ends the call with no cleanup.
                        if (this.hit1.collider.gameObject.name.Equals("BG Overlay"))
                        {
                            return;
                        }
                        // This reads as Item or Tray or (plate and not PlateChunk). Unlike the
                        // first handler, names containing SpecialItem pass here, and an uppercase
                        // "Plate" alone does not.
                        if (this.hit1.collider.gameObject.name.Contains("Item") || this.hit1.collider.gameObject.name.Contains("Tray") || this.hit1.collider.gameObject.name.Contains("plate") && !this.hit1.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (this.selectedObject != null)
                            {
                                if (!this.isItemSelected)
                                {
                                    if (this.hit1.collider.gameObject.name.Contains("Item"))
                                    {
                                        if (this.hit1.collider.transform.parent != null && this.hit1.collider.transform.parent.GetComponent<PlateDetails>())
                                        {
                                            this.PutSelectedToTarget1(this.hit1.collider.transform.parent);
                                        }
                                    }
                                    else
                                    {
                                        this.PutSelectedToTarget1(this.hit1.collider.transform);
                                    }
                                }
                                else
                                {
                                    // With a plate item carried, the source item is shown again
                                    // and the held object is restored to its scale and destroyed,
                                    // not placed.
                                    if (this.isItemSelected)
                                    {
                                        this.itemSelected.SetActive(true);
                                        this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                        this.itemSelected = null;
                                    }
                                    this.isItemSelected = false;
                                    if (this.selectedObject != null)
                                    {
                                        this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
                                        UnityEngine.Object.Destroy(this.selectedObject);
                                        this.scaleX = 0f;
                                        this.scaleY = 0f;
                                        this.doScale = true;
                                        this.selectedObject = null;
                                    }
                                }
                            }
                        }
                        else if (this.hit1.collider.gameObject.name.Contains("Customer"))
                        {
                            Transform transform = this.hit1.collider.transform;
                            MoveCustomer component = transform.GetComponent<MoveCustomer>();
                            // Unlike the first handler, there is no pork-chop name exclusion here.
                            if (!component.isComing && !component.isGoing && this.canMatchWithCustomers)
                            {
                                this.CheckProduct(transform, this.itemSelected.transform);
                            }
                            this.canMatchWithCustomers = false;
                            if (!this.matched)
                            {
                                if (this.isItemSelected)
                                {
                                    this.itemSelected.SetActive(true);
                                    this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                }
                                this.isItemSelected = false;
                                if (this.selectedObject != null)
                                {
                                    this.resetSelected1();
                                }
                            }
                            else
                            {
                                this.ResetCustomerOrderScale();

                                // Every customer gets its recorded x/y scale back with z set to 1.
                                // customerScaledObj is cleared as well.
                                for (int i = 0; i < this.scaleCustomers.Length; i++)
                                {
                                    this.scaleCustomers[i].customerobj.localScale = new Vector3(this.scaleCustomers[i].originalScaleX, this.scaleCustomers[i].originalScaleY, 1f);
                                    this.customerScaledObj = null;
                                }
                            }
                            this.matched = false;
                        }
                        else if (this.hit1.collider.gameObject.name.Contains("DustBin"))
                        {
                            this.HandleDustBin();
                        }
                        else
                        {
                            // Any other hit drops the carried-item flag and returns the held
                            // object via resetSelected1.
                            this.isItemSelected = false;
                            if (this.selectedObject != null)
                            {
                                this.resetSelected1();
                            }
                        }
                    }
                }
                else
                {
                    // Tap path: the held object is reset, then destroyed, and the reference is
                    // cleared.
                    if (this.selectedObject != null)
                    {
                        this.resetSelected1();
                        UnityEngine.Object.Destroy(this.selectedObject);
                        this.selectedObject = null;
                    }
                    if (this.isItemSelected)
                    {
                        this.isItemSelected = false;
                        this.canMatchWithCustomers = false;
                        if (this.itemSelected != null)
                        {
                            // For the special item, the shadow index is totalCakeSlices minus
                            // BBQKeyLimePieCount, clamped at 0. For example, 8 slices with 5 left
                            // gives index 3: shadow 3 is shown and shadow 4 hidden. The num + 1
                            // step is skipped at the last index.
                            if (this.itemSelected.name.Contains("SpecialItem2"))
                            {
                                int num = Global.totalCakeSlices - Global.BBQKeyLimePieCount;
                                if (num < 0)
                                {
                                    num = 0;
                                }
                                SpecialItem2.instance.shadowObj[num].gameObject.SetActive(true);
                                if (num < SpecialItem2.instance.shadowObj.Length - 1)
                                {
                                    SpecialItem2.instance.shadowObj[num + 1].gameObject.SetActive(false);
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                            }
                            this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                            this.itemSelected.SetActive(true);
                            this.itemSelected = null;
                        }
                    }
                    // This also covers the case where itemSelected is still set while
                    // isItemSelected was already false.
                    if (this.itemSelected != null)
                    {
                        this.itemSelected.SetActive(true);
                        this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        this.itemSelected = null;
                        this.isItemSelected = false;
                    }
                    this.canMatchWithCustomers = false;
                }
            }
            this.moved = false;
            this.matched = false;
            if (Global.BBQKeyLimePieCount <= 0)
            {
                if (!this.refillSpecialItem.activeSelf)
                {
                    this.refillSpecialItem.SetActive(true);
                }
                SpecialItem2.instance.shadowObj[0].SetActive(false);
            }

            // We only want to play the sound if the item being dropped on the pan is a product and not an ingredient
            if (objectToBeScaledInFryingPan != null && this.wrongDelivery && this.playPlatePutDownSound)
            {
                // The tray check decides between the plate put-down sound and the soup return
                // sound.
                if (this.selectedObject != null && this.selectedObject.gameObject.transform.parent.name.Contains("Tray"))
                {
                    SoundManager.instance.PlaySFX(SoundState.SFX_ON_PLATE);
                }
                else
                {
                    SoundManager.instance.PlaySFX(SoundState.SFX_SOUP_RETURN);
                }
            }
            // The sound is picked by product ID; IDs not listed here play nothing.
            if (productToBeScaledInFryingPan != null && this.wrongDelivery)
            {
                switch (productToBeScaledInFryingPan.GetComponent<ProductDetails>().ID)
                {
                    case 219:
                    case 221:
                    case 231:
                    case 232:
                        SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_DUMPLING_VESSEL_DROP);
                        break;
                    case 240:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 220:
                        SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                        break;
                    case 241:
                        SoundManager.instance.PlaySFX(SoundState.SFX_BBQ_LOLLIPOP_RETURN);
                        break;
                    case 243:
                        SoundManager.instance.PlaySFX(SoundState.SFX_BBQ_LOLLIPOP_RETURN);
                        break;
                    case 242:
                        SoundManager.instance.PlaySFX(SoundState.SFX_MUG_RETURN);
                        break;
                }
            }

            // Only ingredients 43 and 48 play a sound. The other listed IDs, and any unlisted
            // ones, stay silent.
            if (ingredientToBeScaledInAsianVessel != null && this.wrongDelivery && this.shouldPlaySFX)
            {
                switch (ingredientToBeScaledInAsianVessel.GetComponent<IngredientDetails>().ID)
                {
                    case 43:
                    case 48:
                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                        break;
                    case 42:
                    case 44:
                    case 46:
                    case 49:
                        break;

                }
            }
            // The sound flags return to their defaults: wrongDelivery true, the others false. The
            // next gesture starts from the same state unless something changes them.
            this.shouldPlaySFX = false;
            this.wrongDelivery = true;
            this.playPlatePutDownSound = false;
        }
        // The static added flag is cleared on every call that does not return early.
        ProductManager.added = false;
    }

    /// <summary>
    /// Places the held object onto plate t, using the ProductManager on t's first child. An
    /// ingredient is first added through SetPlateItemsForBBQStreet. The plate's matched flag then
    /// decides the outcome: a cooked pork chop from a pan is consumed, a burnt one is sent back,
    /// and anything else resets with checkWithPlate set.
    /// </summary>
    private void PutSelectedToTarget(Transform t)
    {
        // If an ingredient's target has no ProductManager, shouldMove is set so it animates back.
        if (this.selectedObject.GetComponent<IngredientDetails>())
        {
            int id = this.selectedObject.GetComponent<IngredientDetails>().ID;
            if (t.GetChild(0).GetComponent<ProductManager>())
            {
                t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBBQStreet(id);
            }
            else
            {
                this.shouldMove = true;
            }
        }
        // GetChild(0) throws if t has no children, so every caller must pass a transform that has
        // at least one.
        if (t.GetChild(0).GetComponent<ProductManager>())
        {
            if (t.GetChild(0).GetComponent<ProductManager>().matched)
            {
                string text = "PorkChops_Cooked";
                if (this.selectedObject.name.Equals(text))
                {
                    // The plate ID is read before selectedObject is cleared, because StopParticle
                    // needs it.
                    int iD = t.GetComponent<PlateDetails>().ID;
                    // Only a pan-parented cooked chop is consumed. The pan is reset as a right
                    // placement, the chop's sprite is cleared, and it returns to itemPos with its
                    // saved scale.
                    if (this.selectedObject.transform.parent.GetComponent<FryingPanDetails>() && this.selectedObject.name.Equals(text))
                    {
                        this.selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                        this.selectedObject.transform.position = this.itemPos;
                        this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
                        this.scaleX = 0f;
                        this.scaleY = 0f;
                        this.doScale = true;
                        this.selectedObject = null;
                        base.StartCoroutine(this.StopParticle(iD));
                    }
                }
                else if (this.selectedObject.name.Equals("PorkChops_Burnt"))
                {
                    this.shouldMove = true;
                }
                else
                {
                    // checkWithPlate is set before resetSelected on placement, whereas the
                    // non-placement paths clear it.
                    this.checkWithPlate = true;


                    if(this.itemSelected != null)
                    {
                        if(this.itemSelected.transform.parent != null)
                        {
                            if(this.itemSelected.transform.parent.parent != null)
                            {
                                // A beverage whose grandparent has a BeverageManager tells it
                                // about the right delivery by dispenser ID. The beverage is then
                                // shown again and released.
                                if (this.itemSelected.transform.parent.parent.GetComponent<BeverageManager>())
                                {
                                    this.itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(this.itemSelected.GetComponent<BeverageDispenser>().ID);
                                    this.itemSelected.SetActive(true);
                                    this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    this.itemSelected = null;
                                }
                            }
                        }
                    }
                    this.resetSelected();
                }
                // matched is consumed so the next drop on this plate starts unmatched.
                t.GetChild(0).GetComponent<ProductManager>().matched = false;
            }
            else if (this.selectedObject.name.Equals("PorkChops_Burnt"))
            {
                this.shouldMove = true;
            }
            else
            {
                this.checkWithPlate = true;
                this.resetSelected();
            }
        }
        else
        {
            // A target whose first child has no ProductManager sends the held object back.
            this.shouldMove = true;
        }
    }

    /// <summary>
    /// Second-scheme placement. The ingredient ID is passed to the first child's ProductManager.
    /// The carried item is restored and the gesture flags are cleared. Then the plate's matched
    /// flag decides what becomes of the held object.
    /// </summary>
    private void PutSelectedToTarget1(Transform t)
    {
        if (this.selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBBQStreet(this.selectedObject.GetComponent<IngredientDetails>().ID);
        }
        // The gesture flags, including moved and canMatchWithCustomers, are cleared here before
        // the matched check.
        if (this.itemSelected != null)
        {
            if (this.itemSelected.transform.name.Equals("Item"))
            {
                this.itemSelected.SetActive(true);
                this.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            this.itemSelected = null;
            this.canMatchWithCustomers = false;
            this.moved = false;
            this.isItemSelected = false;
        }
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            string text = "PorkChops_Cooked";
            if (this.selectedObject.name.Equals(text))
            {
                if (this.selectedObject.transform.parent.GetComponent<FryingPanDetails>() && this.selectedObject.name.Equals(text))
                {
                    // Whether the plate's Item already lists ingredient 41 picks the outcome.
                    // Without it, the pan is reset as a right placement and the chop is emptied
                    // and returned to itemPos. With it, the pan is reset as a wrong placement and
                    // only the scale is restored, so the position is left unchanged.
                    Transform transform = t.Find("Item");
                    if (!transform.GetComponent<ProductManager>().ingredientIDs.Contains(41))
                    {
                        this.selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                        this.selectedObject.transform.position = this.itemPos;
                        this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
                        this.scaleX = 0f;
                        this.scaleY = 0f;
                        this.doScale = true;
                        this.selectedObject = null;
                    }
                    else
                    {
                        this.selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                        this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
                        this.scaleX = 0f;
                        this.scaleY = 0f;
                        this.doScale = true;
                        this.selectedObject = null;
                    }
                }
            }
            else if (!this.selectedObject.name.Equals("PorkChops_Burnt"))
            {
                // Any other non-burnt object on a matched plate is restored to its scale and
                // destroyed.
                this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
                UnityEngine.Object.Destroy(this.selectedObject);
                this.scaleX = 0f;
                this.scaleY = 0f;
                this.doScale = true;
                this.selectedObject = null;
            }
            // matched is consumed after use, as in PutSelectedToTarget.
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else if (this.selectedObject.name.Equals("PorkChops_Burnt"))
        {
            // A burnt chop on an unmatched plate is put back at itemPos with its saved scale, not
            // destroyed.
            this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
            this.selectedObject.transform.position = this.itemPos;
            this.scaleX = 0f;
            this.scaleY = 0f;
            this.doScale = true;
            this.selectedObject = null;
        }
        else
        {
            // Every other unmatched drop returns through resetSelected1.
            this.resetSelected1();
        }
    }
}
