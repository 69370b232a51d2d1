/*
 * Sets up and drives the tapas kitchen scene. Start first applies the level's unlocks to global
 * flags and counts, then shows the food warmer slots, cake tray, croquette fryer and plates, and
 * then picks upgrade-level sprites for slab ingredients, appetizer plates and fresca dispensers.
 * SelectItemFromSlab hides the picked original, remembers it in itemSelected, and clones it into
 * selectedObject for dragging. PutSelectedToTarget handles dropping that clone on a plate, and
 * EnableItem brings the hidden original back. ResetProgress clears slabs, the drag state,
 * customers, pans and dispensers. The drag methods share selectedObject, itemSelected,
 * isItemSelected, scaleX/scaleY and doScale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class TapasKitchenManager : MonoBehaviour {

    void Awake()
    {
        // Assigned in Awake so that other objects' Start methods, which Unity runs after every
        // Awake in the loaded scene, find this manager already set.
        instance = this;
    }

    /// <summary>
    /// Unlocks what the level being played has reached, then picks the slab, appetizer and fresca
    /// dispenser sprites by upgrade level.
    /// </summary>
    void Start()
    {
        CheckForItemUnlocking(Global.levelNumber);
        // Runs after the unlock pass because the fresca sprite checks read the pineapple, tamarind
        // and watermelon unlock flags that CheckForItemUnlocking may have just set.
        ChangeItemSpriteAccordingToUpgradeLevel();
    }

    /// <summary>
    /// Reverses the hiding done by SelectItemFromSlab: it shows the stored original again and
    /// re-enables the renderers that its name calls for, then forgets it. With no stored item it
    /// only clears isItemSelected.
    /// </summary>
    public void EnableItem()
    {
        if (itemSelected != null)
        {
            // An appetizer also needs its parent's renderer and its own first child's renderer
            // turned back on, not just its own.
            if (itemSelected.transform.name.Equals("Appetizer"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            }

            // A slab's "Item" object also needs the renderer on its parent slab re-enabled.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }

            // Reactivates a sibling named "Shadow" under the same parent, if there is one.
            if (itemSelected.name.Equals("Main Beverage"))
            {
                if (itemSelected.transform.parent != null)
                {
                    if (itemSelected.transform.parent.Find("Shadow") != null)
                        itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                        
                }
            }
            // Contains rather than Equals, so clones named with a suffix also match.
            if (itemSelected.name.Contains ("SpecialItem2")) {
                // Shadow index is the number of slices gone. With totalCakeSlices 6 and
                // TapasTresLechesCakeCount 4, a is 2 and shadowObj[2] is shown. If the count is
                // larger than the total, the negative result is clamped to 0.
                int a = Global.totalCakeSlices - Global.TapasTresLechesCakeCount;
                if (a < 0) {
                    a = 0;
                }
                SpecialItem2.instance.shadowObj [a].gameObject.SetActive (true);
                SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
            }       
      
            // Whatever the name, the original always ends up active with its own renderer on, and
            // is then released.
            itemSelected.SetActive(true);
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
        }
        // Cleared even when nothing was stored, so the selection flag never outlives this call.
        isItemSelected = false;
    }

    /// <summary>
    /// Each slab ingredient ID from 99 to 105 maps to ingredient upgrade slot ID−99 and to its own
    /// sprite array, indexed by that slot's upgradeLevel for the current city. For example, ID 103
    /// uses slot 4, and at level 2 it gets chorizoSprites[2]. Children with any other ID keep their
    /// sprite. Each sprite array must be longer than the highest upgradeLevel it can be given.
    /// </summary>
    private void ChangeItemSpriteAccordingToUpgradeLevel()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            // Every slab must have a child named "Item", or the childCount read on the next line
            // fails.
            Transform ingredient = slab[i].Find("Item");

            for (int j = 0; j < ingredient.childCount; j++)
            {
                // The case order below does not matter; only the ID-to-slot pairing does.
                int type = ingredient.GetChild(j).GetComponent<IngredientDetails>().ID;
                IngredientUpgrade ingredientUpgrade;
                int index = 0;
                switch (type)
                {
                    case 99:
                        index = 0;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = calamariSprites[ingredientUpgrade.upgradeLevel];
                        break;
                    case 104:
                        index = 5;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = padronPepperSprites[ingredientUpgrade.upgradeLevel];
                        break;
                    case 100:
                        index = 1;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = patatasBravasSprites[ingredientUpgrade.upgradeLevel];
                        break;
                    case 103:
                        index = 4;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = chorizoSprites[ingredientUpgrade.upgradeLevel];
                        break;
                    case 101:
                        index = 2;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = marinatedOliveSprites[ingredientUpgrade.upgradeLevel];
                        break;
                    case 102:
                        index = 3;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = lemonSliceSprites[ingredientUpgrade.upgradeLevel];
                        break;
                    case 105:
                        index = 6;
                        ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                        ingredient.GetChild(j).GetComponent<SpriteRenderer>().sprite = chilliAioliSprites[ingredientUpgrade.upgradeLevel];
                        break;
                }
            }
        }

        // Appetizer
        for (int i = 0; i < appetizerPlates.Length; i++)
        {
            // Croquette
            int index = 8;
            // Croquette uses ingredient slot 8 and is drawn on the plate's first child. This
            // applies to every plate, whether or not croquettes are unlocked.
            int level = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index].upgradeLevel;
            appetizerPlates[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = croquetteSprites[level];

            // BechamelSauce
            index = 7;
            // Bechamel uses slot 7 and is drawn on the first child of the croquette object.
            level = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index].upgradeLevel;
            appetizerPlates[i].transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = bechamelSauceSprites[level];
        }

        // Cokes
        // Cucumber
        if (cucumberFrescaManager.colaDispencer[0].transform.parent.gameObject.activeSelf) 
        {
            // Cucumber uses appliance slot 2 and has no unlock flag test; it changes only when its
            // first dispenser's parent is active. The sprite goes on the manager's first child,
            // not on the dispenser.
            int index = 2;
            int level = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[index].upgradeLevel;
            cucumberFrescaManager.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = cucumberFreskaDispenserSprite[level];
        }

        // Pineapple
        if (Global.IsTapasPineappleFrescaUnlock != 0 && pineappleFrescaManager.colaDispencer[0].transform.parent.gameObject.activeSelf) 
        {
            // Pineapple uses appliance slot 5 and needs both its unlock flag and an active
            // dispenser parent.
            int index = 5;
            int level = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[index].upgradeLevel;
            pineappleFrescaManager.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = pineappleFreskaDispenserSprite[level];
        }

        // Tamarind
        if (Global.IsTapasTamarindFrescaUnlock != 0 && tamarindFrescaManager.colaDispencer[0].transform.parent.gameObject.activeSelf) 
        {
            // Tamarind uses appliance slot 8, with the same two conditions.
            int index = 8;
            int level = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[index].upgradeLevel;
            tamarindFrescaManager.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = tamarindFreskaDispenserSprite[level];
        }
        // Watermelon
        if (Global.IsTapasWatermelonFrescaUnlock!=0 && watermelonFrescaManager .colaDispencer[0].transform.parent.gameObject.activeSelf) 
        {
            // Watermelon uses appliance slot 9, with the same two conditions.
            int index = 9;
            int level = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[index].upgradeLevel;
            watermelonFrescaManager.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = WatermelonFreskaDispenserSprite[level];
        }
    }

    /// <summary>
    /// Each unlock fires only when levelNo has reached that entry's unlockLevel in the city's
    /// tables and its flag is still 0, so a second call never unlocks or counts the same item
    /// twice. After the unlocks, it configures the cake tray, food warmer and croquette station
    /// from the flags, including ones set on earlier runs.
    /// </summary>
    public void CheckForItemUnlocking(int levelNo)
    {
        // Lemon slice uses ingredient slot 3, the same slot that picks its sprite.
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].unlockLevel && Global.IsTapasLemonSliceUnlock == 0)
        {
            Global.IsTapasLemonSliceUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        //Pineapple
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].unlockLevel && Global.IsTapasPineappleFrescaUnlock == 0)
        {
            Global.IsTapasPineappleFrescaUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel && Global.IsTapasChorizoUnlock == 0)
        {
            Global.IsTapasChorizoUnlock = 1;
            // Chorizo, croquette and bechamel each add 2 to totalNumberOfItemsUnlocked; the other
            // items add 1. For example, reaching chorizo's unlockLevel with its flag at 0 sets the
            // flag to 1 and adds 2, and later calls leave both alone.
            Global.totalNumberOfItemsUnlocked += 2;
        }
       
        //Tamarind
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].unlockLevel && Global.IsTapasTamarindFrescaUnlock == 0)
        {
            Global.IsTapasTamarindFrescaUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        //Watermelon
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].unlockLevel && Global.IsTapasWatermelonFrescaUnlock == 0)
        {
            Global.IsTapasWatermelonFrescaUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].unlockLevel && Global.IsTapasPadronPepperUnlock == 0)
        {
            Global.IsTapasPadronPepperUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].unlockLevel && Global.IsTapasChilliAioliUnlock == 0)
        {
            Global.IsTapasChilliAioliUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].unlockLevel && Global.IsTapasCroquetteUnlock == 0)
        {
            Global.IsTapasCroquetteUnlock = 1;
            Global.totalNumberOfItemsUnlocked += 2;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].unlockLevel && Global.IsTapasBechamelSauceUnlock == 0)
        {
            Global.IsTapasBechamelSauceUnlock = 1;
            Global.totalNumberOfItemsUnlocked += 2;
        }
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].unlockLevel && Global.IsTapasTresLechesCakeUnlock == 0)
        {
            Global.IsTapasTresLechesCakeUnlock = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        // The food warmer uses appliance slot 6. It is a bool flag and does not add to the
        // unlocked item count.
        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].unlockLevel && !Global.isTapasFoodWormerUnlocked)
        {
            Global.isTapasFoodWormerUnlocked = true;
        }

        // The tray is enabled only while the cake is unlocked and at least one cake is counted;
        // otherwise it is disabled, so a tray that was enabled turns off when the count reaches 0.
        if (Global.IsTapasTresLechesCakeUnlock != 0 && Global.TapasTresLechesCakeCount > 0)
        {
            tresLechesCakeTray.enabled = true;
        }
        else
        {
            tresLechesCakeTray.enabled = false;
        }

        // Fetched once because the food warmer block below reads it.
        ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6];
        if (Global.isTapasFoodWormerUnlocked)
        {
            int index = applianceUpgrade.upgradeLevel;
            // Capacity comes from the warmer's capacity table at its current upgrade level. The
            // first capacity storage slots are shown, and the sprite index is capacity−1, so
            // capacity 3 shows storage[0..2] and foodWarmerSprites[2]. Capacity must be between 1
            // and storage.Length.
            int capacity = applianceUpgrade.capacity[index];

            for (int a = 0; a < capacity; a++)
            {
                storage[a].gameObject.SetActive(true);
            }
            foodWarmerSpriteRendrer.sprite = foodWarmerSprites[capacity - 1];
        }

        if (Global.IsTapasCroquetteUnlock != 0)
        {
            int index = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[11].upgradeLevel;
            int index1 = applianceUpgrade.upgradeLevel;
            int capacity = applianceUpgrade.capacity[index1];
            // The number of usable croquette plates comes from appliance slot 11's capacity table
            // at slot 11's own upgrade level.
            capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[11].capacity[index];
            if (Global.isAutoCookerEnabledForTapas)
            {
                // With the auto cooker, capacity is fixed at 3 whatever the upgrade level, and
                // only the auto fryer is shown. Otherwise the manual fryer and the first raw
                // croquette are shown.
                capacity = 3;
                croquetteAutoFryer.SetActive(true);
            }
            else
            {
                croquetteFryer.SetActive(true);
                appetizerRaw[0].SetActive(true);
            }
            
            // Every plate is first shown dimmed to alpha 100 of 255 with its second child active.
            // The loop below then restores full alpha and hides that child on the first capacity
            // plates. With 5 plates and capacity 3, plates 0–2 become usable and plates 3–4 stay
            // dimmed. Capacity must not exceed appetizerPlates.Length.
            for (int a = 0; a < appetizerPlates.Length; a++)
            {
                appetizerPlates[a].SetActive(true);
                appetizerPlates[a].GetComponent<SpriteRenderer>().enabled = true;
                appetizerPlates[a].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                appetizerPlates[a].transform.GetChild(1).gameObject.SetActive(true);
            }

            for (int a = 0; a < capacity; a++)
            {
                appetizerPlates[a].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                appetizerPlates[a].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Does nothing while a clone is already being dragged. Otherwise it records the press point,
    /// using scaleOffset as z, clones the source for dragging, and hides the source in the
    /// itemSelected field. The parameter shadows that field, so this.itemSelected is needed to
    /// reach it.
    /// </summary>
    private void SelectItemFromSlab(Transform itemSelected)
    {
        if (selectedObject == null)
        {
            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
            moved = false;
            selectedObject = Instantiate(itemSelected.gameObject) as GameObject;
            scaleX = selectedObject.transform.localScale.x;
            scaleY = selectedObject.transform.localScale.y;
            selectedObject.transform.position = itemSelected.position;
            // The source's local scale is kept so that drop handling and ResetProgress can put the
            // clone back to its undragged size.
            scaleX = itemSelected.localScale.x;
            scaleY = itemSelected.localScale.y;
            this.itemSelected = itemSelected.gameObject;
            this.itemSelected.transform.position = itemSelected.position;
            this.itemSelected.SetActive(false);
            isItemSelected = true;
            // Marks the drag as active and allows the clone to be matched against customers.
            canMatchWithCustomers = true;
            // Objects without a sprite are still dragged, but they get no pickup sound, no
            // put-down sound flag and no raised sorting order.
            if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
            {
                playPlatePutDownSound = true;
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);

                // Order 24 draws the clone above the scene; its children are given 25–27 below so
                // they draw above it.
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;

                for (int a = 0; a < selectedObject.transform.childCount; a++)
                {
                    if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                    {
                        // order is set once, before the child loop, so an active child with an
                        // unlisted name keeps the value given to the previous matched child, or 25
                        // if there was none. Calamari and Chorizo get 26; the other listed
                        // ingredients get 27.
                        int order = 25;
                        for (int b = 0; b < selectedObject.transform.childCount; b++)
                        {
                            if (selectedObject.transform.GetChild(b).gameObject.activeSelf)
                            {
                                switch (selectedObject.transform.GetChild(b).name)
                                {
                                    case "Calamari":
                                        order = 26;
                                        break;
                                    case "Chorizo":
                                        order = 26;
                                        break;
                                    case "PatatasBravas":
                                        order = 27;
                                        break;
                                    case "PadronPepper":
                                        order = 27;
                                        break;
                                    case "MarinatedOlive":
                                        order = 27;
                                        break;
                                    case "LemonSlice":
                                        order = 27;
                                        break;
                                    case "ChilliAioli":
                                        order = 27;
                                        break;
                                }
                                selectedObject.transform.GetChild(b).GetComponent<SpriteRenderer>().sortingOrder = order;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears every slab's product back to an empty plate: no sprite, productID −1, zero price and
    /// XP, empty spriteName, no ingredients, white tint. It then clears the drag state, customers,
    /// pan contents, particles, croquette plates and fresca dispensers.
    /// </summary>
    public void ResetProgress()
    {
        // ingredients
        for (int a = 0; a < slab.Length; a++)
        {
            slab[a].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager product = slab[a].GetChild(0).GetComponent<ProductManager>();
            product.productID = -1;
            product.productPrice = 0;
            product.XP = 0;
            product.spriteName = string.Empty;
            // Removes from the end so earlier indices do not shift during the loop.
            for (int b = product.ingredientIDs.Count - 1; b >= 0; b--)
            {
                product.ingredientIDs.RemoveAt(b);
            }
            product.ingredientContains = null;
            slab[a].transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }

        isItemSelected = false;
        itemSelected = null;
        if (selectedObject != null)
        {
            // The clone's scale is put back from the saved values before it is destroyed.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }
        // Puts the drag state back to idle: no saved scale, scaling allowed again, and −1 for no
        // slab selected.
        scaleX = 0;
        scaleY = 0;
        doScale = true;
        selectedObject = null;
        selectedSlab = -1;

        for (int a = 0; a < CustomerHandler.instance.Customers.Length; a++)
        {
            CustomerHandler.instance.Customers[a].gameObject.SetActive(false);
        }

        // Hides each slab's product object, whose data was cleared above.
        for (int a = 0; a < slab.Length; a++)
            slab[a].GetChild(0).gameObject.SetActive(false);

        for (int a = 0;a < fryingPan.Length; a++)
            fryingPan[a].GetChild(0).gameObject.SetActive(false);

        DisableAllParticles();
        // Runs only when the flag is exactly 1, the value CheckForItemUnlocking sets. The plate
        // count comes from appliance slot 11 at its current level, the same value
        // CheckForItemUnlocking uses when the auto cooker is off.
        if (Global.IsTapasCroquetteUnlock == 1)
        {
            appetizerRaw[0].SetActive(true);
            int applianceUpgradeIndex = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[11].upgradeLevel;
            int maxNoOfCroquette = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[11].capacity[applianceUpgradeIndex];
            for (int a = 0; a < maxNoOfCroquette; a++)
                appetizerPlates[a].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
        }

        // Cokes
        cucumberFrescaManager.colaDispencer[0].transform.gameObject.SetActive(false);
        // Each fresca's first dispenser and drop are hidden whether or not that fresca is
        // unlocked.
        cucumberFrescaManager.colaDrop[0].gameObject.SetActive(false);
        pineappleFrescaManager.colaDispencer[0].transform.gameObject.SetActive(false);
        pineappleFrescaManager.colaDrop[0].gameObject.SetActive(false);
        tamarindFrescaManager.colaDispencer[0].transform.gameObject.SetActive(false);
        tamarindFrescaManager.colaDrop[0].gameObject.SetActive(false);
        watermelonFrescaManager.colaDispencer[0].transform.gameObject.SetActive(false);
        watermelonFrescaManager.colaDrop[0].gameObject.SetActive(false);
        // Empties both customer detail lists kept by CustomerHandler.
        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }

    /// <summary>
    /// Handles dropping the dragged clone on plate t; selectedObject must be non-null. If the clone
    /// carries IngredientDetails, its ID is passed to the plate's ProductManager first, and that
    /// call can set matched or the static added flag.
    /// </summary>
    void PutSelectedToTarget(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForTapasStreet(selectedObject.GetComponent<IngredientDetails>().ID);
        }
        // matched belongs to this plate; added is static on ProductManager and shared by all
        // plates.
        if (t.GetChild(0).GetComponent<ProductManager>().matched || ProductManager.added)
        {
            string ingredientCalamari = "Calamari";
            string ingredientPadronPepper = "PadronPepper";
            string ingredientPatatasBravas = "PatatasBravas";
            string ingredientChorizo = "Chorizo";
            // Only these four fried ingredients are used up on the plate here. Any other matched
            // item takes the checkWithPlate and resetSelected path.
            if (selectedObject.name.Equals(ingredientPatatasBravas)
                || selectedObject.name.Equals(ingredientCalamari)
                || selectedObject.name.Equals(ingredientPadronPepper)
                || selectedObject.name.Equals(ingredientChorizo))
            {
                // The plate ID tells StopParticle which plate's effect to stop.
                int ID = t.GetComponent<PlateDetails>().ID;
                // A clone whose parent has FryingPanDetails is handed back through that pan's
                // reset. Any other parent instead gets its BoxCollider re-enabled, and the clone
                // is stripped and deactivated.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    if (selectedObject.name.Equals(ingredientPatatasBravas))
                    {
                        Transform objFrom = t.Find("Item");
                        // The clone is used up only if the plate's "Item" product does not already
                        // list ID 104. If it does, shouldMove is raised and selectedObject stays
                        // set.
                        if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(104))
                        {
                            if (ProductManager.added)
                            {
                                // A successful drop clears the static added flag so the next drop
                                // starts fresh.
                                ProductManager.added = false;
                            }
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            // The clone is not destroyed. It is parked at itemPos with no sprite
                            // and its saved scale, and the drag state is cleared.
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                            StartCoroutine(StopParticle(ID));
                        }
                        else
                        {
                            // The drop is refused: shouldMove is raised and the plate's product is
                            // left as it was.
                            shouldMove = true;
                        }
                    }
                    else if (selectedObject.name.Equals(ingredientCalamari))
                    {
                        Transform objFrom = t.Find("Item");
                        // For Calamari, the blocking ID is 103.
                        if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(103))
                        {
                            if (ProductManager.added)
                            {
                                ProductManager.added = false;
                            }
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                            StartCoroutine(StopParticle(ID));
                        }
                        else
                        {
                            shouldMove = true;
                        }
                    }
                    else if (selectedObject.name.Equals(ingredientPadronPepper))
                    {
                        Transform objFrom = t.Find("Item");
                        // For PadronPepper, the blocking ID is 100.
                        if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(100))
                        {
                            if (ProductManager.added)
                            {
                                ProductManager.added = false;
                            }
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                            StartCoroutine(StopParticle(ID));
                        }
                        else
                        {
                            shouldMove = true;
                        }
                    }
                    else if (selectedObject.name.Equals(ingredientChorizo))
                    {
                        Transform objFrom = t.Find("Item");
                        // For Chorizo, the blocking ID is 99.
                        if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(99))
                        {
                            if (ProductManager.added)
                            {
                                ProductManager.added = false;
                            }
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                            StartCoroutine(StopParticle(ID));
                        }
                        else
                        {
                            shouldMove = true;
                        }
                    }
                }
                else if (selectedObject.name.Equals(ingredientPatatasBravas))
                {
                    Transform objFrom = t.Find("Item");
                    if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(104))
                    {
                        selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        // Resetting the ID and price and renaming the clone means the
                        // fried-ingredient name checks in this method no longer match it.
                        selectedObject.GetComponent<IngredientDetails>().ID = -1;
                        selectedObject.GetComponent<IngredientDetails>().price = 0;
                        selectedObject.name = "Cooked Ingredients";
                        selectedObject.SetActive(false);
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                        StartCoroutine(StopParticle(ID));
                    }
                    else
                    {
                        shouldMove = true;
                    }
                }
                else if (selectedObject.name.Equals(ingredientCalamari))
                {
                    Transform objFrom = t.Find("Item");
                    // Same non-pan handling for Calamari; the blocking ID is 103.
                    if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(103))
                    {
                        selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        selectedObject.GetComponent<IngredientDetails>().ID = -1;
                        selectedObject.GetComponent<IngredientDetails>().price = 0;
                        selectedObject.name = "Cooked Ingredients";
                        selectedObject.SetActive(false);
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                        StartCoroutine(StopParticle(ID));
                    }
                    else
                    {
                        shouldMove = true;
                    }
                }
                else if (selectedObject.name.Equals(ingredientPadronPepper))
                {
                    Transform objFrom = t.Find("Item");
                    // Same non-pan handling for PadronPepper; the blocking ID is 100.
                    if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(100))
                    {
                        selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        selectedObject.GetComponent<IngredientDetails>().ID = -1;
                        selectedObject.GetComponent<IngredientDetails>().price = 0;
                        selectedObject.name = "Cooked Ingredients";
                        selectedObject.SetActive(false);
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                        StartCoroutine(StopParticle(ID));
                    }
                    else
                    {
                        shouldMove = true;
                    }
                }
                else if (selectedObject.name.Equals(ingredientChorizo))
                {
                    Transform objFrom = t.Find("Item");
                    // Same non-pan handling for Chorizo; the blocking ID is 99.
                    if (!objFrom.GetComponent<ProductManager>().ingredientIDs.Contains(99))
                    {
                        selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        selectedObject.GetComponent<IngredientDetails>().ID = -1;
                        selectedObject.GetComponent<IngredientDetails>().price = 0;
                        selectedObject.name = "Cooked Ingredients";
                        selectedObject.SetActive(false);
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
                        StartCoroutine(StopParticle(ID));
                    }
                    else
                    {
                        shouldMove = true;
                    }
                }

            }
            else if (selectedObject.name.Equals("Calamari_Burnt") ||
                selectedObject.name.Equals("PadronPepper_Burnt") ||
                selectedObject.name.Equals("PatatasBravas_Burnt") ||
            selectedObject.name.Equals("Chorizo_Burnt"))
            {
                // Burnt fried items are never placed on a plate; they only raise shouldMove.
                shouldMove = true;
            }
            else
            {
                // Any other matched item is passed on for comparison against the plate, and the
                // drag is reset.
                checkWithPlate = true;
                resetSelected();
            }

            // matched is cleared on every matched path, so the next drop is judged from scratch.
            // The static added flag is cleared only in the pan branch when an ingredient is used
            // up.
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else
        {
            // When nothing matched, burnt items still only raise shouldMove, and anything else
            // goes to the checkWithPlate and reset path.
            if (selectedObject.name.Equals("Calamari_Burnt") ||
               selectedObject.name.Equals("PadronPepper_Burnt") ||
               selectedObject.name.Equals("PatatasBravas_Burnt") ||
            selectedObject.name.Equals("Chorizo_Burnt"))
            {
                shouldMove = true;
            }
            else
            {
                checkWithPlate = true;
                resetSelected();
            }
        }
    }
}
