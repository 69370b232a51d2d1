/*
 * Handles dropping the dragged object onto a plate, and enlarges matching order icons on a
 * customer while a delivery is dragged over them. PutSelectedToTarget1 passes the selected
 * ingredient to the plate's ProductManager. It then either moves a cooked dish onto the plate,
 * sends it back to its holder, or falls back to resetSelected1. resetSelected1 and DestroySelected
 * share one teardown: they write scaleX/scaleY back onto selectedObject, zero those fields, set
 * doScale and null selectedObject, and their non-dish paths also return every slab to
 * platesOrignalScale. CheckProductDelivery scans a customer's order children and reports the one
 * it scaled.
 */
using System;
using UnityEngine;
using Firebase.Analytics;

public partial class SpaceStreetKitchenManager:MonoBehaviour
{
    /// <summary>
    /// Expects selectedObject to be set and t to be a plate carrying PlateDetails, whose first
    /// child and "Item" child carry ProductManager. The flow branches first on that child's matched
    /// flag, then on the dish name, then on whether the dish sits in a frying pan.
    /// </summary>
    void PutSelectedToTarget1 (Transform t)
    {
        // The ingredient ID is handed to the plate before matched is read below.
        if (selectedObject.GetComponent<IngredientDetails>()) {
            t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForMexicanStreet (selectedObject.GetComponent<IngredientDetails> ().ID);
        }
        // A previously picked plate item is made visible again and the selection flags are
        // cleared. For an object named "Item", its parent's sprite is re-enabled too.
        if (itemSelected != null) {
            if (itemSelected.transform.name.Equals ("Item")) {
                itemSelected.SetActive (true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
            }
            itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }

        // Only the three cooked dish names go through exclusion checks. Each dish is refused when
        // the plate's Item already lists either of two ingredient IDs in ingredientIDs.
        if (t.GetChild (0).GetComponent<ProductManager> ().matched) {
            string _star_steak = "StarSteak";
            string _grilled_crab = "GrilledSpaceCrab";
            string _astro_burrito = "AstroBurrito";
            if (selectedObject.name.Equals (_grilled_crab) || selectedObject.name.Equals (_star_steak) || selectedObject.name.Equals (_astro_burrito)) {
                int plateID = t.GetComponent<PlateDetails> ().ID;
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
                    if (selectedObject.name.Equals (_grilled_crab)) {
                        Transform itemImage = t.Find ("Item");

                        // Crab is refused when the plate already holds 108 or 110. On acceptance
                        // the pan is told the dish landed correctly, the dish is parked at itemPos
                        // with no sprite, and its drag scale is restored. On refusal only the pan
                        // reset and the scale restore run, so the dish keeps its sprite.
                        if (!itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (110)) {
                            //this slab is for searing crab....
                            selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
                            // The same itemPos field is the parking spot on every path in this
                            // file that moves a dish away.
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
                            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0f;
                            scaleY = 0f;
                            // scaleX and scaleY are zeroed once applied, and doScale is set after
                            // every restore in this file.
                            doScale = true;
                            selectedObject = null;
                        } else {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
                            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        }
                    } else if (selectedObject.name.Equals (_star_steak)) {
                        Transform itemImage = t.Find ("Item");

                        // Star steak is refused when the plate already holds 110 or 109.
                        if (!itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (110) && !itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
                            //this slab is for star streak....
                            selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
                            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        } else {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
                            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        }
                    } else if (selectedObject.name.Equals (_astro_burrito)) {
                        Transform itemImage = t.Find ("Item");

                        // Astro burrito is refused when the plate already holds 108 or 109. The
                        // off-pan branch below uses the same pair.
                        if (!itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
                            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        } else {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
                            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                } else {
                    // Off the pan, an accepted dish either notifies the auto-cooker singleton with
                    // a slot index (steak 0, crab 1, burrito 2) or frees its holder. Freeing means
                    // re-enabling the holder's BoxCollider and blanking the dish: ID -1, price 0,
                    // renamed, deactivated and parked at itemPos. A refused dish only sets
                    // shouldMove.
                    if (selectedObject.name.Equals (_grilled_crab)) {
                        Transform itemImage = t.Find ("Item");

                        if (!itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (110)) {
                            //this slab is for grilled crab....
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (1);
                            } else {
                                selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;
                                selectedObject.GetComponent<IngredientDetails> ().ID = -1;
                                selectedObject.GetComponent<IngredientDetails> ().price = 0;
                                // After this rename the dish no longer matches any name check in
                                // this file.
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive (false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
                            }
                        } else {
                            shouldMove = true;
                        }
                    } else if (selectedObject.name.Equals (_star_steak)) {
                        Transform itemImage = t.Find ("Item");

                        // Off-pan steak checks 110 and 109, the same pair as the pan branch.
                        if (!itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (110) && !itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
                            //this slab is for star streak....
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (0);
                            } else {
                                selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;
                                selectedObject.GetComponent<IngredientDetails> ().ID = -1;
                                selectedObject.GetComponent<IngredientDetails> ().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive (false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
                            }
                        } else {
                            shouldMove = true;
                        }
                    } else if (selectedObject.name.Equals (_astro_burrito)) {
                        Transform itemImage = t.Find ("Item");

                        if (!itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemImage.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
                            //this slab is for Astro Burrito....
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (2);
                            } else {
                                selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;
                                selectedObject.GetComponent<IngredientDetails> ().ID = -1;
                                selectedObject.GetComponent<IngredientDetails> ().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive (false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
                            }
                        } else {
                            shouldMove = true;
                        }
                    }
                    // This restore runs for accepted and refused off-pan dishes alike, so
                    // selectedObject is cleared on every off-pan path.
                    selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                    scaleX = 0f;
                    scaleY = 0f;
                    doScale = true;
                    selectedObject = null;
                }
            } else {
                // On a matched plate, burnt dishes are left as they are with selectedObject still
                // set. Any other object is destroyed after its scale is restored.
                if (selectedObject.name.Equals ("StarSteak_Burnt") || selectedObject.name.Equals ("GrilledSpaceCrab_Burnt") || selectedObject.name.Equals ("AstroBurrito_Burnt")) {
                } else {
                    selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
                    Destroy (selectedObject);
                    scaleX = 0f;
                    scaleY = 0f;
                    doScale = true;
                    selectedObject = null;
                }
            }
            // matched is cleared after each matched drop, so the next drop starts from false.
            t.GetChild (0).GetComponent<ProductManager> ().matched = false;
        } else if (selectedObject.name.Equals ("StarSteak_Burnt") || selectedObject.name.Equals ("GrilledSpaceCrab_Burnt") || selectedObject.name.Equals ("AstroBurrito_Burnt")) {
            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
            selectedObject.transform.position = itemPos;
            scaleX = 0f;
            scaleY = 0f;
            doScale = true;
            selectedObject = null;
        } else {
            // Any other unmatched drop is undone at once by resetSelected1.
            resetSelected1 ();
        }

    }

    /// <summary>
    /// Every cooked or burnt dish is left to the move logic through shouldMove. Other objects are
    /// destroyed only when both the static ProductManager.added and checkWithPlate are set; both
    /// flags are cleared first. Otherwise those objects also get shouldMove.
    /// </summary>
    void resetSelected ()
    {
        if (selectedObject.name.Equals ("StarSteak") || selectedObject.name.Equals ("StarSteak_Burnt") ||
            selectedObject.name.Equals ("GrilledSpaceCrab") || selectedObject.name.Equals ("GrilledSpaceCrab_Burnt") ||
            selectedObject.name.Equals ("AstroBurrito") || selectedObject.name.Equals ("AstroBurrito_Burnt")) {
            if (selectedObject.transform.parent != null) {
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
                    shouldMove = true;
                }
            }
            shouldMove = true;
        } else {
            if (ProductManager.added && checkWithPlate) {
                ProductManager.added = false;
                checkWithPlate = false;
                DestroySelected ();
            } else {
                shouldMove = true;
            }
            // This loop also runs after DestroySelected, which already resets the slabs, so slabs
            // end at platesOrignalScale either way.
            for (int i = 0; i < slab.Length; i++) {
                slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Unlike resetSelected, this acts immediately. Dishes are sent back to itemPos, with a
    /// wrong-place reset and a sound when their parent is a frying pan. Other objects are destroyed
    /// and all slabs are reset. Both paths restore scale, zero scaleX/scaleY, clear selectedObject
    /// and set doScale.
    /// </summary>
    void resetSelected1 ()
    {
        if (selectedObject.name.Equals ("StarSteak") || selectedObject.name.Equals ("StarSteak_Burnt") ||
            selectedObject.name.Equals ("GrilledSpaceCrab") || selectedObject.name.Equals ("GrilledSpaceCrab_Burnt") ||
            selectedObject.name.Equals ("AstroBurrito") || selectedObject.name.Equals ("AstroBurrito_Burnt")) {
            if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
                selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
                SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
            }
            selectedObject.transform.position = itemPos;
            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
            scaleX = 0f;
            scaleY = 0f;
            selectedObject = null;
            doScale = true;
        } else {
            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy (selectedObject);
            scaleX = 0f;
            scaleY = 0f;
            selectedObject = null;
            doScale = true;
            for (int i = 0; i < slab.Length; i++) {
                slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Public and null-guarded, so it does nothing when nothing is selected. Otherwise it runs the
    /// same teardown as resetSelected1's non-dish branch.
    /// </summary>
    public void DestroySelected ()
    {
        if (selectedObject != null) {
            selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy (selectedObject);
            scaleX = 0f;
            scaleY = 0f;
            doScale = true;
            selectedObject = null;

            for (int i = 0; i < slab.Length; i++) {
                slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Creates a fresh ScaledDeliveryItems on each call. When the customer has no children beyond
    /// CustomerHandler.customerDefaultChildCount, it is returned with default fields.
    /// </summary>
    ScaledDeliveryItems CheckProductDelivery (Transform customer, Transform item)
    {
        ScaledDeliveryItems scaledDeliveryItem = new ScaledDeliveryItems ();
        if (customer.childCount > CustomerHandler.customerDefaultChildCount) {
            // Walks order children from the last down to index customerDefaultChildCount
            // inclusive, skipping inactive ones. Every matching child is enlarged, but
            // objTransform ends on the last one visited, the lowest index.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--) {
                if (customer.GetChild (i).gameObject.activeSelf) {
                    int productID = customer.GetChild (i).GetComponent<ProductDetails> ().ID;
                    // An item with ProductManager compares its productID with the order and uses
                    // deliveryItemOrignalScale[0]. originalScale is set for each active child even
                    // without a match, while isScaleCustomer stays unset.
                    if (item.GetComponent<ProductManager> ()) {
                        if (scaledDeliveryItem != null) {
                            scaledDeliveryItem.originalScale = deliveryItemOrignalScale [0];
                        }
                        if (item.GetComponent<ProductManager> ().productID == productID) {
                            // Multiplicative cap: size is clamped between the original and the
                            // original times scaleOnDrag, so repeated calls stop growing. Example:
                            // with original 0.5 and scaleOnDrag 1.2, 0.5 becomes 0.6, then 0.72 is
                            // clamped back to 0.6.
                            float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale [0], deliveryItemOrignalScale [0] * scaleOnDrag);
                            float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale [0], deliveryItemOrignalScale [0] * scaleOnDrag);
                            customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                            scaledDeliveryItem.objTransform = customer.GetChild (i).transform;
                            scaledDeliveryItem.originalScale = deliveryItemOrignalScale [0];
                            scaledDeliveryItem.isScaleCustomer = true;
                        }
                    } else if (item.GetComponent<ProductDetails> ()) {
                        switch (productID) {
                        case 649:
                            if (item.GetComponent<ProductDetails> ().ID == 649) {
                                if (scaledDeliveryItem != null) {
                                    scaledDeliveryItem.originalScale = deliveryItemOrignalScale [1];
                                }
                                // Additive cap: size is clamped between the original and the
                                // original plus maxScaledSizeOfDeliveryItem. Example: with
                                // original 0.5, cap 0.12 and scaleOnDrag 1.2, 0.5 becomes 0.6,
                                // then 0.72 is clamped to 0.62.
                                float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale [1], deliveryItemOrignalScale [1] + maxScaledSizeOfDeliveryItem);
                                float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale [1], deliveryItemOrignalScale [1] + maxScaledSizeOfDeliveryItem);
                                customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                scaledDeliveryItem.objTransform = customer.GetChild (i).transform;
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale [1];
                                scaledDeliveryItem.isScaleCustomer = true;
                            }
                            break;
                        case 648:
                            if (item.GetComponent<ProductDetails> ().ID == 648) {
                                if (scaledDeliveryItem != null) {
                                    scaledDeliveryItem.originalScale = deliveryItemOrignalScale [2];
                                }
                                float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale [2], deliveryItemOrignalScale [2] + maxScaledSizeOfDeliveryItem);
                                float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale [2], deliveryItemOrignalScale [2] + maxScaledSizeOfDeliveryItem);
                                customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                scaledDeliveryItem.objTransform = customer.GetChild (i).transform;
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale [2];
                                scaledDeliveryItem.isScaleCustomer = true;
                            }
                            break;
                        case 674:
                            // This assignment stays on the field, so once any 674 order is
                            // scanned, later 649 and 648 clamps also use 0.12. It runs before the
                            // ID check, even when the item does not match.
                            maxScaledSizeOfDeliveryItem = 0.12f;
                            if (item.GetComponent<ProductDetails> ().ID == 674) {
                                if (scaledDeliveryItem != null) {
                                    scaledDeliveryItem.originalScale = deliveryItemOrignalScale [3];
                                }
                                float x = Mathf.Clamp (customer.GetChild (i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale [3], deliveryItemOrignalScale [3] + maxScaledSizeOfDeliveryItem);
                                float y = Mathf.Clamp (customer.GetChild (i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale [3], deliveryItemOrignalScale [3] + maxScaledSizeOfDeliveryItem);
                                customer.GetChild (i).transform.localScale = new Vector3 (x, y, customer.GetChild (i).transform.localScale.z);
                                scaledDeliveryItem.objTransform = customer.GetChild (i).transform;
                                scaledDeliveryItem.originalScale = deliveryItemOrignalScale [3];
                                scaledDeliveryItem.isScaleCustomer = true;
                            }
                            break;
                        }
                    }
                }
            }
        }
        // isScaleCustomer is true only if at least one order child matched, and objTransform is
        // set only in that case.
        return scaledDeliveryItem;
    }
}
