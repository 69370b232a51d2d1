/*
 * Decides where a dragged kitchen object ends up when released over a target, and enlarges a
 * customer's order icons while a matching item is dragged over that customer. PutSelectedToTarget1
 * reports the dragged ingredient to the target's ProductManager. Then, based on that manager's
 * matched flag and the object's name, it either hands Eggs, Bacon or Sausage back to a frying pan
 * or auto-cooker, retires the object in place, destroys it, or falls back to resetSelected1. Most
 * paths write the saved scaleX/scaleY back onto the object, zero them, raise doScale and clear
 * selectedObject, so selectedObject must be set on entry. resetSelected and resetSelected1 handle
 * releases with no placement, resetting slab scales for non-food objects. CheckProductDelivery
 * enlarges, within a clamp, each active order child whose ID matches the dragged item, and returns
 * a ScaledDeliveryItems for the last one it scales.
 */
using System;
using DG.Tweening;
using UnityEngine;

public partial class BreakfastKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Handles the release of selectedObject over target t, whose first child must carry a
    /// ProductManager. The ingredient ID is reported before matched is read. matched is cleared
    /// once it has been handled, so each match flag is used by only one release.
    /// </summary>
    private void PutSelectedToTarget1(Transform t)
    {
        // Only objects with IngredientDetails are reported. The ID sent is that component's ID,
        // which the cooked-ingredient branch below can later set to -1.
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBreakfastStreet(selectedObject.GetComponent<IngredientDetails>().ID);
        }
        // itemSelected is tracked apart from selectedObject: its sprite is turned back on, and it
        // is released together with the match and move flags before selectedObject is dealt with.
        if (itemSelected != null)
        {
            // An object named Item is also reactivated and its parent's SpriteRenderer re-enabled,
            // so that parent must have one.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }
        // On a match the name decides the outcome: Eggs, Bacon and Sausage are returned to their
        // source, burnt variants are left selected here, and anything else is destroyed.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            if (selectedObject.name.Equals("Eggs") || selectedObject.name.Equals("Bacon") || selectedObject.name.Equals("Sausage"))
            {
                // Food held by a pan: the target's child named Item is checked for conflicting
                // ingredient IDs, and the pan is then told whether the placement was right or
                // wrong.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    if (selectedObject.name.Equals("Eggs"))
                    {
                        // Eggs are accepted only when Item's ingredientIDs contain neither 54 nor
                        // 55. Accepted eggs go back to itemPos with their sprite cleared; rejected
                        // ones stay where they are and only get their scale restored.
                        Transform child = t.Find("Item");
                        if (!child.GetComponent<ProductManager>().ingredientIDs.Contains(54) &&
                            !child.GetComponent<ProductManager>().ingredientIDs.Contains(55)){
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            // Restores the scale saved in scaleX/scaleY and keeps the current z,
                            // then zeroes both values and raises doScale.
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }else{
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }else if(selectedObject.name.Equals("Bacon")){
                        // Pan-held bacon follows the same pattern, with IDs 54 and 51 as the
                        // conflicts.
                        Transform child = t.Find("Item");
                        if (!child.GetComponent<ProductManager>().ingredientIDs.Contains(54) &&
                            !child.GetComponent<ProductManager>().ingredientIDs.Contains(51))
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        else
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                    else if (selectedObject.name.Equals("Sausage"))
                    {
                        // Pan-held sausage checks the same IDs as pan-held bacon, 54 and 51.
                        Transform child = t.Find("Item");
                        if (!child.GetComponent<ProductManager>().ingredientIDs.Contains(54) &&
                            !child.GetComponent<ProductManager>().ingredientIDs.Contains(51))
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        else
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                }
                else
                {
                    // Food not held by a pan: the conflicting IDs are 54 and 55 for eggs, 55 and
                    // 51 for bacon, and 54 and 51 for sausage.
                    if (selectedObject.name.Equals("Eggs"))
                    {
                        Transform child = t.Find("Item");
                        if (!child.GetComponent<ProductManager>().ingredientIDs.Contains(54) && 
                            !child.GetComponent<ProductManager>().ingredientIDs.Contains(55)){
                            // When the grandparent has an AutoCookerManager, the reset goes
                            // through the AutoCookerManager.instance singleton, not the component
                            // found, with index 0 for eggs, 1 for bacon and 2 for sausage.
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                            }else{
                                // Otherwise the object is retired in place. Its parent's
                                // BoxCollider is re-enabled, its ID becomes -1 and its price 0,
                                // and it is renamed Cooked Ingredients, so no name check in this
                                // file matches it afterwards. It is then deactivated and moved
                                // back to itemPos.
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }else{
                            // A conflicting ingredient only sets shouldMove; the object is still
                            // rescaled and unselected below.
                            shouldMove = true;
                        }
                    }else if(selectedObject.name.Equals("Bacon")){
                        Transform child = t.Find("Item");
                        if (!child.GetComponent<ProductManager>().ingredientIDs.Contains(55) && 
                            !child.GetComponent<ProductManager>().ingredientIDs.Contains(51)){
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                            }else{
                                
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }else{
                            shouldMove = true;
                        }
                    }
                    else if (selectedObject.name.Equals("Sausage"))
                    {
                        Transform child = t.Find("Item");
                        if (!child.GetComponent<ProductManager>().ingredientIDs.Contains(54) && 
                            !child.GetComponent<ProductManager>().ingredientIDs.Contains(51))
                        {
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                            }else{
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }else{
                            shouldMove = true;
                        }
                    }
                    // Runs for every non-pan outcome, accepted or rejected, so selectedObject is
                    // always cleared in this branch.
                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                    scaleX = 0;
                    scaleY = 0;
                    doScale = true;
                    selectedObject = null;
                }
            }else if(!(selectedObject.name.Equals("Bacon_Burnt") || selectedObject.name.Equals("Egg_Burnt") || 
                     selectedObject.name.Equals("Sausage_Burnt"))){
                // Matched objects other than the three foods and their burnt names get their scale
                // restored and are destroyed. Destroy only takes effect at the end of the frame,
                // so the following lines still run normally. A burnt name fails this test and
                // stays selected.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            // Cleared for every matched outcome, including burnt objects that were left selected.
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
            
        }
        else if (selectedObject.name.Equals("Bacon_Burnt") || selectedObject.name.Equals("Egg_Burnt") ||
                 selectedObject.name.Equals("Sausage_Burnt"))
        {
            // Unmatched burnt food goes back to itemPos with its scale restored, and no pan is
            // notified.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            selectedObject.transform.position = itemPos;
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
        }else{
            // Any other unmatched object goes to resetSelected1, which returns it or destroys it
            // depending on its name.
            resetSelected1();
        }

    }
    /// <summary>
    /// Handles a release with no placement. For any of the six food names, shouldMove ends up true
    /// whether or not a frying pan holds the object. selectedObject is not cleared here.
    /// </summary>
    private void resetSelected(){
        if (selectedObject.name.Equals("Bacon") || selectedObject.name.Equals("Bacon_Burnt") || 
            selectedObject.name.Equals("Eggs") || selectedObject.name.Equals("Egg_Burnt") ||
            selectedObject.name.Equals("Sausage") || selectedObject.name.Equals("Sausage_Burnt"))
        {
            if (selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<FryingPanDetails>())
            {
                shouldMove = true;
            }
            shouldMove = true;
        }else{
            // ProductManager.added is static and shared. When both it and checkWithPlate are set,
            // both are cleared and DestroySelected removes the object instead of moving it.
            if (ProductManager.added && checkWithPlate)
            {
                ProductManager.added = false;
                checkWithPlate = false;
                DestroySelected();
            }
            else
            {
                shouldMove = true;
            }
            // Non-food releases set every slab back to platesOrignalScale on x and y, keeping each
            // slab's own z.
            for (int t = 0; t < slab.Length; t++)
            {
                slab[t].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[t].transform.localScale.z);
            }
        }
    }
    /// <summary>
    /// Unlike resetSelected, this reads transform.parent without a null check, so food objects need
    /// a parent here. Both branches clear selectedObject and raise doScale.
    /// </summary>
    void resetSelected1(){
        if (selectedObject.name.Equals("Eggs") || selectedObject.name.Equals("Sausage") ||
            selectedObject.name.Equals("Bacon") ||
            selectedObject.name.Equals("Egg_Burnt") || selectedObject.name.Equals("Sausage_Burnt") ||
            selectedObject.name.Equals("Bacon_Burnt"))
        {
            // Only pan-held food tells the pan the placement was wrong and plays
            // SFX_BREAKFAST_COSTER. Every food object then returns to itemPos with its saved
            // scale.
            if (selectedObject.transform.parent.GetComponent<FryingPanDetails>()){
                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                SoundManager.instance.PlaySFX(SoundState.SFX_BREAKFAST_COSTER);
            }
            selectedObject.transform.position = itemPos;
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;
        }
        else
        {
            // Every other object is destroyed, and the slabs are reset the same way as in
            // resetSelected.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;
            
            for (int t = 0; t < slab.Length; t++){
                slab[t].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[t].transform.localScale.z);
            }
        }
    }
    /// <summary>
    /// Scans the children a customer has beyond CustomerHandler.customerDefaultChildCount and
    /// enlarges each active one whose ID matches the dragged item. With no match, isScaleCustomer
    /// is never set true here, though originalScale may still be filled.
    /// </summary>
    ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {
        ScaledDeliveryItems scaledDeliveryItems = new ScaledDeliveryItems();
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // Walks from the last child down to index customerDefaultChildCount inclusive. For
            // example, with a default of 3 and 6 children, it checks indices 5, 4 and 3. Because
            // the scan runs downward, objTransform ends on the lowest-index match.
            for (int t = customer.childCount - 1; t > CustomerHandler.customerDefaultChildCount - 1; t--)
            {
                // Inactive children are skipped. Each active one must carry ProductDetails.
                if (customer.GetChild(t).gameObject.activeSelf)
                {
                    int productID = customer.GetChild(t).GetComponent<ProductDetails>().ID;
                    // Items with a ProductManager use slot 0 of deliveryItemOrignalScale, and a
                    // match needs productID equal to the child's ID. originalScale is filled even
                    // when nothing matches.
                    if (item.GetComponent<ProductManager>())
                    {
                        if (scaledDeliveryItems != null)
                        {
                            scaledDeliveryItems.originalScale = deliveryItemOrignalScale[0];
                        }
                        if (item.GetComponent<ProductManager>().productID == productID)
                        {
                            // The scale grows by scaleOnDrag and is clamped between the original
                            // and the original times scaleOnDrag. With an original of 1 and
                            // scaleOnDrag 1.2, a child at 1 becomes 1.2. A second call gives 1.44,
                            // which is clamped back to 1.2, so repeated calls stop growing.
                            float valueX = Mathf.Clamp(customer.GetChild(t).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
                            float valueY = Mathf.Clamp(customer.GetChild(t).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
                            customer.GetChild(t).transform.localScale = new Vector3(valueX, valueY, customer.GetChild(t).transform.localScale.z);
                            scaledDeliveryItems.objTransform = customer.GetChild(t).transform;
                            scaledDeliveryItems.originalScale = deliveryItemOrignalScale[0];
                            scaledDeliveryItems.isScaleCustomer = true;
                        }
                    }
                    else if (item.GetComponent<ProductDetails>())
                    {
                        // Items with only ProductDetails are matched against three order IDs, 248,
                        // 249 and 271, using slots 1, 2 and 3. Any other order ID leaves the child
                        // untouched.
                        switch (productID)
                        {
                            case 248:
                                if (item.GetComponent<ProductDetails>().ID == 248)
                                {
                                    if (scaledDeliveryItems != null)
                                    {
                                        scaledDeliveryItems.originalScale = deliveryItemOrignalScale[1];
                                    }
                                    // Here the upper bound is additive: the original plus
                                    // maxScaledSizeOfDeliveryItem. With an original of 0.5, a cap
                                    // of 0.12 and scaleOnDrag 1.2, 0.5 becomes 0.6. A second
                                    // call's 0.72 is clamped to 0.62.
                                    float valueX = Mathf.Clamp(customer.GetChild(t).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    float valueY = Mathf.Clamp(customer.GetChild(t).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(t).transform.localScale = new Vector3(valueX, valueY, customer.GetChild(t).transform.localScale.z);
                                    scaledDeliveryItems.objTransform = customer.GetChild(t).transform;
                                    scaledDeliveryItems.originalScale = deliveryItemOrignalScale[1];
                                    scaledDeliveryItems.isScaleCustomer = true;
                                }
                                break;
                            case 249:
                                if (item.GetComponent<ProductDetails>().ID == 249)
                                {
                                    if (scaledDeliveryItems != null)
                                    {
                                        scaledDeliveryItems.originalScale = deliveryItemOrignalScale[2];
                                    }
                                    float valueX = Mathf.Clamp(customer.GetChild(t).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
                                    float valueY = Mathf.Clamp(customer.GetChild(t).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(t).transform.localScale = new Vector3(valueX, valueY, customer.GetChild(t).transform.localScale.z);
                                    scaledDeliveryItems.objTransform = customer.GetChild(t).transform;
                                    scaledDeliveryItems.originalScale = deliveryItemOrignalScale[2];
                                    scaledDeliveryItems.isScaleCustomer = true;
                                }
                                break;
                            case 271:
                                // This write persists in the field and happens whenever an order
                                // child has ID 271, even when the dragged item does not match.
                                // Later 248 and 249 checks then use 0.12 as their cap too.
                                maxScaledSizeOfDeliveryItem = 0.12f;
                                if (item.GetComponent<ProductDetails>().ID == 271)
                                {
                                    if (scaledDeliveryItems != null)
                                    {
                                        scaledDeliveryItems.originalScale = deliveryItemOrignalScale[3];
                                    }
                                    float valueX = Mathf.Clamp(customer.GetChild(t).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
                                    float valueY = Mathf.Clamp(customer.GetChild(t).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(t).transform.localScale = new Vector3(valueX, valueY, customer.GetChild(t).transform.localScale.z);
                                    scaledDeliveryItems.objTransform = customer.GetChild(t).transform;
                                    scaledDeliveryItems.originalScale = deliveryItemOrignalScale[3];
                                    scaledDeliveryItems.isScaleCustomer = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        // Never null, because it is created at the top. If several children match, each one is
        // scaled, but only the last one is recorded here.
        return scaledDeliveryItems;
    }
}
