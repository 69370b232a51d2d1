/*
 * Runs the kitchen of one street: it publishes itself as the shared instance, then on start gives
 * items on the slabs and trays the sprites of their upgrade levels and starts the visible drink
 * dispensers. Each frame it waits for the appetizer station and fills the plates of any started
 * appliance up to that appliance's capacity. The private helpers handle a dragged item. They send
 * a selection back to its place or destroy it, and restore the slab scales. They also find the
 * customer order child that matches the dragged item and enlarge it within a clamped range,
 * returning it and its base scale as a ScaledDeliveryItems. Upgrade data is always read for
 * Global.cityID, so the sprites and capacities follow whichever city is current.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class BBQKitchenManager : MonoBehaviour {

    /// <summary>
    /// Awake runs before Start, so the static instance is already set when this object's Start and
    /// Update run and when other scripts look it up.
    /// </summary>
    void Awake ()
    {
        instance = this;
    }

    /// <summary>
    /// When the street opens, the items already standing on the slabs and trays take the sprites
    /// of their upgrade levels, and the root beer dispensers that are shown start pouring.
    /// </summary>
    void Start ()
    {
        ChangeItemSpriteAccordingToUpgradeLevel ();
        StartPreparingMainBeverage ();
    }

    /// <summary>
    /// A tap on the mac'n'cheese oven or the corn dog fryer starts the street's appetizer station (PotatoWedgesManager,
    /// the plates' grandparent). Once its batch is ready, the plates of each appliance started, as many as its capacity
    /// at its upgrade level, take their dish (mac'n'cheese 47, a corn dog 50), and the station is free again.
    /// </summary>
    void Update ()
    {
        // Returns every frame until the station reports ready and at least one appliance was
        // started, so a tap made while the station is busy waits here instead of being lost.
        if (!PotatoWedgesManager.instance.isReady || !(startMacNCheeseOven || startCornDogFryer)) {
            return;
        }
        // The two checks are separate, so if both appliances were started, both sets of plates are
        // filled in the same frame.
        if (startMacNCheeseOven) {
            CookOnPlates (5, 47, i => macCheesePlate[i]);
        }
        if (startCornDogFryer) {
            CookOnPlates (6, 50, i => cornDogPlate[i].transform);
        }
        // The flags are cleared only after cooking, so the plates are filled once per batch and
        // not again on later ready frames.
        startMacNCheeseOven = false;
        startCornDogFryer = false;
        ProductManager.added = false;
        // The station is reset last, after every plate has received its dish.
        PotatoWedgesManager.instance.ResetAfterRightDelivery ();
    }

    /// <summary>
    /// The appliance index selects this city's upgrade entry, and its capacity at the current level
    /// is the number of plates to fill. The plate delegate turns an index into a Transform, so one
    /// loop serves the mac'n'cheese plates, which are read as they are, and the corn dog plates,
    /// which are reached through .transform. Example: capacity {2, 3, 4} at level 1 fills plates 0,
    /// 1 and 2, so each plate array must hold at least the largest capacity.
    /// </summary>
    void CookOnPlates (int appliance, int ingredientID, System.Func<int, Transform> plate)
    {
        ApplianceUpgrade u = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[appliance];
        for (int i = 0; i < u.capacity[u.upgradeLevel]; i++) {
            plate (i).GetComponent<ProductManager> ().SetPlateItemsForBBQStreet (ingredientID);
        }
    }

    /// <summary>
    /// For every slab and tray, the first child holds the item, and each of that item's children
    /// with IngredientDetails gets a sprite by ingredient ID. The ID picks an entry in this city's
    /// ingredient upgrades, and that entry's upgradeLevel indexes the sprite array. Each sprite
    /// array therefore needs one sprite per upgrade level. Children whose ID is not listed keep
    /// their sprite.
    /// </summary>
    public void ChangeItemSpriteAccordingToUpgradeLevel ()
    {
        for (int i = 0; i < slab.Length; i++) {
            // GetChild(0) expects every slab to have at least one child.
            Transform Item = slab[i].GetChild (0);
            IngredientUpgrade tempIngredient;
            int index = 0;
            for (int j = 0; j < Item.childCount; j++) {
                if (Item.GetChild (j).GetComponent<IngredientDetails> ()) {
                    switch (Item.GetChild (j).GetComponent<IngredientDetails> ().ID) {
                        case 41://PorkChopsGrill
                            index = 0;
                            // Example: a child with ID 41 reads ingredientUpgrade[0]; at upgrade
                            // level 2 it shows porkChopsSpritesCooked[2].
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = porkChopsSpritesCooked[tempIngredient.upgradeLevel];
                            break;
                        case 46:
                            index = 5;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = grilledZucchiniSprites[tempIngredient.upgradeLevel];
                            break;
                        case 44:
                            index = 3;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = grilledCornSprites[tempIngredient.upgradeLevel];
                            break;
                        // ID 48 is handled in both loops with the same upgrade entry and
                        // breadSprites, so bread looks the same on a slab and on a tray.
                        case 48:
                            index = 7;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = breadSprites[tempIngredient.upgradeLevel];
                            break;
                    }
                }
            }
        }

        // Trays map their own IDs: 42 to entry 1, 49 to 8, 43 to 2 and 48 to 7, each with its own
        // sprite array.
        for (int i = 0; i < tray.Length; i++) {
            Transform Item = tray[i].GetChild (0);
            IngredientUpgrade tempIngredient;
            int index = 0;
            for (int j = 0; j < Item.childCount; j++) {
                if (Item.GetChild (j).GetComponent<IngredientDetails> ()) {
                    switch (Item.GetChild (j).GetComponent<IngredientDetails> ().ID) {
                        case 42://MashedPotato
                            index = 1;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = mashedPotatoSprites[tempIngredient.upgradeLevel];
                            break;
                        case 49://BakedBeans
                            index = 8;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = bakedBeansSprites[tempIngredient.upgradeLevel];
                            break;
                        case 43:
                            index = 2;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = hushPuppiesSprites[tempIngredient.upgradeLevel];
                            break;
                        case 48:
                            index = 7;
                            tempIngredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            Item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = breadSprites[tempIngredient.upgradeLevel];
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A dispenser counts as shown when its parent object is active. colaDrop is indexed in step
    /// with colaDispencer, so it must be at least as long. Each shown dispenser makes its drop
    /// visible before StartNow is called for the same index.
    /// </summary>
    public void StartPreparingMainBeverage ()
    {
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++) {
            if (BeverageManager.instance.colaDispencer[i].transform.parent.gameObject.activeSelf) {
                BeverageManager.instance.colaDrop[i].gameObject.SetActive (true);
                BeverageManager.instance.StartNow (i);
            }
        }
    }
    #region original methods

    private IEnumerator StopParticle (int id)
    {
        // Waits one second and then ends without changing any state.
        yield return new WaitForSeconds (1.0f);
    }

    /// <summary>
    /// Cooked or burnt pork chops are always flagged to move back. Any other item is destroyed when
    /// a plate has taken it, meaning both ProductManager.added and checkWithPlate are set.
    /// Otherwise it is flagged to move back. Only in that second branch are the slabs returned to
    /// platesOrignalScale.
    /// </summary>
    private void resetSelected ()
    {
        if (selectedObject.name.Equals ("PorkChops_Cooked") || selectedObject.name.Equals ("PorkChops_Burnt")) {
            if (selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
                shouldMove = true;
            }
            shouldMove = true;
        } else {
            if (ProductManager.added && checkWithPlate) {
                // Both flags are cleared before the destroy so the next drag starts from a plate
                // that has not accepted anything.
                ProductManager.added = false;
                checkWithPlate = false;
                DestroySelected ();
            } else {
                shouldMove = true;
            }
            for (int i = 0; i < slab.Length; i++) {
                // Only x and y are reset; each slab keeps its own z scale.
                slab[i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Raw or burnt pork chops go back to itemPos at the scale saved in scaleX and scaleY. When
    /// they came from a frying pan, the pan is reset and a sound plays. Every other selection gets
    /// its saved scale back and is then destroyed. Both branches clear the saved scale and the
    /// selection and set doScale.
    /// </summary>
    private void resetSelected1 ()
    {
        if (selectedObject.name.Equals ("PorkChops") || selectedObject.name.Equals ("PorkChops_Burnt")) {
            if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
                selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
                SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
            }
            // Position and scale are restored while selectedObject is still set; after it is
            // nulled the object can no longer be reached here.
            selectedObject.transform.position = itemPos;
            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);

            // Zeroing scaleX and scaleY together with setting doScale lets the next selection
            // store its own starting scale.
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;
        } else {
            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy (selectedObject);
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;
            for (int i = 0; i < slab.Length; i++) {
                slab[i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Walks the customer's extra children from the last down to the first one above the default
    /// count. Every active child carries the ID of an ordered product. A child whose ID equals the
    /// dragged item's ID is enlarged and recorded in the result with isScaleCustomer set. The loop
    /// runs downward and each match overwrites the previous one, so when several children match,
    /// the one with the lowest index is returned. With no match, objTransform and isScaleCustomer
    /// keep their defaults.
    /// </summary>
    private ScaledDeliveryItems CheckProductDelivery (Transform customer, Transform item)
    {
        ScaledDeliveryItems result = new ScaledDeliveryItems ();
        // Children below customerDefaultChildCount belong to the customer itself. When there are
        // no more than that, nothing is checked and an empty result is returned.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount) {
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--) {
               
                if (customer.GetChild (i).gameObject.activeSelf) {
                    // Every active extra child must carry ProductDetails, or this lookup fails.
                    int id = customer.GetChild (i).GetComponent<ProductDetails> ().ID;
                    if (item.GetComponent<ProductManager> ()) {
                        int productId = item.GetComponent<ProductManager> ().productID;
                        if (result != null) {
                            // originalScale is set from the dragged product before the IDs are
                            // compared. The caller therefore gets the base scale of that product's
                            // group even when no child matches.
                            if (productId == 221 || productId == 232)
                            {
                                result.originalScale = deliveryItemOrignalScale[2];
                            } else if (productId == 219 || productId == 231) {
                                result.originalScale = deliveryItemOrignalScale[5];
                            } else if (productId == 216 || productId == 224 || productId == 222 || productId == 234 || productId == 223 || productId == 233) {
                                result.originalScale = deliveryItemOrignalScale[0];
                            } else if (productId == 220) {
                                result.originalScale = deliveryItemOrignalScale[1];
                            } else {
                                result.originalScale = deliveryItemOrignalScale[4];
                            }
                        }
                        if (productId == 221 || productId == 232)
                        {

                            if (id == productId) {
                                // Growth is capped at base times scaleOnDrag, so calling this
                                // every frame cannot keep enlarging the child. Example: base 0.5
                                // and scaleOnDrag 1.2 turn 0.5 into 0.6; on the next call 0.72 is
                                // clamped back to 0.6.
                                float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] * scaleOnDrag);
                                float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] * scaleOnDrag);
                                customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                result.objTransform = customer.GetChild (i).transform;
                                result.originalScale = deliveryItemOrignalScale[2];
                                result.isScaleCustomer = true;
                            }

                        }
                        else if (productId == 219 || productId == 231) {

                            if (id == productId) {
                                float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[5], deliveryItemOrignalScale[5] * scaleOnDrag);
                                float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[5], deliveryItemOrignalScale[5] * scaleOnDrag);
                                customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                result.objTransform = customer.GetChild (i).transform;
                                result.originalScale = deliveryItemOrignalScale[5];
                                result.isScaleCustomer = true;
                            }
                        } else if (id == productId) {
                            // Index 0 covers the six listed IDs, index 1 covers 220 and index 4
                            // covers the rest. This must stay in step with the originalScale
                            // mapping above.
                            int index = 0;
                            if (productId == 216 || productId == 224 || productId == 222 || productId == 234 || productId == 223 || productId == 233) {
                            } else if (productId == 220) {
                                index = 1;
                            } else {
                                index = 4;
                            }
                            float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[index], deliveryItemOrignalScale[index] * scaleOnDrag);
                            float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[index], deliveryItemOrignalScale[index] * scaleOnDrag);
                            customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                            result.objTransform = customer.GetChild (i).transform;
                            result.originalScale = deliveryItemOrignalScale[index];
                            result.isScaleCustomer = true;
                        }
                    } else if (item.GetComponent<ProductDetails> ()) {
                        switch (id) {
                            case 220:
                                if (item.GetComponent<ProductDetails> ().ID == 220) {
                                    if (result != null) {
                                        result.originalScale = deliveryItemOrignalScale[1];
                                    }

                                    // Example: base 0.4 and maxScaledSizeOfDeliveryItem 0.3 let
                                    // the child grow step by step by scaleOnDrag up to 0.7.
                                    float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                    result.objTransform = customer.GetChild (i).transform;
                                    result.originalScale = deliveryItemOrignalScale[1];
                                    result.isScaleCustomer = true;
                                }
                                break;
                            case 240:
                                if (item.GetComponent<ProductDetails> ().ID == 240) {
                                    if (result != null) {
                                        result.originalScale = deliveryItemOrignalScale[3];
                                    }
                                    // For ID 240 the cap is 0.1 lower than in the other cases;
                                    // with the numbers above it would be 0.6.
                                    float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem - 0.1f);
                                    float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem - 0.1f);
                                    customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                    result.objTransform = customer.GetChild (i).transform;
                                    result.originalScale = deliveryItemOrignalScale[3];
                                    result.isScaleCustomer = true;
                                }
                                break;
                            case 241:
                                if (item.GetComponent<ProductDetails> ().ID == 241) {
                                    if (result != null) {
                                        result.originalScale = deliveryItemOrignalScale[6];
                                    }
                                    float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[6], deliveryItemOrignalScale[6] + maxScaledSizeOfDeliveryItem);
                                    float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[6], deliveryItemOrignalScale[6] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                    result.objTransform = customer.GetChild (i).transform;
                                    result.originalScale = deliveryItemOrignalScale[6];
                                    result.isScaleCustomer = true;
                                }
                                break;
                            case 242:
                                if (item.GetComponent<ProductDetails> ().ID == 242) {
                                    if (result != null) {
                                        result.originalScale = deliveryItemOrignalScale[7];
                                    }
                                    float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[7], deliveryItemOrignalScale[7] + maxScaledSizeOfDeliveryItem);
                                    float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[7], deliveryItemOrignalScale[7] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                    result.objTransform = customer.GetChild (i).transform;
                                    result.originalScale = deliveryItemOrignalScale[7];
                                    result.isScaleCustomer = true;
                                }
                                break;
                            case 243:
                                if (item.GetComponent<ProductDetails> ().ID == 243) {
                                    if (result != null) {
                                        result.originalScale = deliveryItemOrignalScale[8];
                                    }
                                    float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[8], deliveryItemOrignalScale[8] + maxScaledSizeOfDeliveryItem);
                                    float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[8], deliveryItemOrignalScale[8] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                    result.objTransform = customer.GetChild (i).transform;
                                    result.originalScale = deliveryItemOrignalScale[8];
                                    result.isScaleCustomer = true;
                                }
                                break;
                            case 244:
                                if (item.GetComponent<ProductDetails> ().ID == 244) {
                                    if (result != null) {
                                        result.originalScale = deliveryItemOrignalScale[9];
                                    }
                                    float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[9], deliveryItemOrignalScale[9] + maxScaledSizeOfDeliveryItem);
                                    float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[9], deliveryItemOrignalScale[9] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                    result.objTransform = customer.GetChild (i).transform;
                                    result.originalScale = deliveryItemOrignalScale[9];
                                    result.isScaleCustomer = true;
                                }
                                break;
                        }
                    }

                }

            }
        }
        // The result is never null; callers tell a match by isScaleCustomer and objTransform.
        return result;
    }
	#endregion
}
