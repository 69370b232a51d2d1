/*
 * Sets up a sandwich level and handles picking up and dropping items by drag. At start it unlocks
 * items the level has reached and lays out the soup plates. The selection methods clone a clicked
 * slab or grill item into selectedObject, hide or flag the source, and raise sorting orders so the
 * dragged stack draws on top. The drop methods hand the ingredient to the target's ProductManager,
 * then destroy the clone or put the source back; they share selectedObject, itemSelected,
 * scaleX/scaleY and doScale, which are cleared together. ResetProgress empties the kitchen, and
 * CheckProductDelivery enlarges a customer's matching order icon.
 */
using UnityEngine;

public partial class SandwichKitchenManager : MonoBehaviour
{
    void Awake()
    {
        // Assigned in Awake, which Unity runs before any Start, so code that reaches this manager
        // through instance from a Start method finds it already set.
        instance = this;
    }

    /// <summary>
    /// Unlocks what the level being played has reached, picks the item sprites by upgrade level,
    /// and starts the main beverage dispensers that are shown (which also starts the empty-grill
    /// check).
    /// </summary>
    void Start()
    {
        CheckForItemUnlocking(Global.levelNumber);
        ChangeItemSpriteAccordingToUpgradeLevel();
        StartPreparingMainBeverage();
    }

