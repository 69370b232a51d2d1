/*
 * Handles the release of a press in the kitchen, and enlarges the matching entries in a customer's
 * order display. CheckProductDelivery walks the extra children of a customer transform and finds
 * active order entries whose ID matches the dragged product. It scales those entries up within
 * clamped bounds and returns the enlarged transform with its base scale from the
 * deliveryItemOrignalScale table. OnMouseUpCustom uses a raycast to find where a selected object
 * was released (taco maker, refill button, plate, nacho item, customer, dust bin or nothing) and
 * then places, serves, discards or resets the selection. Afterwards it clears the per-gesture
 * flags, restores plate and tray scales, starts TraverseBack when shouldMove was set, and maps the
 * current onboarding step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class TacoKitchenManager : MonoBehaviour {

    //Returns object which has delivery items details
    private ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item) {
        // The result is always a new object, so the caller gets a non-null value even when nothing
        // matched. In that case objTransform is never assigned and isScaleCustomer is only set to
        // true when an entry is actually enlarged.
        ScaledDeliveryItems scaledDeliveryItem = new ScaledDeliveryItems();
        // Children up to customerDefaultChildCount belong to the customer itself and only later
        // children are order entries, so a customer with no extra children returns the empty
        // result.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount) {
            // Walks from the last child down to index customerDefaultChildCount inclusive. The
            // loop never breaks, so every active matching entry is enlarged, and objTransform ends
            // up as the matching entry with the lowest index.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--) {
                Debug.Log(customer.GetChild(i).gameObject.name);
                // Inactive entries are skipped, so they are never scaled or returned.
                if (customer.GetChild(i).gameObject.activeSelf) {
                    // Every active entry must carry a ProductDetails component, and its ID is
                    // compared with the dragged item's ID below.
                    int tempID = customer.GetChild(i).GetComponent<ProductDetails>().ID;

                    // Dragged items with a ProductManager use productID and table slots 0, 2 or 4.
                    // Items that only carry ProductDetails go to the switch further down, which
                    // uses slots 1 and 3.
                    if (item.GetComponent<ProductManager>()) {
                        int tempIDTemp = item.GetComponent<ProductManager>().productID;

                        // Sets originalScale from the dragged item's ID group for every active
                        // entry visited, even when that entry does not match. IDs 724 to 726 use
                        // slot 2, the twenty IDs 704 to 723 use slot 0, 727 uses slot 1 and
                        // anything else uses slot 4. The table therefore needs at least five
                        // entries.
                        if (scaledDeliveryItem != null) {
                            if (tempIDTemp == 724 || tempIDTemp == 726 || tempIDTemp == 725) {
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale[2];
                            } else if (tempIDTemp == 714 ||
                                tempIDTemp == 716 ||
                                tempIDTemp == 721 ||
                                tempIDTemp == 715 ||
                                tempIDTemp == 720 ||
                                tempIDTemp == 718 ||
                                tempIDTemp == 723 ||
                                tempIDTemp == 719 ||
                                tempIDTemp == 717 ||
                                tempIDTemp == 722 ||
                                tempIDTemp == 704 ||
                                tempIDTemp == 706 ||
                                tempIDTemp == 711 ||
                                tempIDTemp == 705 ||
                                tempIDTemp == 710 ||
                                tempIDTemp == 708 ||
                                tempIDTemp == 713 ||
                                tempIDTemp == 709 ||
                                tempIDTemp == 707 ||
                                tempIDTemp == 712) {
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale[0];
                            } else if (tempIDTemp == 727) {
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale[1];
                            } else {
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale[4];
                            }
                        }

                        if (tempIDTemp == 724 || tempIDTemp == 726 || tempIDTemp == 725) {
                            if (tempID == tempIDTemp) {
                                // Each axis is multiplied by scaleOnDrag and clamped between the
                                // slot 2 scale and that scale times scaleOnDrag, so repeated calls
                                // cannot grow the entry past the top. For example, with slot 2 at
                                // 0.8, scaleOnDrag at 1.2 and a current scale of 1.0, the product
                                // 1.2 clamps down to 0.96; a current scale of 0.5 gives 0.6, which
                                // clamps up to 0.8.
                                float objScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag,
                                    deliveryItemOrignalScale[2],
                                    deliveryItemOrignalScale[2] * scaleOnDrag);

                                float objScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag,
                                    deliveryItemOrignalScale[2],
                                    deliveryItemOrignalScale[2] * scaleOnDrag);

                                // Only x and y change; z is copied from the entry's current scale.
                                customer.GetChild(i).transform.localScale = new Vector3(
                                    objScaleX,
                                    objScaleY,
                                    customer.GetChild(i).transform.localScale.z);

                                // Records which entry was enlarged and the base scale it was
                                // clamped against, and marks the result as a scaled customer
                                // entry.
                                scaledDeliveryItem.objTransform = customer.GetChild(i).transform;
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale[2];
                                scaledDeliveryItem.isScaleCustomer = true;
                            }
                        } else {
                            if (tempIDTemp == tempID) {
                                // Starts at slot 0, and the empty if branch keeps it there for IDs
                                // 704 to 723. Every other ID, 727 included, uses slot 4, and the
                                // originalScale set below replaces the slot 1 value chosen above
                                // for 727.
                                int tempOrderScaleIndex = 0;
                                if (tempIDTemp == 714 ||
                                tempIDTemp == 716 ||
                                tempIDTemp == 721 ||
                                tempIDTemp == 715 ||
                                tempIDTemp == 720 ||
                                tempIDTemp == 718 ||
                                tempIDTemp == 723 ||
                                tempIDTemp == 719 ||
                                tempIDTemp == 717 ||
                                tempIDTemp == 722 ||
                                tempIDTemp == 704 ||
                                tempIDTemp == 706 ||
                                tempIDTemp == 711 ||
                                tempIDTemp == 705 ||
                                tempIDTemp == 710 ||
                                tempIDTemp == 708 ||
                                tempIDTemp == 713 ||
                                tempIDTemp == 709 ||
                                tempIDTemp == 707 ||
                                tempIDTemp == 712) {
                                } else {
                                    tempOrderScaleIndex = 4;
                                }

                                // Same clamp as the 724 to 726 case, using the chosen slot: the
                                // lower bound is the slot's scale and the upper bound is that
                                // scale times scaleOnDrag.
                                float objScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag,
                                    deliveryItemOrignalScale[tempOrderScaleIndex],
                                    deliveryItemOrignalScale[tempOrderScaleIndex] * scaleOnDrag);

                                float objScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag,
                                    deliveryItemOrignalScale[tempOrderScaleIndex],
                                    deliveryItemOrignalScale[tempOrderScaleIndex] * scaleOnDrag);

                                customer.GetChild(i).transform.localScale = new Vector3(
                                    objScaleX,
                                    objScaleY,
                                    customer.GetChild(i).transform.localScale.z);

                                scaledDeliveryItem.objTransform = customer.GetChild(i).transform;
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale[tempOrderScaleIndex];
                                scaledDeliveryItem.isScaleCustomer = true;
                            }
                        }
                    } else if (item.GetComponent<ProductDetails>()) {
                        // Switches on the order entry's ID, and the dragged item's own
                        // ProductDetails ID must equal it. Only 727 and 728 are handled; any other
                        // entry ID leaves the result untouched.
                        switch (tempID) {
                            case 727:
                                //As we are not storing the chips in delivery item, update the original scale as below
                                if (item.GetComponent<ProductDetails>().ID == 727) {
                                    if (scaledDeliveryItem != null) {
                                        scaledDeliveryItem.originalScale = deliveryItemOrignalScale[1];
                                    }

                                    // Unlike the ProductManager branch, the upper bound here is
                                    // additive: slot 1 plus maxScaledSizeOfDeliveryItem. For
                                    // example, slot 1 at 0.5 and maxScaledSizeOfDeliveryItem at
                                    // 0.3 give a clamp range of 0.5 to 0.8.
                                    float objScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag,
                                        deliveryItemOrignalScale[1],
                                        deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);

                                    float objScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag,
                                        deliveryItemOrignalScale[1],
                                        deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);

                                    customer.GetChild(i).transform.localScale = new Vector3(
                                        objScaleX,
                                        objScaleY,
                                        customer.GetChild(i).transform.localScale.z);

                                    scaledDeliveryItem.objTransform = customer.GetChild(i).transform;
                                    scaledDeliveryItem.originalScale = deliveryItemOrignalScale[1];
                                    scaledDeliveryItem.isScaleCustomer = true;
                                }
                                break;

                            case 728:
                                if (item.GetComponent<ProductDetails>().ID == 728) {
                                    if (scaledDeliveryItem != null) {
                                        scaledDeliveryItem.originalScale = deliveryItemOrignalScale[3];
                                    }

                                    // Uses slot 3 with an upper bound 0.1 lower than the 727 case:
                                    // slot 3 plus maxScaledSizeOfDeliveryItem minus 0.1. With 0.5
                                    // and 0.3 the range is 0.5 to 0.7.
                                    float objScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag,
                                        deliveryItemOrignalScale[3],
                                        deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem - 0.1f);

                                    float objScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag,
                                        deliveryItemOrignalScale[3],
                                        deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem - 0.1f);

                                    customer.GetChild(i).transform.localScale = new Vector3(
                                        objScaleX,
                                        objScaleY,
                                        customer.GetChild(i).transform.localScale.z);

                                    scaledDeliveryItem.objTransform = customer.GetChild(i).transform;
                                    scaledDeliveryItem.originalScale = deliveryItemOrignalScale[3];
                                    scaledDeliveryItem.isScaleCustomer = true;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

        // objTransform and originalScale in the result name the last entry enlarged and the table
        // scale it was clamped against.
        return scaledDeliveryItem;
    }

    /// <summary>
    /// Runs when a press ends. It closes the dustbin visual, clears the tap flag and, for
    /// SelectAndPut input, resolves the drop target. A drag (moved true) is resolved by a ray from
    /// the selected object; a tap without movement is resolved by a ray from the main camera
    /// through the mouse position. Whatever the input type, the shared resets after the main if
    /// block still run.
    /// </summary>
    public void OnMouseUpCustom() {

        // The open lid is hidden on every release, whatever the object was dropped on.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);

        Global.isTapped = false;

        if (inputType == InputType.SelectAndPut) {
            if (moved == true) {
                // Casts along world +z from the selected object's position, so the hit is whatever
                // lies behind the object. The hit is kept in hit1 for every check below; if
                // nothing is hit, no drop handling runs and only the shared resets take place.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit1)) {
                    Debug.Log("Hit On Mouse Up:::::::::::: " + hit1.collider.gameObject.name);

                    // Any hit other than the popup itself dismisses an open refill popup as not
                    // purchased before the target is handled.
                    if (hit1.collider.gameObject.name.Equals("Refill_Popup") == false &&
                        InGameState.instance.refillPopup.activeSelf == true) {

                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    // A tortilla dropped on a taco maker is loaded only outside onboarding or
                    // during one of the two tortilla release steps, and only when the cooker state
                    // is none.
                    if (hit1.collider.gameObject.name.Contains("TacoMaker")) {
                        Debug.Log("Came Here 1");
                        if (selectedObject != null) {
                            Debug.Log("Came Here 2");
                            if (selectedObject.name.Contains("Tortilla")) {
                                if (OnBoarding.instance.onBoardingPlaying == false ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleasePlainTortilla ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain) {
                                    Debug.Log("Came Here 3");
                                    TacoCooking tacoCooking = hit1.collider.gameObject.GetComponent<TacoCooking>();
                                    if (tacoCooking.cookerState == TacoCooking.e_cookerState.none) {
                                        // During onboarding, each tortilla release step moves on
                                        // to the matching tap-on-maker step before the cooker is
                                        // loaded.
                                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleasePlainTortilla &&
                                            OnBoarding.instance.onBoardingPlaying == true) {

                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ReleasePlainTortilla);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnHardShellTacoMaker);
                                        }

                                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain &&
                                            OnBoarding.instance.onBoardingPlaying == true) {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapOnBowlTacoMaker);
                                        }

                                        tacoCooking.cookerState = TacoCooking.e_cookerState.raw_ready;
                                        // Cookers with tacoCookerID above 3 hide their default
                                        // object while the raw one is shown; lower IDs keep it
                                        // visible.
                                        if (tacoCooking.tacoCookerID > 3) {
                                            tacoCooking.defaultObjRef.SetActive(false);
                                        }
                                        tacoCooking.rawObjectRef.SetActive(true);
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PLAINTORILLA_TACO_DROP);
                                        // The tortilla now lives in the cooker as rawObjectRef, so
                                        // the dragged object is destroyed rather than reset.
                                        DestroySelected();
                                    }
                                }
                            }
                        }
                    }

                    #region RefillOnCuisineTaco
                    // Opening the refill popup needs both the pressed flag and a hit on the flan
                    // refill button. The gem cost is read from refillCostTaco_Flan at the upgrade
                    // level of the current city's first product upgrade, so that level must be a
                    // valid index into the cost array.
                    if (isRefillButtonPressed == true &&
                        hit1.collider.gameObject.name.Equals("RefillFlanButton")) {
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostTaco_Flan[
                            UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                        // The refill item stays hidden while the popup is open. It is shown again
                        // at the end of a release when the flan count is zero or less.
                        refillSpecialItem.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                    #endregion

                    #region SelectAndPutCustom
                    // Plates whose names contain SpecialItem, Empanada or PlateChunk are not
                    // treated as targets here and fall through to the customer, dust bin or reset
                    // branches. Nacho items count as targets.
                    if ((hit1.collider.gameObject.name.Contains("Plate") &&
                        !hit1.collider.gameObject.name.Contains("SpecialItem") &&
                        !hit1.collider.gameObject.name.Contains("Empanada") &&
                        !hit1.collider.gameObject.name.Contains("PlateChunk")) ||
                        hit1.collider.gameObject.name.Contains("NachoItem")) {
                        if (selectedObject != null) {
                            Debug.Log("Flow 11111111");
                            // With isItemSelected false, only a non-empty plate named Plates_
                            // accepts the object. An empty plate, or one without PlateDetails,
                            // sets shouldMove so TraverseBack runs at the end.
                            if (isItemSelected == false) {
                                Debug.Log("Flow 2222222");
                                if (hit1.collider.gameObject.name.Contains("Plates_")) {
                                    Debug.Log("Flow 3333333");
                                    if (hit1.collider.transform != null &&
                                        hit1.collider.transform.GetComponent<PlateDetails>() != null &&
                                        hit1.collider.transform.GetComponent<PlateDetails>().isEmpty == false) {
                                        PutSelectedToTarget(hit1.collider.transform);
                                    } else {
                                        Debug.Log("Should Move true 1");
                                        shouldMove = true;
                                    }
                                }

                                // An exact NachoItem hit places the object on the item's parent,
                                // provided that parent has PlateDetails.
                                if (hit1.collider.gameObject.name.Equals("NachoItem")) {
                                    Debug.Log("Flow 4444444");
                                    if (hit1.collider.transform.parent != null) {
                                        if (hit1.collider.transform.parent.GetComponent<PlateDetails>() != null) {
                                            PutSelectedToTarget(hit1.collider.transform.parent);
                                        }
                                    }
                                }
                            } else {
                                // With isItemSelected true, a non-empty Plates_ target takes the
                                // object first; an empty plate does nothing at this step.
                                if (hit1.collider.gameObject.name.Contains("Plates_")) {
                                    Debug.Log("Flow 3333333");
                                    if (hit1.collider.transform != null) {
                                        if (hit1.collider.transform.GetComponent<PlateDetails>() != null) {
                                            if (hit1.collider.transform.GetComponent<PlateDetails>().isEmpty == false) {
                                                PutSelectedToTarget(hit1.collider.transform);
                                            }
                                        }
                                    }
                                }

                                // Runs only while a selection remains after the step above.
                                // Ingredients 125, 127 and 130 go onto the hit object's parent
                                // when that parent is a plate with ID 6 to 9; any other ingredient
                                // or plate sets shouldMove.
                                if (selectedObject != null) {
                                    if (selectedObject.GetComponent<IngredientDetails>() &&
                                        (selectedObject.GetComponent<IngredientDetails>().ID == 125 ||
                                        selectedObject.GetComponent<IngredientDetails>().ID == 127 ||
                                        selectedObject.GetComponent<IngredientDetails>().ID == 130) &&
                                        hit1.collider.transform.parent.GetComponent<PlateDetails>()) {
                                        if (hit1.collider.transform.parent.GetComponent<PlateDetails>().ID >= 6 &&
                                            hit1.collider.transform.parent.GetComponent<PlateDetails>().ID <= 9) {
                                            PutSelectedToTarget(hit1.collider.transform.parent);
                                        } else {
                                            Debug.Log("Should Move true 2");
                                            shouldMove = true;
                                        }
                                    } else {
                                        Debug.Log("Should Move true 3");
                                        shouldMove = true;
                                    }
                                }
                            }
                        }
                    } else if (hit1.collider.gameObject.name.Contains("Customer")) {
                        // The selection is matched against the customer only when the customer is
                        // neither arriving nor leaving and canMatchWithCustomers is set. The
                        // selected object must also not be a raw or burnt hard shell or bowl taco.
                        Transform hit2 = hit1.collider.transform;
                        MoveCustomer moveCustomer = hit2.GetComponent<MoveCustomer>();
                        if (moveCustomer.isComing == false && moveCustomer.isGoing == false && canMatchWithCustomers == true &&
                            !selectedObject.name.Equals("HARD SHELL TACO RAW") && !selectedObject.name.Equals("HARD SHELL TACO BURNT") &&
                            !selectedObject.name.Equals("BOWL TACO RAW") && !selectedObject.name.Equals("BOWL TACO BURNT")) {
                            CheckProduct(hit2, itemSelected.transform);
                        }

                        // Matching is switched off after every customer drop, whether or not
                        // CheckProduct ran.
                        canMatchWithCustomers = false;

                        // With matched false the selection is reset with checkWithPlate cleared;
                        // otherwise the item is re-enabled and the customer's order scale is
                        // reset.
                        if (matched == false) {
                            if (selectedObject != null) {
                                checkWithPlate = false;
                                resetSelected();
                            }
                        } else {
                            EnableItem();
                            ResetCustomerOrderScale();
                        }
                        matched = false;
                    } else if (hit1.collider.gameObject.name.Contains("DustBin")) {
                        HandleDustBin();
                    } else if (selectedObject != null) {
                        checkWithPlate = false;
                        resetSelected();
                    }
                    #endregion
                }
            }
            #region SelectAndPutMouseUpDefaultWithoutMoving
            else {
                // A release without movement re-enables the item and is resolved from the screen
                // position rather than from the object.
                EnableItem();
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit)) {
                    if (hit.collider.gameObject.name.Equals("Refill_Popup") == false &&
                            InGameState.instance.refillPopup.activeSelf == true) {

                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }

                    if (isRefillButtonPressed == true &&
                        hit.collider.gameObject.name.Equals("RefillFlanButton")) {
                        // Unlike the drag path, a tap on the flan refill button also disables the
                        // dust bin collider and does not hide refillSpecialItem.
                        dustbin.GetComponent<BoxCollider>().enabled = false;
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostTaco_Flan[
                            UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                }
                // A tap always ends with the selection reset when one exists, including when the
                // ray hit nothing.
                if (selectedObject != null) {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
            #endregion
        }

        // moved and matched are cleared on every release for any input type, so the next gesture
        // starts with both false.
        moved = false;

        matched = false;

        // Shows the refill item again once the flan count is zero or below, unless it is already
        // active.
        if (Global.TacoFlanCount <= 0 && refillSpecialItem.activeSelf == false) {
            refillSpecialItem.SetActive(true);
        }

        // Resets every slab to platesOriginalScale on x and y, whatever the object was dropped on.
        for (int i = 0; i < slab.Length; i++) {
            slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].localScale.z);
        }

        // Resets the first child of each chips plate to trayOriginalScale on x and y; its z comes
        // from the plate's own scale, not the child's.
        for (int i = 0; i < chips_Appatizer_Plates.Length; i++) {
            chips_Appatizer_Plates[i].transform.GetChild(0).localScale = new Vector3(
                trayOriginalScale, trayOriginalScale,
                chips_Appatizer_Plates[i].transform.localScale.z);
        }

        // shouldMove is cleared before TraverseBack starts, so one release starts the coroutine at
        // most once.
        if (shouldMove) {
            shouldMove = false;
            StartCoroutine(TraverseBack());
        }

        // During onboarding, each listed step is swapped for an earlier one. For example,
        // ReleaseGuacamoleOnChips becomes DragGuacamoleOnChips, DragTacoOnPlate2 becomes
        // DragTacoOnPlate, and DragGuacamoleOnPlate becomes TapOnGuacamole. Steps not listed are
        // left as they are.
        if (OnBoarding.instance.onBoardingPlaying == true) {

            // Both branches apply the same step mapping; this one also clears ingredientSetOnPlate
            // so the flag only affects one release.
            if (ingredientSetOnPlate == true) {

                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleasePlainTortilla) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ReleasePlainTortilla);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragPlainTortilla);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragTacoOnPlate2) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragTacoOnPlate2);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragTacoOnPlate);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGuacamoleOnPlate) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragGuacamoleOnPlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnGuacamole);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleaseGuacamoleOnChips) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ReleaseGuacamoleOnChips);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragGuacamoleOnChips);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragMexicanRiceOnPlate2) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragMexicanRiceOnPlate2);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragMexicanRiceOnPlate);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker);
                }

                ingredientSetOnPlate = false;
                // previousBoardingID is reset to its default after every onboarding release, in
                // either branch.
                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
            } else {

                // Same mapping as above, applied when ingredientSetOnPlate is false.
                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleasePlainTortilla) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ReleasePlainTortilla);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragPlainTortilla);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragTacoOnPlate2) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragTacoOnPlate2);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragTacoOnPlate);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGuacamoleOnPlate) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragGuacamoleOnPlate);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnGuacamole);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleaseGuacamoleOnChips) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ReleaseGuacamoleOnChips);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragGuacamoleOnChips);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragMexicanRiceOnPlate2) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragMexicanRiceOnPlate2);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragMexicanRiceOnPlate);
                } else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain) {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker);
                }

                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
            }
        }
    }
}
