/*
 * Handles what happens when a press in the bakery kitchen is released, and sets up the street's
 * unlocked stations and ovens. SelectItemFromSlab and SelectItemFromOven start a drag. Each one
 * clones the pressed object into selectedObject and keeps the source in itemSelected, with
 * isItemSelected and canMatchWithCustomers set. OnMouseUpCustom1 then casts a ray from the copy to
 * find a plate, customer, dust bin or other collider, and either delivers the item or puts it
 * back. EnableItem, resetSelected and PutSelectedToTarget1 share the scaleX/scaleY, doScale, moved
 * and matched fields with it. CheckForItemUnlocking and ResetProgress read the per-city
 * UpgradeManager tables indexed by Global.cityID.
 */
using UnityEngine;

public partial class BakeryKitchenManager : MonoBehaviour {

    /// <summary>
    /// The visual restores at the top run on every release, even when the early return below is
    /// taken. The dragged object's kind is captured before the drop handling can null
    /// selectedObject, so the sound choices at the end still know what was dragged.
    /// </summary>
    public void OnMouseUpCustom1() {
        SetCakeBasePlate();
        if (itemSelected != null) {
            // A source named "Item" is drawn together with its parent's sprite, so both are shown
            // again.
            if (itemSelected.transform.name.Equals("Item")) {
                itemSelected.SetActive(true);
                if (itemSelected.transform.parent.GetComponent<SpriteRenderer>()) {
                    itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            if (itemSelected.name.Equals("Main Beverage")) {
                if (itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null) {
                    itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                }
            }
        }
        // Every plate goes back to platesOrignalScale in x and y. Its z scale is kept.
        for (int i = 0; i < slab.Length; i++) {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }
        // The hovered object returns to its stored scale and is released, so the next hover can
        // scale a different one.
        if (scaledObj != null) {
            if (scaledObj.objTransform != null) {
                scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                scaledObj = null;
            }
        }

        // The checks below run in order ProductManager, IngredientDetails, ProductDetails. An
        // object with more than one of these components is classed by the first that matches.
        GameObject clickedProduct = null, clickedAppetizer = null, ingredientObj = null;

        if (selectedObject != null) {
            if (selectedObject.GetComponent<ProductManager>()) {
                clickedProduct = selectedObject;
                // A product whose source sits under a parent whose name contains "Slot" is not
                // counted as clickedProduct, so the plate sound further down is not played for it.
                if (itemSelected != null) {
                    if (itemSelected.transform.parent != null) {
                        if (itemSelected.transform.parent.name.Contains("Slot")) {
                            clickedProduct = null;
                        }
                    }
                }
            }
            else
                if (selectedObject.GetComponent<IngredientDetails>()) {
                ingredientObj = selectedObject;
            }
            else
                if (selectedObject.GetComponent<ProductDetails>()) {
                clickedAppetizer = selectedObject;
            }
        }

        // This return also skips the end of the method, so moved, matched, shouldPlaySFX and
        // wrongDelivery keep their values until a later release reaches it.
        if (resultScreen.activeSelf || !GameManager.canGoInside) {
            return;
        }
        // Drops are handled only in SelectAndPut input mode. Any other mode goes straight to the
        // flag resets below.
        if (inputType == InputType.SelectAndPut) {
            {
                // A new selection clears moved. While it is still false the release counts as a
                // click without a drag, and the else branch puts everything back.
                if (moved) {
                    // The ray starts at z = -5 at the copy's x and y and runs forward 5 units. It
                    // only reaches colliders lying along that span. If nothing is hit, the drop
                    // does nothing here and only the resets after this block run.
                    Vector3 pos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5);
                    if (Physics.Raycast(pos, Vector3.forward, out hit1, 5)) {
                        // The overlay covers the counter while something else is open. A drop over
                        // it puts the item back, clears the copy and returns before the handling below.
                        if (hit1.collider.gameObject.name.Equals("BG Overlay")) {
                            EnableItem();
                            if (selectedObject != null) {
                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                Destroy(selectedObject);
                                scaleX = 0;
                                scaleY = 0;
                                doScale = true;
                                selectedObject = null;
                            }
                            canMatchWithCustomers = false;
                            moved = false;
                            matched = false;
                            return;
                        }
                        // When isItemSelected is false, the drag did not start from a slab or oven
                        // pick, and the copy is applied to the plate by PutSelectedToTarget1. A
                        // picked item dropped on a plate is not placed: its source is shown again
                        // and the copy is destroyed.
                        if (hit1.collider.gameObject.name.Contains("Plate")) {
                            Transform t = hit1.collider.transform;
                            if (selectedObject != null) {
                                if (!isItemSelected) {
                                    PutSelectedToTarget1(t);
                                }
                                else {
                                    if (isItemSelected) {
                                        itemSelected.SetActive(true);
                                        if (itemSelected.GetComponent<ProductManager>()) {
                                            // A ProductManager source has its sprite turned back
                                            // on only when productID is not -1. An empty slot,
                                            // which ResetProgress marks with -1, stays invisible.
                                            if (itemSelected.GetComponent<ProductManager>().productID != -1) {
                                                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                            }
                                        }
                                        else {
                                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                        }

                                        itemSelected = null;
                                    }
                                    isItemSelected = false;
                                    if (selectedObject != null) {
                                        // Before the copy is destroyed, its scale is set back to
                                        // scaleX and scaleY. Those are then zeroed and doScale is
                                        // set, so the next drag records a fresh scale. The same
                                        // sequence appears wherever the copy is thrown away.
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
                        else
            if (hit1.collider.gameObject.name.Contains("Customer")) {
                            // CheckProduct runs only for a customer that is neither arriving nor
                            // leaving, and only while canMatchWithCustomers is still set. It
                            // receives the source's transform, not the copy's.
                            Transform t = hit1.collider.transform;

                            var customer = t.GetComponent<MoveCustomer>();
                            if (!customer.isComing && !customer.isGoing) {
                                if (canMatchWithCustomers)
                                    CheckProduct(t, itemSelected.transform);

                            }

                            // The match permission is dropped whatever the outcome, so one
                            // selection can be checked against a customer at most once.
                            canMatchWithCustomers = false;
                            // If matched is still false after the check, the source is shown again
                            // and the copy is reset. Otherwise the order display and every
                            // customer's scale go back to their stored originals, with z set to 1.
                            if (!matched) {
                                if (isItemSelected) {
                                    itemSelected.SetActive(true);
                                    if (itemSelected.GetComponent<ProductManager>()) {
                                        if (itemSelected.GetComponent<ProductManager>().productID != -1) {
                                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                        }
                                    }
                                    else {
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    }
                                }
                                isItemSelected = false;
                                if (selectedObject != null) {
                                    resetSelected1();
                                }

                            }
                            else {
                                ResetCustomerOrderScale();
                                for (int i = 0; i < scaleCustomers.Length; i++) {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                    customerScaledObj = null;
                                }
                            }
                            // matched is cleared here so the next customer drop starts unmatched.
                            matched = false;

                        }

                        else if (hit1.collider.gameObject.name.Contains("DustBin")) {
                            HandleDustBin();
                        }
                        else {
                            // A hit on any other collider only drops the selection flag and resets
                            // the copy.
                            isItemSelected = false;
                            if (selectedObject != null) {
                                resetSelected1();
                            }
                        }
                    }
                }
                else {
                    // A click without a drag resets the copy and destroys it outright.
                    if (selectedObject != null) {
                        resetSelected1();
                        Destroy(selectedObject);
                        selectedObject = null;
                    }
                    if (isItemSelected) {
                        isItemSelected = false;
                        canMatchWithCustomers = false;
                        // The donut shadow to show is chosen by how many donuts have been used.
                        // For example, totalDonut 6 and DonutCount 4 give shadowObj[2]. A count
                        // above the total gives a negative value, which is clamped to 0.
                        if (itemSelected.name.Contains("SpecialItem2")) {
                            int temp = Global.totalDonut - Global.DonutCount;
                            if (temp < 0)
                                temp = 0;
                            SpecialItem2.instance.shadowObj[temp].gameObject.SetActive(true);
                        }
                        if (itemSelected.GetComponent<ProductManager>()) {
                            if (itemSelected.GetComponent<ProductManager>().productID != -1) {
                                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                            }
                        }
                        else {
                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        }
                        itemSelected.SetActive(true);
                        itemSelected = null;
                    }
                    // This block covers a source kept while isItemSelected was false. The block
                    // above nulls itemSelected, so the two never both handle the same source.
                    if (itemSelected != null) {
                        itemSelected.SetActive(true);
                        if (itemSelected.GetComponent<ProductManager>()) {
                            if (itemSelected.GetComponent<ProductManager>().productID != -1) {
                                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                            }
                        }
                        else {
                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        }
                        itemSelected = null;
                        isItemSelected = false;
                    }
                    canMatchWithCustomers = false;
                }
            }

        }
        // moved and matched are cleared after every release that gets past the early return.
        moved = false;
        matched = false;

        // Once donuts run out, the refill prompt is shown and InGameState recomputes its size. The
        // activeSelf check keeps later releases from doing this again.
        if (Global.DonutCount <= 0 && !refillSpecialItem2.activeSelf) {
            refillSpecialItem2.SetActive(true);
            InGameState.instance.ComputeSize();
        }

        // The plate-on-wood sound needs a dragged product, wrongDelivery and shouldPlaySFX to be
        // true together.
        if (clickedProduct != null && wrongDelivery) {
            {
                if (shouldPlaySFX) {
                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
                }
            }
        }

        // The appetizer sound is picked by ProductDetails.ID. Only 131, 132 and 130 play anything.
        // Unlike the other two sound checks, this one does not require shouldPlaySFX.
        if (clickedAppetizer != null && wrongDelivery) {
            switch (clickedAppetizer.GetComponent<ProductDetails>().ID) {
                case 131:
                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                    break;
                case 132:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;
                case 130:
                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                    break;
            }
        }

        // Ingredient IDs 24 to 27 play the select sound. 22, 23 and every other ID play nothing.
        if (ingredientObj != null && wrongDelivery && shouldPlaySFX) {
            switch (ingredientObj.GetComponent<IngredientDetails>().ID) {
                case 22:
                case 23:
                    break;
                case 24:
                case 25:
                case 26:
                case 27:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;
            }
        }
        // Both flags are put back here, so a sound request from one release does not carry into
        // the next, and wrongDelivery starts each release as true.
        shouldPlaySFX = false;
        EnablePlateParticle();
        wrongDelivery = true;
    }

    /// <summary>
    /// Undoes a pick without delivering it. An oven parent is told to reset, and the donut shadow
    /// and pick sound are restored. The source is reactivated, and its sprite is re-enabled only
    /// when it has no ProductManager. isItemSelected is cleared even when no source is held.
    /// </summary>
    public void EnableItem() {
        if (itemSelected != null) {

            if (isItemSelected && itemSelected != null) {
                if (itemSelected.transform.parent != null) {
                    if (itemSelected.transform.parent.GetComponent<PizzaOven>()) {
                       itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInWrongPlace();
                    }
                }
            }

            if (itemSelected.name.Contains("SpecialItem2")) {
                // The shadow index here uses totalDonut, as the donut path in
                // OnMouseUpCustom1 does. It is clamped at 0 the same way.
                int temp = Global.totalDonut - Global.DonutCount;
                if (temp < 0)
                    temp = 0;
                SpecialItem2.instance.shadowObj[temp].gameObject.SetActive(true);
                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
            }
            itemSelected.SetActive(true);
            if (itemSelected.name.Equals("Main Beverage")) {
                if (itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null) {
                    itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                }
            }
            if (!itemSelected.GetComponent<ProductManager>()) {
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            }
            itemSelected = null;
        }
        isItemSelected = false;
    }

    /// <summary>
    /// Sets the static instance in Awake, which Unity runs before any Start, so other scripts can
    /// reach this manager during their own Start.
    /// </summary>
    void Awake() {
        instance = this;
    }

    /// <summary>
    /// When the street opens, unlocks what the level being played has reached and shows the
    /// stations and ovens for it, and the hot chocolate dispensers that are shown start pouring.
    /// The waffle-on-the-table count for this street's mission starts with the level, as the
    /// sandwich street starts its grill count with its beverages.
    /// </summary>
    void Start() {
        CheckForItemUnlocking(Global.levelNumber);
        StartPreparingMainBeverage();
        StartCoroutine(CheckTimeForWafflePuttingOnTheTable());
    }

    /// <summary>
    /// Each unlock compares levelNo with the unlockLevel stored for Global.cityID. For example, an
    /// unlockLevel of 5 unlocks at level 5, since the test is &gt;=. The stored flag is checked
    /// first, so totalNumberOfItemsUnlocked grows only once per item however often this runs. The
    /// waffle adds 2 and each other item adds 1.
    /// </summary>
    public void CheckForItemUnlocking(int levelNo) {
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].unlockLevel) {
            if (!Global.isBakeryWaffleUnlocked) {
                Global.isBakeryWaffleUnlocked = true;
                Global.totalNumberOfItemsUnlocked += 2;
            }
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].unlockLevel) {
            if (Global.BakeryRoundCakeBaseUnlocked == 0) {
                Global.BakeryRoundCakeBaseUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].unlockLevel) {
            if (Global.BakeryGlazeUnlocked == 0) {
                Global.BakeryGlazeUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel) {
            if (Global.BakeryStrawberryUnlocked == 0) {
                Global.BakeryStrawberryUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].unlockLevel) {
            if (Global.BakeryPineappleUnlocked == 0) {
                Global.BakeryPineappleUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].unlockLevel) {
            if (Global.BakeryCherryUnlocked == 0) {
                Global.BakeryCherryUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].unlockLevel) {
            if (Global.BakeryKiwiUnlocked == 0) {
                Global.BakeryKiwiUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }

        // Each station array is indexed by upgradeLevel, and that entry is activated. An
        // upgradeLevel of 2 shows squareCakeBase[2]. Each array therefore needs more entries than
        // the highest upgrade level. The round base is shown only once unlocked.
        squareCakeBase[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].SetActive(true);
        butterCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].SetActive(true);
        if (Global.BakeryRoundCakeBaseUnlocked != 0)
            roundCakeBase[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].SetActive(true);

        if (Global.isBakeryWaffleUnlocked) {
            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            int capacityIndex = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
            int capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[capacityIndex];

            // Every appetizer plate is first shown dimmed, at alpha 100 of 255, with child 0
            // active. The first capacity plates are then set to full alpha with child 0 hidden.
            // With capacity 2 and four plates, plates 0 and 1 are usable and 2 and 3 stay dimmed.
            for (int i = 0; i < appetizerPlates.Length; i++) {
                appetizerPlates[i].SetActive(true);
                appetizerPlates[i].GetComponent<SpriteRenderer>().enabled = true;
                appetizerPlates[i].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                appetizerPlates[i].transform.GetChild(0).gameObject.SetActive(true);
            }
            for (int i = 0; i < capacity; i++) {
                appetizerPlates[i].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                appetizerPlates[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
       
        ApplianceUpgrade appData;
        //Pizza Setup
        appData = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
        // Ovens 0 through upgradeLevel are opened: level 0 opens one oven, level 2 opens three.
        // Each gets its collider enabled, its Locked and CloseDoor children hidden and OpenDoor
        // shown. Ovens past that count keep their scene state.
        for (int i = 0; i < (appData.upgradeLevel + 1); i++) {
            pizzaOven[i].gameObject.SetActive(true);
            pizzaOven[i].GetComponent<BoxCollider>().enabled = true;
            pizzaOven[i].Find("Locked").gameObject.SetActive(false);
            pizzaOven[i].Find("CloseDoor").gameObject.SetActive(false);
            pizzaOven[i].Find("OpenDoor").gameObject.SetActive(true);
        }

        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].unlockLevel) {
            if (Global.DonutUnlocked == 0) {
                Global.DonutUnlocked = 1;
                Global.totalNumberOfItemsUnlocked += 1;
            }
        }

        // The donut tray is enabled only while donuts are unlocked and some are left.
        if (Global.DonutUnlocked != 0 && Global.DonutCount > 0)
            donutTray.enabled = true;
        else
            donutTray.enabled = false;


    }

    /// <summary>
    /// Empties every slab and oven by resetting its ProductManager, with productID -1 marking it
    /// empty. Slabs get a fully transparent tint, and oven sprites are cleared. It then drops any
    /// selection, hides customers and slab items, clears waffle plate sprites up to capacity, hides
    /// the cola dispensers and drops, and empties both customer lists.
    /// </summary>
    public void ResetProgress() {
        for (int i = 0; i < slab.Length; i++) {
            slab[i].GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            ProductManager p = slab[i].GetChild(0).GetComponent<ProductManager>();
            p.isItemPrepared = false;
            p.productID = -1;
            p.productPrice = 0;
            p.XP = 0;
            p.spriteName = "";
            p.ingredientIDs.Clear();
            p.ingredientContains = null;
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }

        for (int i = 0; i < pizzaOven.Length; i++) {
            pizzaOven[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            var oven = pizzaOven[i].GetChild(0).GetComponent<ProductManager>();
            oven.isItemPrepared = false;
            oven.productID = -1;
            oven.productPrice = 0;
            oven.XP = 0;
            oven.spriteName = "";
            oven.ingredientIDs.Clear();
            oven.ingredientContains = null;
        }

        isItemSelected = false;

        itemSelected = null;
        if (selectedObject != null) {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);

        }
        scaleX = 0;
        scaleY = 0;
        doScale = true;
        selectedObject = null;
        // A selectedSlab of -1 stands for no slab selected.
        selectedSlab = -1;

        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++) {
            CustomerHandler.instance.Customers[i].gameObject.SetActive(false);
        }

        // The slab items are deactivated in this second pass, after the first pass turned off
        // their renderers.
        for (int i = 0; i < slab.Length; i++) {
            slab[i].GetChild(0).gameObject.SetActive(false);
        }

        DisableAllParticles();

        if (Global.isBakeryWaffleUnlocked) {

            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            int capacityIndex = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
            int capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[capacityIndex];
            // Only the first capacity plates have their child 1 sprite cleared, matching the
            // plates that Start made usable.
            for (int i = 0; i < capacity; i++) {
                appetizerPlates[i].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
            }
        }

        // colaDrop is indexed up to colaDispencer's length, so it must be at least as long.
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++) {
            BeverageManager.instance.colaDispencer[i].transform.gameObject.SetActive(false);
            BeverageManager.instance.colaDrop[i].gameObject.SetActive(false);
        }

        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }

    /// <summary>
    /// A drag starts only when none is in progress and the source is active. The parameter shares
    /// its name with the field, which is reached as this.itemSelected. The copy's renderer is
    /// hidden and its sorting order set to 24 before ChangeSortingOrder runs, and the source itself
    /// is deactivated.
    /// </summary>
    void SelectItemFromSlab(Transform itemSelected) {
        if (selectedObject == null) {
            if (itemSelected.gameObject.activeSelf) {
                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                moved = false;
                selectedObject = Instantiate(itemSelected.gameObject);
                selectedObject.transform.position = itemSelected.position;
                this.itemSelected = itemSelected.gameObject;
                this.itemSelected.transform.position = itemSelected.position;
                this.itemSelected.SetActive(false);
                isItemSelected = true;
                canMatchWithCustomers = true;
                if (selectedObject.GetComponent<SpriteRenderer>()) {
                    selectedObject.GetComponent<SpriteRenderer>().enabled = false;
                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
                    ChangeSortingOrder();
                }
                // During onboarding, a pick made at the matching step hides the current hint and
                // shows the next one. The square cake and glazed square cake orders each follow
                // their own pair of steps.
                if (OnBoarding.instance.onBoardingPlaying) {
                    if (OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SelectTheButterCreamCake) {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.SelectTheButterCreamCake);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragOnBakersOven);
                    }

                    if (OnBoarding.instance.orderedGlazedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SelectTheGlazedButterCreamCake) {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.SelectTheGlazedButterCreamCake);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragOnBakersOvenAgain);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike a slab pick, the source stays active here. With a PizzaOven parent, the oven is
    /// marked isInHand and the sprites of active children, and of their active children, are
    /// hidden, two levels deep. EnableItem later asks that oven to reset. The copy takes
    /// deliveryRotationForPizza.
    /// </summary>
    void SelectItemFromOven(Transform itemSelected) {
        if (selectedObject == null) {
            if (itemSelected.gameObject.activeSelf) {
                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                moved = false;
                selectedObject = Instantiate(itemSelected.gameObject);
                selectedObject.transform.position = itemSelected.position;
                this.itemSelected = itemSelected.gameObject;
                this.itemSelected.transform.position = itemSelected.position;
                isItemSelected = true;
                if (itemSelected.transform.parent.GetComponent<PizzaOven>()) {
                    itemSelected.transform.parent.GetComponent<PizzaOven>().isInHand = true;
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PICK_FROM_OVEN);
                    for (int i = 0; i < this.itemSelected.transform.childCount; i++) {
                        if (this.itemSelected.transform.GetChild(i).gameObject.activeSelf) {
                            Transform t = this.itemSelected.transform.GetChild(i);
                            t.GetComponent<SpriteRenderer>().enabled = false;
                            for (int j = 0; j < t.childCount; ++j) {
                                if (t.GetChild(j).gameObject.activeSelf) {
                                    t.GetChild(j).GetComponent<SpriteRenderer>().enabled = false;
                                }
                            }
                        }
                    }
                }
                selectedObject.transform.localRotation = deliveryRotationForPizza;
                canMatchWithCustomers = true;
                if (selectedObject.GetComponent<SpriteRenderer>()) {
                    selectedObject.GetComponent<SpriteRenderer>().enabled = false;
                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
                    ChangeSortingOrder();
                }
                if (OnBoarding.instance.onBoardingPlaying) {
                    if (OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SelectCakeFromOven) {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.SelectCakeFromOven);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragCakeToCustomer);
                    }

                    if (OnBoarding.instance.orderedGlazedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SelectCakeFromOvenAgain) {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.SelectCakeFromOvenAgain);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragCakeToCustomerAgain);
                    }
                }
            }
        }
    }

    /// <summary>
    /// An ingredient copy is added to the plate's ProductManager by ID, with a sound.
    /// checkWithPlate is then set so resetSelected can decide whether to destroy the copy.
    /// </summary>
    void PutSelectedToTarget(Transform t) {
        if (selectedObject.GetComponent<IngredientDetails>()) {
            SoundManager.instance.PlaySFX(SoundState.SFX_ON_PLATE);
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBakery(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        if (t.GetChild(0).GetComponent<ProductManager>().matched) {
        }
        checkWithPlate = true;
        resetSelected();

    }
    /// <summary>
    /// Adds an ingredient to the plate without a sound and restores the source. If the plate's
    /// ProductManager reports matched, the copy is destroyed and the plate's flag is cleared.
    /// Otherwise the copy is reset through resetSelected1.
    /// </summary>
    void PutSelectedToTarget1(Transform t) {
        if (selectedObject.GetComponent<IngredientDetails>()) {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBakery(selectedObject.GetComponent<IngredientDetails>().ID);
        }
        if (itemSelected != null) {
            if (itemSelected.transform.name.Equals("Item")) {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }

            itemSelected.GetComponent<SpriteRenderer>().enabled = true;

            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }
        if (t.GetChild(0).GetComponent<ProductManager>().matched) {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else {
            resetSelected1();
        }

      
    }
    /// <summary>
    /// The copy is destroyed only when ProductManager.added and checkWithPlate are both set, and
    /// both are then cleared. Otherwise shouldMove is set. The plates return to their original
    /// scale either way.
    /// </summary>
    void resetSelected() {
        if (ProductManager.added && checkWithPlate) {
            ProductManager.added = false;
            checkWithPlate = false;
            DestroySelected();
        }
        else {
            shouldMove = true;
        }
        for (int i = 0; i < slab.Length; i++) {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }
    }
}