    /// <summary>
    /// Each unlock runs only while its flag is still 0, so calling this again for the same or a
    /// later level never counts an item twice; soup and tomato add 2 to totalNumberOfItemsUnlocked,
    /// the rest add 1. Example: levelNo 5 with tomato's unlockLevel 4 and flag 0 sets the flag and
    /// adds 2, and a later call with 6 skips it.
    /// </summary>
    public void CheckForItemUnlocking(int levelNo) {
        ResetPlateScale();
        //Soup unlock
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].unlockLevel && Global.SoupUnlocked == 0) {
            Global.SoupUnlocked = 1;
            Global.totalNumberOfItemsUnlocked += 2;
        }
        //Avocado
        Global.SandwichAvocadoUnlocked = 1;

        //Tomato unlock
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].unlockLevel && Global.SandwichTomatoUnlocked == 0) {
            Global.SandwichTomatoUnlocked = 1;
            Global.totalNumberOfItemsUnlocked += 2;
        }

        //Lettuce unlock
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel && Global.SandwichLettuceUnlocked == 0) {
            Global.SandwichLettuceUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        //Ham unlock 
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].unlockLevel && Global.SandwichHamUnlocked == 0) {
            Global.SandwichHamUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        //Onion unlock
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].unlockLevel && Global.SandwichOnionUnlocked == 0) {
            Global.SandwichOnionUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        //Cookies unlock
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].unlockLevel
            && Global.CookiesUnlocked == 0) {
            Global.CookiesUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        //enable tray
        if (Global.CookiesUnlocked != 0 && Global.CookiesCount > 0) {
            cookiesTray.enabled = true;
        }
        else {
            cookiesTray.enabled = false;
        }


        if (Global.SoupUnlocked != 0) {
            soupPot.SetActive(true);
            // appetizerRaw is indexed by soup's upgrade level, so only that level's raw object is
            // switched on here; the others keep their current state.
            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            // Appliance entry 3 gives an upgrade level, and its capacity array at that level gives
            // how many appetizer plates are usable.
            int applianceTypeNumber = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0 + 3].upgradeLevel;
            int nrOfApplianceOfThatType = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0 + 3].capacity[applianceTypeNumber];
            // All plates are first shown faded (alpha 100 of 255) with child 0 visible; the next
            // loop makes the first capacity plates opaque and hides their child 0. Example: 4
            // plates and capacity 2 leave plates 0 and 1 opaque, and 2 and 3 faded.
            for (int appetizerPlateNo = 0; appetizerPlateNo < appetizerPlates.Length; appetizerPlateNo++) {
                appetizerPlates[appetizerPlateNo].SetActive(true);
                appetizerPlates[appetizerPlateNo].GetComponent<SpriteRenderer>().enabled = true;
                appetizerPlates[appetizerPlateNo].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                appetizerPlates[appetizerPlateNo].transform.GetChild(0).gameObject.SetActive(true);
            }
            // The loop indexes appetizerPlates directly, so the capacity value must not exceed its
            // length.
            for (int appetizerPlateNo = 0; appetizerPlateNo < nrOfApplianceOfThatType; appetizerPlateNo++) {
                appetizerPlates[appetizerPlateNo].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                appetizerPlates[appetizerPlateNo].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    // Select the ingredient from the slabs
    void SelectItemFromSlab(Transform itemSelected) {
        // A new pickup starts only when nothing is already held.
        if (selectedObject == null) {
                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                moved = false;
                // The drag moves a clone; the original is hidden further down and kept in
                // itemSelected so PutSelectedToTarget1 can show it again.
                selectedObject = Instantiate(itemSelected.gameObject) as GameObject;
                SpriteRenderer selectedSprite = selectedObject.GetComponent<SpriteRenderer>();


                //base plate effect 
                if (selectedObject.GetComponent<ProductManager>()) {
                    // For a prepared product taken from a slab, the slab's own renderer (the
                    // parent) is hidden and the clone shows basePlateSprite, so the plate seems to
                    // lift off the slab.
                    if (selectedObject.GetComponent<ProductManager>().isItemPrepared) {      
                        // on drag from slab
                        if (itemSelected.gameObject.transform.parent.GetComponent<SpriteRenderer>()) {
                            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
                            itemSelected.gameObject.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
                        }
                        if (selectedObject.GetComponent<SpriteRenderer>()) {
                            selectedObject.GetComponent<SpriteRenderer>().sprite = basePlateSprite;
                        }
                    }
                }

                scaleX = selectedObject.transform.localScale.x;
                scaleY = selectedObject.transform.localScale.y;
                selectedObject.transform.position = itemSelected.position;
                // scaleX and scaleY end up holding the source item's local scale; the reset
                // methods write these back onto selectedObject before destroying it.
                scaleX = itemSelected.localScale.x;
                scaleY = itemSelected.localScale.y;
                this.itemSelected = itemSelected.gameObject;
                this.itemSelected.transform.position = itemSelected.position;
            this.itemSelected.SetActive(false);
                isItemSelected = true;
                canMatchWithCustomers = true;
            // Only a clone that has a sprite gets the pick-up sound, the put-down flag and the
            // raised sorting orders.
            if (selectedObject.GetComponent<SpriteRenderer>().sprite != null) {
                playPlatePutDownSound = true;
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
                for (int i = 0; i < selectedObject.transform.childCount; i++) {
                    // For a sandwich stack named Item or Item(Clone), each active child gets a
                    // fixed order so layers draw bottom to top: BasePlate 20, DownBread 22,
                    // Lettuce 23, Cheese 24, Onion 25, Tomato 26, Ham 27, Avocado 28, Bread 29. An
                    // unlisted name gets 21 only as the first active child; otherwise it inherits
                    // the previous child's value, since j is set once before the inner loop.
                    if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)")) {
                        int j = 21;
                        for (int k = 0; k < selectedObject.transform.childCount; k++) {
                            if (selectedObject.transform.GetChild(k).gameObject.activeSelf) {
                                switch (selectedObject.transform.GetChild(k).name) {
                                    case "Bread":  j = 29; break;
                                    case "Onion":  j = 25; break;
                                    case "Ham":    j = 27; break;
                                    case "Lettuce":j = 23; break;
                                    case "Tomato": j = 26; break;
                                    case "Avocado":j = 28; break;
                                    case "Cheese": j = 24; break;
                                    case "DownBread": j = 22; break;
                                    case "BasePlate": j = 20; break;
                                }
                                selectedObject.transform.GetChild(k).GetComponent<SpriteRenderer>().sortingOrder = j;
                            }
                        }
                    }
                }
            }
        }
    }

    // select the ingredient from the grill
    void SelectItemFromGrill(Transform itemSelected) {
        // Needs an empty hand and an active grill item; an inactive item skips the cloning.
        if (selectedObject == null && itemSelected.gameObject.activeSelf) {
            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
            moved = false;

            selectedObject = Instantiate(itemSelected.gameObject) as GameObject;

            // Grill items carry no plate, so a BasePlate child is added to the clone at zero
            // offset and unit scale; it later takes sorting order 20, below the food.
            GameObject plateObject = Instantiate(basePlateObj) as GameObject;
            plateObject.name = "BasePlate";
            plateObject.transform.SetParent(selectedObject.transform);
            plateObject.transform.localPosition = Vector3.zero;
            plateObject.transform.localScale = Vector3.one;


            plateObject.GetComponent<SpriteRenderer>().sprite = basePlateSprite;

            selectedObject.transform.position = itemSelected.position;
            this.itemSelected = itemSelected.gameObject;
            this.itemSelected.transform.position = itemSelected.position;
            isItemSelected = true;

            // When the source sits on a frying pan, the pan is flagged isIngredientInHand and the
            // source's renderers are hidden instead of deactivating it; resetSelected1 calls
            // ResetAfterPuttingInWrongPlace on that pan when a drop fails.
            if (itemSelected.transform.parent.GetComponent<FryingPanDetails>()) {
                itemSelected.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PICK_FROM_OVEN);
                for (int i = 0; i < itemSelected.transform.childCount; i++) {
                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                    if (itemSelected.transform.GetChild(i).gameObject.activeSelf) {
                    itemSelected.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = false;
                    }
                }

            }

        }
        // This part runs outside the guard above, so selectedObject must already be non-null when
        // the guard was skipped.
        canMatchWithCustomers = true;


        if (selectedObject.GetComponent<SpriteRenderer>()) {
            // The clone's own renderer is hidden, so only its children, including the added
            // BasePlate, are drawn, ordered as for slab items.
            selectedObject.GetComponent<SpriteRenderer>().enabled = false;
            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;

            for (int i = 0; i < selectedObject.transform.childCount; i++) {
                if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)")) {
                    int j = 21;
                    for (int k = 0; k < selectedObject.transform.childCount; k++) {
                        if (selectedObject.transform.GetChild(k).gameObject.activeSelf) {
                            switch (selectedObject.transform.GetChild(k).name) {
                                case "Bread": j = 29; break;
                                case "Onion": j = 25; break;
                                case "Ham": j = 27; break;
                                case "Lettuce": j = 23; break;
                                case "Tomato": j = 26; break;
                                case "Avocado": j = 28; break;
                                case "Cheese": j = 24; break;
                                case "DownBread": j = 22; break;
                                case "BasePlate": j = 20; break;
                            }
                            selectedObject.transform.GetChild(k).GetComponent<SpriteRenderer>().sortingOrder = j;
                        }

                    }
                }
            }
        }

    }

	/// <summary>
	/// Clears every slab's product data, drops any held clone, hides customers, slab items, pan
	/// items and cola dispensers, and empties both customer detail lists.
	/// </summary>
	public void ResetProgress() {
        for (int i = 0; i < slab.Length; i++) {
            // Each slab's first child holds the ProductManager; its sprite, ID (-1), price, XP,
            // name, ingredient list and contents are blanked.
            slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager productM = slab[i].GetChild(0).GetComponent<ProductManager>();
            productM.productID = -1;
            productM.productPrice = 0;
            productM.XP = 0;
            productM.spriteName = string.Empty;
            // Removing from the last index down empties the list without shifting the entries
            // still to be visited.
            for (int index = productM.ingredientIDs.Count - 1; index >= 0; index--) {
                productM.ingredientIDs.RemoveAt(index);
            }
            productM.ingredientContains = null;
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,1.0f);
        }
        isItemSelected = false;
        itemSelected = null;
        if (selectedObject != null) {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }
        scaleX = 0f;
        scaleY = 0f;
        doScale = true;
        selectedObject = null;

        // selectedSlab -1 leaves no slab chosen.
        selectedSlab = -1;
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++) {
            CustomerHandler.instance.Customers[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < slab.Length; i++) {
            slab[i].GetChild(0).gameObject.SetActive(false);
        }

        for (int i = 0; i < fryingPan.Length; i++) {
            fryingPan[i].GetChild(0).gameObject.SetActive(false);
        }

        DisableAllParticles();

        // Only appetizer plates within the current capacity lose their child 1 sprite; plates
        // beyond it are left as they are.
        if (Global.SoupUnlocked == 1) {
            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            int applianceTypeNumber = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0 + 3].upgradeLevel;
            int nrOfApplianceOfThatType = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0 + 3].capacity[applianceTypeNumber];
            for (int appetizerPlateNo = 0; appetizerPlateNo < nrOfApplianceOfThatType; appetizerPlateNo++) {
                appetizerPlates[appetizerPlateNo].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
            }
        }

        // colaDispencer.Length also bounds colaDrop, so colaDrop must be at least as long.
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++) {
            BeverageManager.instance.colaDispencer[i].transform.gameObject.SetActive(false);
            BeverageManager.instance.colaDrop[i].gameObject.SetActive(false);
        }
        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }

    // select the ingredient from the player hand on customer 
    void PutSelectedToTarget(Transform t) {
        // Only objects with IngredientDetails are applied, by ID, to the target's first child.
        if (selectedObject.GetComponent<IngredientDetails>()) {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForSandwichStreet(selectedObject.GetComponent<IngredientDetails>().ID);
            int id = selectedObject.GetComponent<IngredientDetails>().ID;
        }
       
        // checkWithPlate makes resetSelected destroy the clone only if the static
        // ProductManager.added flag is also set.
        checkWithPlate = true;
        resetSelected();
    }

    // putting ingredients to appliances or plates 
    void PutSelectedToTarget1(Transform t) {
        // The ingredient goes to the plate first, so the matched flag read below reflects this
        // drop.
        if (selectedObject.GetComponent<IngredientDetails>()) {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForSandwichStreet(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        // Returns the source: a slab item named exactly Item is reactivated with its slab
        // renderer, undoing SelectItemFromSlab, and every source's root renderer is re-enabled,
        // undoing the grill hiding; then the selection flags are cleared.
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

        // On a match the clone is destroyed and matched cleared so the next drop starts from
        // false; otherwise resetSelected1 discards it.
        if (t.GetChild(0).GetComponent<ProductManager>().matched) {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0f;
            scaleY = 0f;
            doScale = true;
            selectedObject = null;
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else {
            resetSelected1();
        }
    }

    // Reset check for the player and destroy selected objects 
    void resetSelected() {
        // Both flags are cleared before destroying, so the next drop starts with neither set; if
        // either is unset the clone is kept and shouldMove is raised.
        if (ProductManager.added && checkWithPlate) {
            ProductManager.added = false;
            checkWithPlate = false;
            DestroySelected();
        }
        else {
            shouldMove = true;
        }
        ResetPlateScale();
    }

    /// <summary>
    /// Destroys the clone unconditionally, so selectedObject must be non-null; the frying pan is
    /// told to restore itself only while the held item still belongs to one.
    /// </summary>
    void resetSelected1() {
        if (isItemSelected && this.itemSelected != null && this.itemSelected.transform.parent != null 
            && this.itemSelected.transform.parent.GetComponent<FryingPanDetails>()) {
            this.itemSelected.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
        }
        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
        Destroy(selectedObject);
        scaleX = 0f;
        scaleY = 0f;
        selectedObject = null;
        doScale = true;
        ResetPlateScale();
    }

    /// <summary>
    /// Does nothing when nothing is held, so repeated calls are harmless.
    /// </summary>
    public void DestroySelected() {
        if (selectedObject != null) {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0f;
            scaleY = 0f;
            doScale = true;
            selectedObject = null;
            ResetPlateScale();
        }
    }

    /// <summary>
    /// Always returns a new ScaledDeliveryItems; objTransform stays unset when nothing matches.
    /// Children past customerDefaultChildCount are scanned from last to first. Example: default 3
    /// and childCount 5 check children 4 then 3.
    /// </summary>
    ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item) {
        ScaledDeliveryItems objScaled = new ScaledDeliveryItems();

        if (customer.childCount > CustomerHandler.customerDefaultChildCount) {
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--) {
                if (customer.GetChild(i).gameObject.activeSelf && customer.GetChild(i).GetComponent<ProductDetails>() != null) {
                    int customerProductID = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                    // Prepared products match by productID; a match grows the icon by scaleOnDrag
                    // per call, clamped between the original scale and original times scaleOnDrag.
                    // Example: original 0.5, scaleOnDrag 1.2, current 0.5 gives 0.6, and further
                    // calls stay at 0.6.
                    if (item.GetComponent<ProductManager>() && item.GetComponent<ProductManager>().isItemPrepared) {
                        if (objScaled != null)
                        {
                            // originalScale is set for any prepared item, even when no child
                            // matches.
                            objScaled.originalScale = deliveryItemOrignalScale[0];
                        }
                        if (item.GetComponent<ProductManager>().productID == customerProductID && item.GetComponent<ProductManager>().isItemPrepared) {
                            float x_Scale = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
                            float y_Scale = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
                            customer.GetChild(i).transform.localScale = new Vector3(x_Scale, y_Scale, customer.GetChild(i).transform.localScale.z);
                            // Each match overwrites objTransform, so with several matching icons
                            // the result refers to the lowest-index one.
                            objScaled.objTransform = customer.GetChild(i).transform;
                            objScaled.originalScale = deliveryItemOrignalScale[0];
                            objScaled.isScaleCustomer = true;

                        }
                    } else if (item.GetComponent<ProductDetails>()) {
                        // Beverages match by ProductDetails ID and are capped additively at
                        // original plus maxScaledSizeOfDeliveryItem, unlike the multiplicative cap
                        // for products.
                        switch (customerProductID) {
                            case 186: // ID Of Milk
								float milk_Scale = 0;
                                if (item.GetComponent<ProductDetails>().ID == customerProductID) {
                                    if (objScaled != null) {
                                        // Milk uses the bottle scale once its product upgrade
                                        // reaches the maximum level, and
                                        // deliveryItemOrignalScale[1] below that.
                                        if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel == UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].maxUpgradeLevel) {
                                            milk_Scale = deleiverItemOrginalScaleBottol;
                                        }
                                        else {
                                            milk_Scale = deliveryItemOrignalScale[1];
                                        }
                                    }
                                    objScaled.originalScale = milk_Scale;
									float x_ScaleF = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, milk_Scale, milk_Scale + maxScaledSizeOfDeliveryItem);
									float y_ScaleF = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, milk_Scale, milk_Scale + maxScaledSizeOfDeliveryItem);
									customer.GetChild(i).transform.localScale = new Vector3(x_ScaleF, y_ScaleF, customer.GetChild(i).transform.localScale.z);
                                    objScaled.objTransform = customer.GetChild(i).transform;
                                    objScaled.originalScale = milk_Scale;
                                    objScaled.isScaleCustomer = true;
								}
                                break;
                            case 187: // ID Of MilkShake
                                // Milkshake uses deliveryItemOrignalScale[2] as its base size.
                                if (item.GetComponent<ProductDetails>().ID == customerProductID) {
                                    if (objScaled != null)
                                    {
                                        objScaled.originalScale = deliveryItemOrignalScale[2];
                                    }
									float x_ScaleB = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
									float y_ScaleB = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
									customer.GetChild(i).transform.localScale = new Vector3(x_ScaleB, y_ScaleB, customer.GetChild(i).transform.localScale.z);
                                    objScaled.objTransform = customer.GetChild(i).transform;
                                    objScaled.originalScale = deliveryItemOrignalScale[2];
                                    objScaled.isScaleCustomer = true;
								}
                                break;
                            case 188: // ID of Water 
                                // Water uses deliveryItemOrignalScale[3] as its base size.
                                if (item.GetComponent<ProductDetails>().ID == customerProductID) {
                                    if (objScaled != null)
                                    {
                                        objScaled.originalScale = deliveryItemOrignalScale[3];
                                    }
									float x_ScaleW = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
									float y_ScaleW = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
									customer.GetChild(i).transform.localScale = new Vector3(x_ScaleW, y_ScaleW, customer.GetChild(i).transform.localScale.z);
                                    objScaled.objTransform = customer.GetChild(i).transform;
                                    objScaled.originalScale = deliveryItemOrignalScale[3];
                                    objScaled.isScaleCustomer = true;
								}
                                break;
                        }
                    }
                }
            }
        }
        return objScaled;
    }
}
