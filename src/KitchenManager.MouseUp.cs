/*
 * Handles the end of a drag or tap in the kitchen. In SelectAndPut mode it works out where the
 * dragged object was dropped, using the name of the collider under it, and then places it on a
 * plate, offers it to a customer, stores a cooked ingredient, discards it or sends it back. If
 * nothing was dragged, it raycasts from the mouse, handles the refill popup and returns the
 * selection. It then clears the per-gesture flags (moved, matched, isRefillButtonPressed), shows
 * the refill prompt once Global.SI_2_Count has run out, and restores plate scale. Finally it
 * starts TraverseBack if any branch set shouldMove, and otherwise enables the plate particles.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class KitchenManager : MonoBehaviour
{
    #region dragging
    /// <summary>
    /// Reads state left by the press and drag handlers (moved, selectedObject, isItemSelected,
    /// isRefillButtonPressed, canMatchWithCustomers). Its branches set shouldMove and shouldEnable,
    /// and shouldMove is acted on at the end of this method.
    /// </summary>
    public void OnMouseUpCustom()
    {
        // The dustbin goes back to its closed look on every release, whatever the input mode or
        // drop target.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);
        Global.isTapped = false;
        // Only SelectAndPut mode handles drops here; other modes skip straight to the shared
        // cleanup below.
        if (inputType == InputType.SelectAndPut)
        {
            if (moved)
            {
                // The ray starts at the object's x and y at z = -5. For example, an object at (2,
                // 1, 0) casts from (2, 1, -5) along +z for 5 units, so it finds colliders lying
                // between the camera side and z = 0 under the object.
                Vector3 newpos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5);
                // If nothing is hit, no branch runs and the selection is not reset here; only the
                // shared cleanup after this block applies.
                if (Physics.Raycast(newpos, Vector3.forward, out hit1, 5.0f))
                {
                    // Any drop that does not land on the popup closes a refill popup that is still
                    // open.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup"))
                    {
                        if (InGameState.instance.refillPopup.activeSelf)
                        {
                            InGameState.instance.DisableRefillPopupNotPurchased();
                        }
                    }
                    // This refill-button handling is repeated in the tap branch below, so changes
                    // to it must be made in both places.
                    if (isRefillButtonPressed)
                    {
                        if (hit1.collider.gameObject.name.Equals("CheeseCakeRefillButton"))
                        {

                            InGameState.instance.refillPopup.SetActive(true);
                            InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButton.SetActive(true);
                            // The gem cost is looked up in refillCostSI2 by the upgrade level of
                            // product 5 in the current city, so that level must be a valid index
                            // into the array.
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostSI2[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel].ToString();
                            instance.refillSpecialItem2.SetActive(false);

                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }

                    // Targets are matched with Contains on the collider name and checked in this
                    // order. A name containing both "Plate" and "Customer" is therefore handled as
                    // a plate.
                    if (hit1.collider.gameObject.name.Contains("Plate"))
                    {
                        #region MoveToDish
                        if (selectedObject != null)
                        {
                            // When no item is marked as selected, the object is placed on the
                            // plate at once. Otherwise it is flagged to move back and be
                            // re-enabled.
                            if (!isItemSelected)
                            {
                                PutSelectedToTarget(hit1.collider.transform);

                                #region PastaForAllPlateQuest

                                // Once this flag is true it stays true, so the check runs only
                                // until a main dish is first made.
                                if (!Global.isMainDishMadeInKitchen)
                                {
                                    Global.isMainDishMadeInKitchen = CheckForMainDishMade();
                                }

                                // Only city 0 evaluates the all-plates pasta condition and the
                                // missions here. Other cities skip both on a plate drop.
                                switch (Global.cityID)
                                {
                                    case 0:
                                        Global.isPastasInAllPlates = CheckForAllPastaOnPlates();
                                        MissionSystemManager.instance.CheckMissions();
                                        break;
                                }
                                #endregion
                            }
                            else
                            {
                                // shouldEnable and shouldMove send the item back to its start
                                // rather than putting it on the plate.
                                shouldEnable = true;

                                if (selectedObject != null)
                                {
                                    // moving to start before putting
                                    shouldMove = true;

                                    #region OnboardingFlagging

                                    // These four onboarding checks are independent, so more than
                                    // one prompt swap can fire if several first-time flags are
                                    // set. Each swap hides a "drop here" prompt and shows the
                                    // matching "ready" prompt.
                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropPastaHereMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);
                                    }

                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
                                    }

                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedLemonTeaFirstTime)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropLemonTeaHere);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);
                                    }

                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
                                    }
                                    #endregion
                                }
                            }
                        }
                        #endregion

                    }
                    else if (hit1.collider.gameObject.name.Contains("Customer")) //deliver to customer
                    {
                        Transform hitCell = hit1.collider.transform;

                        #region CheckCustomer' item with this;

                        // The customer collider must carry a MoveCustomer component, because its
                        // flags are read straight away.
                        MoveCustomer mvCust = hitCell.GetComponent<MoveCustomer>();
                        // A match is attempted only when the customer is neither arriving nor
                        // leaving and matching is allowed. canMatchWithCustomers is cleared just
                        // below, which allows at most one attempt per release.
                        if (!mvCust.isComing && !mvCust.isGoing && canMatchWithCustomers)
                        {
                            #region UpgradeCheck
                            // Cooked or burnt ingredients 1 and 5 are never offered to a customer.
                            // Their names carry the current upgrade levels: with ingredient level
                            // 2 the name is "Ingredient1_Cooked2", and with ingredient 5 at level
                            // 1 and appliance 5 at level 3 it is "Ingredient5_Cooked1_3".
                            if (!(selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)
                                || selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)))
                            {
                                if (!(selectedObject.name.Equals("Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel)
                                    || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel)))
                                {
                                    // The object passed to CheckProduct is itemSelected, not
                                    // selectedObject. The result is read from matched just below.
                                    CheckProduct(hitCell, itemSelected.transform);
                                }
                            }

                            #endregion
                        }

                        canMatchWithCustomers = false;
                        // With no match, the object is returned through resetSelected with
                        // checkWithPlate turned off.
                        if (!matched)
                        {
                            shouldEnable = true;
                            if (selectedObject != null)
                            {
                                checkWithPlate = false;
                                resetSelected();
                            }

                        }
                        else
                        {
                            // On a match, the item is re-enabled and the customer's order display
                            // goes back to its normal scale.
                            EnableItem();
                            ResetCustomerOrderScale();
                        }

                        // Cleared here so that a match cannot carry over. It is cleared again in
                        // the shared cleanup.
                        matched = false;

                        #endregion
                    }
                    else if (hit1.collider.gameObject.name.Contains("Storage"))
                    {
                        Transform hitCell = hit1.collider.transform;
                        // These are the only names a storage cell accepts. They are built with the
                        // same upgrade-level scheme that the customer branch excludes.
                        string ing1 = "Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
                        string ing5 = "Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
                        if (selectedObject != null)
                        {
                            bool condition = false;
                            // Objects whose name contains "Item" are never stored; they go back
                            // and are re-enabled.
                            if (!selectedObject.name.Contains("Item"))
                            {
                                #region Pasta Storage
                                condition = (
                                    selectedObject.name.Equals(ing1) ||
                                    selectedObject.name.Equals(ing5)
                                );
                                if (condition)
                                {
                                    // Disabling the storage collider lets the cell hold only one
                                    // item. The collider is turned back on when an item is later
                                    // taken out of a Storage parent.
                                    hit1.collider.enabled = false;
                                    // The cell's first child is the display object. It takes on
                                    // the dropped item's ID, its price at the current upgrade
                                    // level, its XP and its sprite.
                                    GameObject storageObj = hitCell.GetChild(0).gameObject;
                                    storageObj.SetActive(true);
                                    if (selectedObject.name.Equals(ing1))
                                    {
                                        storageObj.name = ing1;
                                        storageObj.GetComponent<IngredientDetails>().ID = 1;
                                        IngredientUpgrade ingUpg = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                        storageObj.GetComponent<IngredientDetails>().price = ingUpg.price[ingUpg.upgradeLevel];
                                        storageObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[1];
                                        storageObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
                                        // Order 8 for the body and 9 for the sauce child makes the
                                        // sauce draw on top.
                                        storageObj.GetComponent<SpriteRenderer>().sortingOrder = 8;
                                        // The sauce sprite comes from the RedSauce child when the
                                        // item leaves a frying pan or an unnamed parent, and from
                                        // Sauce when it leaves another storage cell. With no
                                        // parent, no sauce sprite is copied.
                                        if (selectedObject.transform.parent != null)
                                        {
                                            if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                            {
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.Find("RedSauce").GetComponent<SpriteRenderer>().sprite;
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
                                            }
                                            else if (selectedObject.transform.parent.name.Contains("Storage"))
                                            {
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.Find("Sauce").GetComponent<SpriteRenderer>().sprite;
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
                                            }
                                            else
                                            {
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.Find("RedSauce").GetComponent<SpriteRenderer>().sprite;
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
                                            }
                                        }
                                        // The display object and its sauce child are positioned
                                        // from the cell's RedSauce anchor and that anchor's first
                                        // child.
                                        Transform moveTransform = hitCell.Find("RedSauce");
                                        storageObj.transform.localPosition = moveTransform.localPosition;
                                        storageObj.transform.GetChild(0).localPosition = moveTransform.GetChild(0).localPosition;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);
                                    }
                                    else if (selectedObject.name.Equals(ing5))
                                    {
                                        storageObj.name = ing5;
                                        storageObj.GetComponent<IngredientDetails>().ID = 5;
                                        IngredientUpgrade ingUpg = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
                                        storageObj.GetComponent<IngredientDetails>().price = ingUpg.price[ingUpg.upgradeLevel];
                                        storageObj.GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[5];
                                        storageObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
                                        storageObj.GetComponent<SpriteRenderer>().sortingOrder = 8;
                                        // The same sauce-copy rules apply here, but the pan and
                                        // default cases read the WhiteSauce child.
                                        if (selectedObject.transform.parent != null)
                                        {
                                            if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                            {
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.Find("WhiteSauce").GetComponent<SpriteRenderer>().sprite;
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
                                            }
                                            else if (selectedObject.transform.parent.name.Contains("Storage"))
                                            {
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.Find("Sauce").GetComponent<SpriteRenderer>().sprite;
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
                                            }
                                            else
                                            {
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = selectedObject.transform.Find("WhiteSauce").GetComponent<SpriteRenderer>().sprite;
                                                storageObj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
                                            }
                                        }
                                        // For this ingredient, placement uses the cell's
                                        // WhiteSauce anchor.
                                        Transform moveTransform = hitCell.Find("WhiteSauce");
                                        storageObj.transform.localPosition = moveTransform.localPosition;
                                        storageObj.transform.GetChild(0).localPosition = moveTransform.GetChild(0).localPosition;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);

                                        #region FT028 Pasta
                                        // The white-sauce FTUE flag and its slot in
                                        // ftue_temp_container are set only the first time.
                                        if (!Global.IsFTUE028_WhiteSaucePastaFTUEDone)
                                        {
                                            Global.IsFTUE028_WhiteSaucePastaFTUEDone = true;
                                            Global.ftue_temp_container[1] = true;
                                        }

                                        // Storing this ingredient finishes the food-warmer
                                        // onboarding step if it is the one currently showing.
                                        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.foodWarmerIntro)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.foodWarmerIntro);
                                            OnBoarding.instance.ToggleDragAnimation();
                                            OnFinishWhitePastaOnBoarding();
                                        }
                                        #endregion
                                    }
                                }

                                #endregion

                                // After a successful store, the dragged original is emptied and
                                // returned to its start so that its source can be reused.
                                if (condition)
                                {
                                    // A frying-pan source resets itself. A Storage source reopens
                                    // its collider and blanks the old item's ID, price and name,
                                    // so the slot reads as empty.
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
                                        }
                                    }

                                    selectedObject.transform.position = itemPos;

                                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                                    // Scale is restored from scaleX and scaleY, and both are then
                                    // zeroed. doScale is set for later scaling.
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    selectedObject.SetActive(false);
                                    scaleX = 0;
                                    scaleY = 0;

                                    doScale = true;

                                    // This check uses the grandparent. An item taken from a
                                    // Storage parent was renamed above, so it matches neither name
                                    // below.
                                    if (Global.isAutoCookerEnabledForPasta && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                    {
                                        if (selectedObject.name.Contains("Ingredient1_Cooked"))
                                        {
                                            // Auto-cooker slot 0 belongs to ingredient 1 and slot
                                            // 1 to ingredient 5.
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                        }
                                        if (selectedObject.name.Contains("Ingredient5_Cooked"))
                                        {
                                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                        }
                                    }

                                    // Clearing selectedObject makes the later selectedObject
                                    // checks skip this object.
                                    selectedObject = null;
                                }
                                else
                                {
                                    // Burnt items only travel back and are not re-enabled. Any
                                    // other item that cannot be stored travels back and is
                                    // re-enabled.
                                    if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
                                    {
                                        shouldMove = true;
                                    }
                                    else
                                    {
                                        shouldMove = true;
                                        shouldEnable = true;
                                    }
                                }
                            }
                            else
                            {
                                // Objects whose name contains "Item" cannot be stored, so they
                                // travel back and are re-enabled.
                                shouldMove = true;
                                shouldEnable = true;
                            }
                        }
                        else
                        {
                            // With no selected object, only the move-back and enable flags are
                            // set.
                            shouldMove = true;
                            shouldEnable = true;
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        HandleDustBin();
                    }
                    else
                    {
                        // A drop on any other named collider returns the selection to where it
                        // came from.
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
                // No drag took place, so the release is treated as a tap and the item is
                // re-enabled first.
                EnableItem();

                // This ray goes from the main camera through the mouse with no distance limit,
                // unlike the fixed 5-unit drop ray above.
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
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
                        if (hit.collider.gameObject.name.Equals("CheeseCakeRefillButton"))
                        {
                            InGameState.instance.refillPopup.SetActive(true);
                            InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                            InGameState.instance.refillButton.SetActive(true);
                            InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostSI2[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel].ToString();
                            instance.refillSpecialItem2.SetActive(false);

                            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                        }
                    }
                }

                // A tap never places an item, so any selection is returned.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }

        // Per-gesture flags are cleared so that the next press starts fresh.
        moved = false;
        matched = false;
        isRefillButtonPressed = false;

        // At zero or fewer of this special item, the refill prompt is shown, and sizes are
        // recomputed only when the prompt switches from hidden to shown.
        if (Global.SI_2_Count <= 0)
        {
            if (!refillSpecialItem2.activeSelf)
            {
                refillSpecialItem2.SetActive(true);
                InGameState.instance.ComputeSize();
            }

            SpecialItem2.instance.shadowObj[0].SetActive(false);
            // The ran-out onboarding starts only if neither ran-out onboarding is done and no
            // onboarding is playing. It records the current time and pauses the game by setting
            // timeScale to 0.
            if (!Global.isRanOutOfCheeseOnBoardingDone && !OnBoarding.instance.onBoardingPlaying && !Global.isRanOutOfBruschettaOnBoardingDone)
            {
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;
                OnBoarding.instance.timeBeforeOnBoarding = Time.time;
                Time.timeScale = 0;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ranOutOfCheeseCakes);
            }
        }

        // Every slab goes back to the original plate scale on x and y, keeping its own z.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }

        // The achievement check runs on every release, whatever the drop result.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

        // shouldMove is cleared before the coroutine starts, so each release starts TraverseBack
        // at most once. Without it, the plate particles are enabled instead.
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
    #endregion
}
