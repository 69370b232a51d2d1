/*
 * Handles dropping a dragged kitchen item onto a glass and enlarging a waiting customer's order
 * icon while a finished product is dragged over it. PutSelectedToTarget and PutSelectedToTarget1
 * pass the ingredient ID to the glass's ProductManager, then clear or destroy the dragged object.
 * The two reset helpers and DestroySelected share the fields selectedObject, scaleX, scaleY,
 * doScale and the glass array, and restore them to rest. CheckProductDelivery scans a customer's
 * extra children for an order that matches the dragged item and returns a ScaledDeliveryItems
 * record of what it enlarged.
 */
using UnityEngine;

public partial class BubbleTeaKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Drops selectedObject onto target t, whose first child holds the glass ProductManager. The
    /// object's name picks the branch: juice, whipped cream, fruit garnish or boba. The method
    /// finishes by setting checkWithPlate and calling resetSelected, which either destroys what is
    /// left of the selection or lets it move again.
    /// </summary>
    void PutSelectedToTarget(Transform t)
    {
        // Dragging is halted before any branch runs, so the object stays put during the transfer;
        // resetSelected may turn it back on.
        shouldMove = false;

        // The sound and plate update happen only when the dragged object carries
        // IngredientDetails. The name checks below still run for objects without it.
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_ON_PLATE);
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBubbleTea(selectedObject.GetComponent<IngredientDetails>().ID);
        }


        if (selectedObject.name.Contains("_Juice"))
        {
            // The filled-glass sprite is picked by the current city's upgrade level for appliance
            // slot 1, so the glass art follows that appliance's upgrade.
            t.GetChild(0).GetComponent<SpriteRenderer>().sprite = glassfilledSprite[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
            
            t.GetChild(0).GetComponent<ProductManager>().isjuicefilled = true;


            // The sprite is cleared before Destroy, so the juice disappears at once even though
            // Unity removes the object only at the end of the frame.
            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
            int fruitID = selectedObject.GetComponent<IngredientDetails>().ID;
            if (selectedObject.name.Contains("Blueberry_blackberry_juice"))
            {
                fruitID = 6;
            }
            else if (selectedObject.name.Contains("Coconut_Vanila_Juice"))
            {
                fruitID = 3;
            }
            else if (selectedObject.name.Contains("Strawberry_Raspberry_Juice"))
            {
                fruitID = 7;
            }
            else if (selectedObject.name.Contains("Taro_Lavender_Juice"))
            {
                fruitID = 2;
            }
            else if (selectedObject.name.Contains("Lime_Matcha_Juice"))
            {
                fruitID = 1;
            }
            else if (selectedObject.name.Contains("Mango_PassionFruit_Juice"))
            {
                fruitID = 4;
            }

           
            // Frees the juice maker whose index is the JuiceDetails ID on ingredientobject's
            // parent. It is marked ready, its empty visual is shown, and its item is flagged not
            // ready. This needs ingredientobject to still refer to the picked juice.
            JuiceMaker.instance.isjuiceMakersReady[ingredientobject.transform.parent.GetComponent<JuiceDetails>().ID] = true;
            JuiceMaker.instance.juiceMakers[ingredientobject.transform.parent.GetComponent<JuiceDetails>().ID].juiceMakerJuiceEmpty.SetActive(true);
            ingredientobject.transform.parent.GetComponent<JuiceDetails>().isItemReady = false;
            // Clearing ingredientobject here stops the shared cleanup block further down from
            // releasing the same juice maker a second time.
            ingredientobject = null;

            // The saved scaleX/scaleY are written back before Destroy, undoing the enlargement
            // applied during the drag.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);

            Destroy(selectedObject);
            // Every destroying branch does the same reset: the saved scale pair goes to zero,
            // doScale is raised and the selection is dropped.
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            shouldMove = false;
            selectedObject = null;
        }
        else if (selectedObject.name.Contains("WhippedCream_"))
        {
            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
            int ProductID = selectedObject.GetComponent<IngredientDetails>().ID;
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
            shouldMove = false;
            // Shows the spoon topping on the glass, and ProductManager.added lets resetSelected go
            // down its destroy path.
            whipperedcreamSpoonOnIcecream.SetActive(true);

            ProductManager.added = true;
        }
        else if (selectedObject.name.Contains("Fruit_Garnish_"))
        {
            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
            int ProductID = selectedObject.GetComponent<IngredientDetails>().ID;
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
            shouldMove = false;
            whipperedcreamSpoonOnIcecream.SetActive(true);

            // The garnish branch repeats the whipped-cream steps, the spoon object included, and
            // so also marks the plate as changed.
            ProductManager.added = true;
        }
        else if (selectedObject.name.Contains("Boba_"))
        {
            // The slot is chosen by the first digit found in the order 1, 2, 3. A name containing
            // both "1" and "3" therefore frees slot 0.
            if (selectedObject.name.Contains("1"))
            {
                // The steamer slot is deactivated, but its renderer and collider are switched back
                // on, so the slot can be seen and clicked again once it is reactivated.
                BobaSteamer.instance.boba[0].SetActive(false);
                BobaSteamer.instance.boba[0].GetComponent<SpriteRenderer>().enabled = true;
                BobaSteamer.instance.boba[0].GetComponent<BoxCollider>().enabled = true;
            }
            else if (selectedObject.name.Contains("2"))
            {
                BobaSteamer.instance.boba[1].SetActive(false);
                BobaSteamer.instance.boba[1].GetComponent<SpriteRenderer>().enabled = true;
                BobaSteamer.instance.boba[1].GetComponent<BoxCollider>().enabled = true;
            }
            else if (selectedObject.name.Contains("3"))
            {
                BobaSteamer.instance.boba[2].SetActive(false);
                BobaSteamer.instance.boba[2].GetComponent<SpriteRenderer>().enabled = true;
                BobaSteamer.instance.boba[2].GetComponent<BoxCollider>().enabled = true;
            }
            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
            int ProductID = selectedObject.GetComponent<IngredientDetails>().ID;
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
            shouldMove = false;
            // When the auto cooker is on for bubble tea, taking boba out sets targetBobaSteamer to
            // 1 and starts a fresh steam cycle at once.
            if(Global.isAutoCookerEnabledForBubbleTea)
            {
                targetBobaSteamer = 1;
                StartAutomaticallyBobaSteamer();
            }
        }

        // This cleanup only matters for the non-juice branches. It releases a juice maker still
        // tied to ingredientobject, using the same three steps as the juice branch.
        if (ingredientobject != null)
        {
            JuiceMaker.instance.isjuiceMakersReady[ingredientobject.transform.parent.GetComponent<JuiceDetails>().ID] = true;
            JuiceMaker.instance.juiceMakers[ingredientobject.transform.parent.GetComponent<JuiceDetails>().ID].juiceMakerJuiceEmpty.SetActive(true);
            ingredientobject.transform.parent.GetComponent<JuiceDetails>().isItemReady = false;
            ingredientobject = null;
        }


        // Any leftover match flag on the glass is cleared, so a match from an earlier drop does
        // not carry into the next check.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }

        // checkWithPlate must be true before resetSelected runs, because resetSelected destroys
        // the selection only when both this flag and ProductManager.added are set.
        checkWithPlate = true;
        resetSelected();


       
    }

    /// <summary>
    /// A variant drop that updates the plate without sound. It restores any highlighted source
    /// item, then either destroys the dragged copy, if the glass reports a match, or falls back to
    /// resetSelected1.
    /// </summary>
    void PutSelectedToTarget1(Transform t)
    {

        if (selectedObject.GetComponent<IngredientDetails>())
        {
            // Unlike PutSelectedToTarget, this path leaves shouldMove untouched and plays no
            // sound.
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBubbleTea(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        if (itemSelected != null)
        {
            // When the picked object is named "Item", it sits inside a parent that was hidden with
            // it. The object is reactivated and the parent's renderer switched back on.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            // Clearing itemSelected together with the move and match flags ends the pick-up state,
            // so a later drag starts fresh.
            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }


        // On a match, the dragged copy gets its saved scale back, is destroyed and the scale
        // fields reset. The match flag is then cleared so the next drop tests again.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {

            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);

            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }

        else
        {
            // With no match, resetSelected1 still destroys the dragged copy, resets every glass
            // and may advance the onboarding steps.
            resetSelected1();
        }


}

     

    /// <summary>
    /// Settles the selection after a drop. If the plate reported an addition during this check,
    /// both flags are used up and the selection is destroyed. Otherwise dragging is allowed again.
    /// </summary>
    void resetSelected()
    {


        // Example: a whipped-cream drop sets added to true and PutSelectedToTarget sets
        // checkWithPlate to true, so this branch runs. A drop that leaves added false turns moving
        // back on and keeps the object selected.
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

        // The glass scales are reset only when Index is 0. The destroy path through
        // DestroySelected resets them anyway.
        if (Index == 0)
        {

            // Each glass returns to the same uniform platesOrignalScale on x and y, and its z is
            // kept.
            for (int i = 0; i < glass.Length; i++)
            {
                glass[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, glass[i].transform.localScale.z);
            }
        }

    }

    /// <summary>
    /// Ends a drop that did not match. It restores and destroys the dragged copy, resets all
    /// glasses, then advances the tutorial if it was waiting on this drag.
    /// </summary>
    void resetSelected1()
    {
        // The scale is restored before Destroy, matching the other destroy paths, so the object's
        // last frame shows its resting size.
        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
        Destroy(selectedObject);
        scaleX = 0;
        scaleY = 0;
        selectedObject = null;
        doScale = true;
        for (int i = 0; i < glass.Length; i++)
        {
            glass[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, glass[i].transform.localScale.z);
        }

        // Each onboarding check pairs a "place" step with its "drag" step. If the tutorial is on
        // that place step, its hint is hidden and the drag hint shown instead, so a failed drop
        // prompts the player to drag again.
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceLimematchaOnGlass)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceLimematchaOnGlass);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragLimemtchaOnGlass);

        }

        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWhippedCream)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceWhippedCream);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragWhippedcream);

        }

        // Only one of these three checks can fire per call, since each needs a different
        // currentBoardingID.
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WhiledragingBoba)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WhiledragingBoba);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragBobaToGlass);
        }

    }

    /// <summary>
    /// Public destroy used by resetSelected and other callers. It does nothing when nothing is
    /// selected. Otherwise it restores the saved scale, destroys the object, resets the scale
    /// fields and sets every glass back to platesOrignalScale.
    /// </summary>
    public void DestroySelected()
    {
        if (selectedObject != null)
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;




            for (int i = 0; i < glass.Length; i++)
            {
                glass[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, glass[i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// A lighter destroy that skips the scale restore and the field reset, so scaleX, scaleY and
    /// doScale keep their current values.
    /// </summary>
    public void DestroySelectedForWaffleSlabIngriedient()
    {
        if (selectedObject != null)
        {
            Destroy(selectedObject);
            selectedObject = null;
        }
    }

    /// <summary>
    /// Walks a customer's active order children and, when one matches the dragged item, grows that
    /// child within a clamped range. The record it returns says which transform was scaled and to
    /// what base size. If no child matches, isScaleCustomer and objTransform stay at their
    /// defaults.
    /// </summary>
    ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {
        ScaledDeliveryItems deliveryItem = new ScaledDeliveryItems();

        // Children up to customerDefaultChildCount belong to the customer itself. Only children
        // past that count are order icons, and with none the empty record is returned.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // The scan runs from the last child down. Each match overwrites deliveryItem, so the
            // result describes the lowest-index matching icon.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {
                if (customer.GetChild(i).gameObject.activeSelf)
                {
                    int ProductID = customer.GetChild(i).GetComponent<ProductDetails>().ID;


                    // Branch order decides the product type. A ProductManager marks a glass
                    // product, a ProductDetails on the first child marks a topped ice cream, and a
                    // ProductDetails on the item itself marks a plain juice or ice cream.
                    if (item.GetComponent<ProductManager>())
                    {
                        if (deliveryItem != null)
                        {
                            // originalScale is set to index 0 for every active child checked, even
                            // one that does not match, so a glass item always reports this base
                            // size.
                            deliveryItem.originalScale = deliveryItemOrignalScale[0];
                        }
                        if (item.GetComponent<ProductManager>().productID == ProductID)
                        {
                            // Glass icons grow by scaleOnDrag per call, capped at base times
                            // scaleOnDrag. With base 0.5 and scaleOnDrag 1.2: 0.5 becomes 0.6,
                            // then 0.72, which is clamped back to 0.6.
                            float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
                            float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);

                            customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                            deliveryItem.objTransform = customer.GetChild(i).transform;
                            deliveryItem.originalScale = deliveryItemOrignalScale[0];
                            deliveryItem.isScaleCustomer = true;
                        }
                    }
                    else if (item.transform.childCount > 0 && item.transform.GetChild(0).GetComponent<ProductDetails>())
                    {
                        // Only whipped cream is handled for topped items, and it is enlarged only
                        // when both the order and the dragged item's first child are whipped
                        // cream.
                        switch (ProductID)
                        {
                            case (int)BubbleTeaIceCreamIDs.WhippedCream:
                                {
                                    if (item.transform.GetChild(0).GetComponent<ProductDetails>().ID == (int)BubbleTeaIceCreamIDs.WhippedCream)
                                    {
                                        if (deliveryItem != null)
                                        {
                                            deliveryItem.originalScale = deliveryItemOrignalScale[2];
                                        }

                                        // Here the cap is additive: base plus
                                        // maxScaledSizeOfDeliveryItem. With base 0.3, scaleOnDrag
                                        // 1.2 and max 0.12: 0.3 becomes 0.36, then 0.432, which is
                                        // clamped to 0.42.
                                        float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
                                        float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);

                                        customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                                        deliveryItem.objTransform = customer.GetChild(i).transform;
                                        deliveryItem.originalScale = deliveryItemOrignalScale[2];
                                        deliveryItem.isScaleCustomer = true;
                                    }
                                    break;
                                }
                        }
                    }
                    else if (item.GetComponent<ProductDetails>())
                    {


#region Scale With Update
                        // Each case enlarges the icon only when the dragged item's ID equals the
                        // order's ID. The case also fixes which base scale slot is used: Matcha
                        // and Taro use 3, Blueberry 2, Lime 4 and Vanilla 1.
                        switch (ProductID)
                        {
                            case (int)BubbleTeaJuiceIDs.Matcha:
                                {
                                    if (item.GetComponent<ProductDetails>().ID == (int)BubbleTeaJuiceIDs.Matcha)
                                    {
                                        if (deliveryItem != null)
                                        {
                                            deliveryItem.originalScale = deliveryItemOrignalScale[3];
                                        }

                                        float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
                                        float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);

                                        customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                                        deliveryItem.objTransform = customer.GetChild(i).transform;
                                        deliveryItem.originalScale = deliveryItemOrignalScale[3];
                                        deliveryItem.isScaleCustomer = true;
                                    }

                                    break;
                                }
                            case (int)BubbleTeaJuiceIDs.Taro:
                                {
                                    if (item.GetComponent<ProductDetails>().ID == (int)BubbleTeaJuiceIDs.Taro)
                                    {
                                        if (deliveryItem != null)
                                        {
                                            deliveryItem.originalScale = deliveryItemOrignalScale[3];
                                        }

                                        float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
                                        float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);

                                        customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                                        deliveryItem.objTransform = customer.GetChild(i).transform;
                                        deliveryItem.originalScale = deliveryItemOrignalScale[3];
                                        deliveryItem.isScaleCustomer = true;
                                    }
                                    break;
                                }
                            case (int)BubbleTeaJuiceIDs.Blueberry:
                                {
                                    if (item.GetComponent<ProductDetails>().ID == (int)BubbleTeaJuiceIDs.Blueberry)
                                    {
                                        if (deliveryItem != null)
                                        {
                                            deliveryItem.originalScale = deliveryItemOrignalScale[2];
                                        }

                                        float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
                                        float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);

                                        customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                                        deliveryItem.objTransform = customer.GetChild(i).transform;
                                        deliveryItem.originalScale = deliveryItemOrignalScale[2];
                                        deliveryItem.isScaleCustomer = true;
                                    }
                                    break;
                                }

                            case (int)BubbleTeaJuiceIDs.Lime:
                                {
                                    if (item.GetComponent<ProductDetails>().ID == (int)BubbleTeaJuiceIDs.Lime)
                                    {
                                        if (deliveryItem != null)
                                        {
                                            deliveryItem.originalScale = deliveryItemOrignalScale[4];
                                        }

                                        float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[4], deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem);
                                        float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[4], deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem);

                                        customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                                        deliveryItem.objTransform = customer.GetChild(i).transform;
                                        deliveryItem.originalScale = deliveryItemOrignalScale[4];
                                        deliveryItem.isScaleCustomer = true;
                                    }
                                    break;
                                }

                            case (int)BubbleTeaIceCreamIDs.Vanilla:
                                {
                                    // This write changes the shared maximum before the ID test, so
                                    // it applies whenever a Vanilla order is scanned. The new
                                    // value then stays in force for every later case and call that
                                    // reads maxScaledSizeOfDeliveryItem.
                                    maxScaledSizeOfDeliveryItem = 0.12f;
                                    if (item.GetComponent<ProductDetails>().ID == (int)BubbleTeaIceCreamIDs.Vanilla)
                                    {
                                        if (deliveryItem != null)
                                        {
                                            deliveryItem.originalScale = deliveryItemOrignalScale[1];
                                        }

                                        float _maxX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                        float _maxY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);

                                        customer.GetChild(i).transform.localScale = new Vector3(_maxX, _maxY, customer.GetChild(i).transform.localScale.z);

                                        deliveryItem.objTransform = customer.GetChild(i).transform;
                                        deliveryItem.originalScale = deliveryItemOrignalScale[1];
                                        deliveryItem.isScaleCustomer = true;
                                    }
                                    break;
                                }

                            // Order IDs without a case leave the record as it is, so dragging over
                            // them enlarges nothing.
                            default:
                                break;
                        }
#endregion
                    }
                }
            }
        }

        // The caller gets a record in every case. Callers should test isScaleCustomer before using
        // objTransform.
        return deliveryItem;
    }
}
