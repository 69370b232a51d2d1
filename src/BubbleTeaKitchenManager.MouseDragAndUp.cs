/*
 * Handles the drag and release halves of the kitchen's select-and-put input. While the pointer
 * drags, OnMouseDragCustom moves the selected object under the pointer, raises its sorting order,
 * and casts rays forward from it to give hover feedback: the dustbin lid opens, a glass that can
 * take the dragged juice or topping is enlarged, or a customer accepted by CheckProductDelivery is
 * enlarged. OnMouseUpCustom then resolves the drop against what a short ray from the object hits,
 * such as a glass, a customer, the dustbin or the refill button. The two methods share fields such
 * as moved, shouldMove, matched, scaledObj, scaledPlatformPlate and customerScaledObj. Drag sets
 * moved and release reads it, then clears moved, matched and the refill flag on every call.
 */
using UnityEngine;

public partial class BubbleTeaKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Called once per drag event. It only moves and highlights; nothing is placed or delivered
    /// until OnMouseUpCustom runs.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // Dragging is ignored while the result screen is shown or while GameManager.canGoInside is
        // false, so nothing moves or highlights then.
        if (resultScreen.activeSelf || GameManager.canGoInside == false)
            return;

        // Only the select-and-put mode has drag behaviour; other input types leave this method
        // with no effect.
        if (inputType == InputType.SelectAndPut)
        {


            // Without a selected object none of the movement, dustbin or hover checks run, since
            // each of them reads selectedObject.
            if (selectedObject != null)
            {

                // The two branches move the object the same way and differ only in sorting. When
                // isItemSelected is true, an object named Item or Item(Clone) also has each of its
                // active children re-sorted.
                if (isItemSelected == false)
                {

                    // mousePositionMoved1 is the raw pointer position, used only to detect
                    // movement against mousePositionPressed. mousePositionMoved adds offsetY to y,
                    // so the object sits offsetY pixels above the pointer. For example, a pointer
                    // at (400, 300) with offsetY 50 is converted from (400, 350, scaleOffset).
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                    // A drag event with the pointer still at its press position leaves moved
                    // false, so the release is later treated as a tap rather than a drop.
                    if (mousePositionMoved1 != mousePositionPressed)
                    {
                        // moved tells OnMouseUpCustom to resolve a drop; shouldPlaySFX is only set
                        // here and is read by other code.
                        moved = true;
                        shouldPlaySFX = true;
                        // The z of mousePositionMoved is scaleOffset, which ScreenToWorldPoint
                        // takes as the distance in front of the camera, so the object lands on
                        // that plane.
                        Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(worldPos.x, worldPos.y, worldPos.z);
                        
                        // Objects whose name contains _Juice draw at 20 and their first child at
                        // 19, keeping that child just below its parent. Such an object needs at
                        // least one child with a SpriteRenderer, or GetChild(0) and the lookup
                        // after it fail.
                        if (selectedObject.name.Contains("_Juice"))
                        {
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
                            selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 19;
                        }
                        else if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            // Other objects with a SpriteRenderer draw at 19; objects without one
                            // keep their current order.
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 19;

                        }
                    }
                }
                else
                {
                    
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, (scaleOffset));
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, (scaleOffset));


                    // Movement is detected the same way as in the ingredient branch.
                    if (mousePositionMoved1 != mousePositionPressed)
                    {
                        moved = true;
                        shouldPlaySFX = true;
                        Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(worldPos.x, worldPos.y, worldPos.z);


                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 19;
                            // Only an assembled object named exactly Item or Item(Clone) gets
                            // per-child orders, so its parts stack above the body at 19.
                            if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                            {
                                 // Starting order for active children whose names are not listed
                                 // in the switch below.
                                 int sortinOrder = 19;

                                // Inactive children are skipped and keep whatever order they
                                // already had.
                                for (int i = 0; i < selectedObject.transform.childCount; i++)
                                {
                                    if (selectedObject.transform.GetChild(i).gameObject.activeSelf)
                                    {
                                        // Child names map to fixed orders: FGs to 22, Wcr and Boba
                                        // to 21, and Lmch, Tlv, Cvl, Mpf, Bbr and Strrs to 20. An
                                        // active FGs child therefore draws above every other part.
                                        switch (selectedObject.transform.GetChild(i).name)
                                        {
                                            case "Wcr":
                                                sortinOrder = 21;
                                                break;
                                            case "Lmch":
                                                sortinOrder = 20;
                                                break;
                                            case "Tlv":
                                                sortinOrder = 20;
                                                break;
                                            case "Cvl":
                                                sortinOrder = 20;
                                                break;
                                            case "Mpf":
                                                sortinOrder = 20;
                                                break;
                                            case "FGs":
                                                sortinOrder = 22;
                                                break;
                                            case "Bbr":
                                                sortinOrder = 20;
                                                break;
                                            case "Strrs":
                                                sortinOrder = 20;
                                                break;
                                            case "Boba":
                                                sortinOrder = 21;
                                                break;
                                        }
                                        // Every active child must carry a SpriteRenderer, or this
                                        // assignment throws.
                                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = sortinOrder;
                                    }
                                }
                            }
                        }
                    }
                }
                // ResetCustomerOrderScale runs on every drag event, before the hover checks below,
                // whether or not the object moved.
                ResetCustomerOrderScale();
                RaycastHit hit;
                // The ray starts at the dragged object and points along +z, so it reports the
                // nearest collider behind the object. With no hit, the lid keeps its current
                // state.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
                {

                    // The lid is open only while the ray hits a collider named exactly DustBin;
                    // any other hit closes it.
                    if (hit.collider.name.Equals("DustBin"))
                    {
                        dustbin.transform.Find("open").gameObject.SetActive(true);
                        dustbin.transform.Find("close").gameObject.SetActive(false);
                    }
                    else
                    {
                        dustbin.transform.Find("open").gameObject.SetActive(false);
                        dustbin.transform.Find("close").gameObject.SetActive(true);
                    }
                }
                // Juices are recognised by six name fragments. They highlight a glass only when
                // the glass's first child has a sprite and its ProductManager reports that no
                // juice has been filled yet.
                if (selectedObject.name.Contains("Blueberry_blackberry_juice") || selectedObject.name.Contains("Coconut_Vanila_Juice")
             || selectedObject.name.Contains("Strawberry_Raspberry_Juice") || selectedObject.name.Contains("Taro_Lavender_Juice")
             || selectedObject.name.Contains("Mango_PassionFruit_Juice") || selectedObject.name.Contains("Lime_Matcha_Juice"))
                {

                    RaycastHit hit1;
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit1))
                    {
                        // Names containing Glass_ count as glasses, except those that also contain
                        // GlassChunk.
                        if (hit1.collider.gameObject.name.Contains("Glass_") && (!hit1.collider.gameObject.name.Contains("GlassChunk")))
                        {
                            ProductManager productManager = hit1.collider.gameObject.gameObject.transform.GetChild(0).GetComponent<ProductManager>();

                            // The glass's first child holds both the sprite and the
                            // ProductManager. A child with no sprite, or a glass that already
                            // holds juice, leads to the else branch, which returns every glass to
                            // base size.
                            if (hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null && !hit1.collider.transform.GetChild(0).
                                 gameObject.GetComponent<ProductManager>().isjuicefilled)
                            {
                                var sprite = hit1.collider.gameObject.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;

                                if (sprite != null)
                                {
                                    if ((!sprite.name.Equals("StrawBerry") || (!sprite.name.Contains("Banana") || !sprite.name.Contains("Blackberry"))))
                                    {
                                        // Every glass first goes back to platesOrignalScale with z
                                        // 1, so at most one glass stays enlarged.
                                        for (int i = 0; i < glass.Length; i++)
                                        {
                                            glass[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                                        }

                                        // The hovered glass grows by 0.125 on x and y and keeps
                                        // its z; for example, a base of 0.8 becomes 0.925.
                                        // scaledPlatformPlate remembers it so it can be restored
                                        // later.
                                        hit1.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit1.collider.gameObject.transform.localScale.z);
                                        scaledPlatformPlate = hit1.collider.gameObject.transform;



                                    }

                                    else
                                    {
                                        // Restores the remembered glass to base size and forgets
                                        // it, so it is not restored twice.
                                        if (scaledPlatformPlate != null)
                                        {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The glass cannot take this juice, so every glass returns to base
                                // scale.
                                for (int i = 0; i < glass.Length; i++)
                                {
                                    glass[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                                }
                            }


                        }
                    }
                }
                else if (selectedObject.name.Contains("Boba_") || selectedObject.name.Contains("Fruit_Garnish_")
                    || selectedObject.name.Contains("WhippedCream_"))
                {

                    // Toppings are recognised by the Boba_, Fruit_Garnish_ and WhippedCream_
                    // fragments. They highlight a glass only if that glass's Item child does not
                    // yet list the topping's ID, so a second copy of the same topping gets no
                    // highlight.
                    RaycastHit hit1;
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit1))
                    {


                        if (hit1.collider.gameObject.name.Contains("Glass_") && (!hit1.collider.gameObject.name.Contains("GlassChunk")))
                        {

                            // This needs a child named Item with a ProductManager on the glass and
                            // an IngredientDetails on the dragged topping; if either is missing,
                            // this line throws.
                            if (hit1.collider.gameObject.transform.Find("Item").GetComponent<ProductManager>().ingredientIDs.Contains(selectedObject.GetComponent<IngredientDetails>().ID) == false)
                            {
                                ProductManager productManager = hit1.collider.gameObject.gameObject.transform.GetChild(0).GetComponent<ProductManager>();

                                // If the glass's first child has no sprite, every glass is reset
                                // instead of being enlarged.
                                if (hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                {
                                    var sprite = hit1.collider.gameObject.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;

                                    if (sprite != null)
                                    {
                                        if ((!sprite.name.Equals("StrawBerry") || (!sprite.name.Contains("Banana") || !sprite.name.Contains("Blackberry"))))
                                        {
                                            for (int i = 0; i < glass.Length; i++)
                                            {
                                                glass[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                                            }

                                            // Uses the same 0.125 enlargement and remembered glass
                                            // as the juice case.
                                            hit1.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit1.collider.gameObject.transform.localScale.z);
                                            scaledPlatformPlate = hit1.collider.gameObject.transform;
                                        }

                                        else
                                        {
                                            if (scaledPlatformPlate != null)
                                            {
                                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                                scaledPlatformPlate = null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < glass.Length; i++)
                                    {
                                        glass[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                                    }
                                }




                            }
                        }
                    }

                }
                // A third forward ray checks for customers on every drag event, independently of
                // the dustbin and glass checks above.
                RaycastHit hit2;
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit2))
                {

                    // Any collider whose name contains Customer counts here. CheckProductDelivery
                    // decides whether the dragged item suits that customer, and a null result
                    // means no match.
                    if (hit2.collider.gameObject.name.Contains("Customer"))
                    {
                        ResetCustomerOrderScale();

                        // Every customer returns to its original scale before at most one is
                        // enlarged again.
                        for (int i = 0; i < scaleCustomers.Length; i++)
                        {
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
                        }

                        // The result is kept in scaledObj so that a later drag event, once the ray
                        // leaves the customer, can restore objTransform to originalScale.
                        scaledObj = CheckProductDelivery(hit2.collider.gameObject.gameObject.transform, selectedObject.transform);

                        if (scaledObj != null)
                        {
                            // Customers are enlarged only when the returned entry has
                            // isScaleCustomer set.
                            if(scaledObj.isScaleCustomer)
                            {
                                // Customer1 to Customer3 grow by 0.005 on x and y, and Customer4
                                // to Customer9 by 0.015; for example, an original 0.3 becomes
                                // 0.305 or 0.315. Any other customer name gets no enlargement.
                                // scaleCustomers must hold at least as many entries as the highest
                                // customer index used.
                                if (hit2.collider.gameObject.name.Equals("Customer1"))
                                {
                                    scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.005f, scaleCustomers[0].originalScaleY + 0.005f, 1.0f);
                                    customerScaledObj = scaleCustomers[0].customerobj;
                                }

                                else if (hit2.collider.gameObject.name.Equals("Customer2"))
                                {
                                    scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.005f, scaleCustomers[1].originalScaleY + 0.005f, 1.0f);
                                    customerScaledObj = scaleCustomers[1].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer3"))
                                {
                                    scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.005f, scaleCustomers[2].originalScaleY + 0.005f, 1.0f);
                                    customerScaledObj = scaleCustomers[2].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer4"))
                                {
                                    scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.015f, scaleCustomers[3].originalScaleY + 0.015f, 1.0f);
                                    customerScaledObj = scaleCustomers[3].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer5"))
                                {
                                    scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.015f, scaleCustomers[4].originalScaleY + 0.015f, 1.0f);
                                    customerScaledObj = scaleCustomers[3].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer6"))
                                {
                                    scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.015f, scaleCustomers[5].originalScaleY + 0.015f, 1.0f);
                                    customerScaledObj = scaleCustomers[3].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer7"))
                                {
                                    scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.015f, scaleCustomers[6].originalScaleY + 0.015f, 1.0f);
                                    customerScaledObj = scaleCustomers[6].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer8"))
                                {
                                    scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.015f, scaleCustomers[7].originalScaleY + 0.015f, 1.0f);
                                    customerScaledObj = scaleCustomers[7].customerobj;
                                }
                                else if (hit2.collider.gameObject.name.Equals("Customer9"))
                                {
                                    scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.015f, scaleCustomers[8].originalScaleY + 0.015f, 1.0f);
                                    customerScaledObj = scaleCustomers[8].customerobj;
                                }
                            }

                        }
                    }
                    else if (scaledObj != null)
                    {
                        // The ray now hits something other than a customer while a previous match
                        // is stored. The matched object is restored, the order highlights are
                        // cleared, and, if a customer was marked, all customers are put back. If
                        // objTransform is null, scaledObj is kept.
                        if (scaledObj.objTransform != null)
                        {
                            scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                            ResetCustomerOrderScale();
                            if (customerScaledObj != null)
                            {
                                for (int i = 0; i < scaleCustomers.Length; i++)
                                {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
                                    customerScaledObj = null;
                                }
                            }
                            // Clearing scaledObj makes this restore run only once after the
                            // pointer leaves a customer.
                            scaledObj = null;
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Resolves a release. The dustbin lid, the steamer hold and Global.isTapped are reset first.
    /// In select-and-put mode, a drag (moved true) is resolved against what the object was dropped
    /// on. A tap (moved false) only checks the refill controls under the pointer and resets the
    /// selection. The method ends by clearing per-gesture flags and then either starting
    /// TraverseBack or enabling plate particles, depending on shouldMove.
    /// </summary>
    public void OnMouseUpCustom()
    {
        // The lid closes on every release, whatever was dragged or where it landed.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);
        // A hold on the boba steamer ends on release. StopAndresetSteamer runs only when the auto
        // cooker is off, but istapOnBobaSteamer is cleared in both cases.
        if (istapOnBobaSteamer)
        {
            if(!Global.isAutoCookerEnabledForBubbleTea)
            {
                // During onboarding at the WhileHolding step, letting go swaps the guide back to
                // TapAndHoldOnBoba, so the player is asked to hold again.
                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WhileHolding)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WhileHolding);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapAndHoldOnBoba);

                }

                StopAndresetSteamer();
            }

            

           
            istapOnBobaSteamer = false;


        }

        // Global.isTapped is cleared on every release, before any mode check.
        Global.isTapped = false;

        if (inputType == InputType.SelectAndPut)
        {
            if (moved)
            {

                // The ray starts at z -5 and is capped at 5 units, so it reaches only colliders
                // between z -5 and 0. hit1 is a class field here, not a local.
                Vector3 worldPosition = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5.0f);
                if (Physics.Raycast(worldPosition, Vector3.forward, out hit1, 5.0f))
                {
                    
                    
                    // Any drop that does not land on Refill_Popup closes an open refill popup.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }
                    
                    // The refill popup opens only when isRefillButtonPressed is set and the drop
                    // lands on the refill button itself.
                    if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("FortuneCookiesRefillButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        // The gem cost is read from refillBubbleTeaFortuneCookies at the upgrade
                        // level of productUpgrade[5] for the current city, so that level must be a
                        // valid index into the table.
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillBubbleTeaFortuneCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel].ToString();
                        refillSpecialItem.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                    
                    // Here any name containing Glass counts, not only Glass_, again excluding
                    // GlassChunk.
                    if (hit1.collider.gameObject.name.Contains("Glass") && !(hit1.collider.gameObject.name.Contains("GlassChunk")))
                    {
                        
                        // Outside onboarding, any drop on a glass is tried. During onboarding,
                        // only the PlaceLimematchaOnGlass, WhiledragingBoba and PlaceWhippedCream
                        // steps allow it; every other step sends the object back.
                        if ((!OnBoarding.instance.onBoardingPlaying) || ((OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceLimematchaOnGlass) || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WhiledragingBoba) || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWhippedCream)))
                        {
                            if (selectedObject != null)
                            {
                                // An object whose name contains Item is never placed on a glass
                                // and is sent back.
                                if (!selectedObject.name.Contains("Item"))
                                {
                                    ProductManager productManager = hit1.collider.gameObject.gameObject.transform.GetChild(0).GetComponent<ProductManager>();

                                    // Placement needs isItemSelected to be false and the glass's
                                    // PlateDetails.isEmpty to be false; otherwise the object is
                                    // sent back.
                                    if (isItemSelected == false && hit1.collider.gameObject.GetComponent<PlateDetails>().isEmpty == false)
                                    {

                                        // IDs 77, 78, 79, 80, 82 and 83 form one group, placed
                                        // only while the glass holds no juice. IDs 76, 81 and 84
                                        // form another, placed only if the glass does not already
                                        // list that ID. Any other ID is sent back.
                                        int ID = selectedObject.GetComponent<IngredientDetails>().ID;
                                        if (ID == 82 || ID == 83 || ID == 79
                                 || ID == 77 || ID == 78 || ID == 80)
                                        {
                                            if (!productManager.isjuicefilled)
                                            {
                                                // With shouldMove false, the object stays where
                                                // PutSelectedToTarget puts it, and the end of the
                                                // method enables plate particles instead of starting
                                                // TraverseBack.
                                                shouldMove = false;
                                                PutSelectedToTarget(hit1.collider.transform);
                                                // A successful placement during
                                                // PlaceLimematchaOnGlass advances onboarding to
                                                // CustomerWantsSomeBoba.
                                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceLimematchaOnGlass)
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceLimematchaOnGlass);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.CustomerWantsSomeBoba);
                                                }

                                            }
                                            else
                                            {
                                                shouldMove = true;
                                            }
                                        }
                                        else if ((ID == 84 || ID == 81 || ID == 76))
                                        {
                                            // A topping whose ID is already in the glass's
                                            // ingredientIDs is refused, so each of these IDs is
                                            // added at most once per glass through this path.
                                            if (selectedObject.GetComponent<IngredientDetails>() != null && productManager.ingredientIDs.Contains(selectedObject.GetComponent<IngredientDetails>().ID) == false)
                                            {
                                                shouldMove = false;
                                                PutSelectedToTarget(hit1.collider.transform);
                                                // A successful placement advances onboarding:
                                                // WhiledragingBoba moves to DragWhippedcream, and
                                                // PlaceWhippedCream moves to
                                                // ServerLimeTeaToCustomer.
                                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WhiledragingBoba)
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WhiledragingBoba);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragWhippedcream);

                                                }
                                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWhippedCream)
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceWhippedCream);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ServerLimeTeaToCustomer);

                                                }

                                            }
                                            else
                                            {
                                                shouldMove = true;
                                       
                                            }
                                        }
                                        else
                                        {
                                            shouldMove = true;
                                        
                                        }
                                    }
                                    else if (selectedObject != null)
                                    {
                                        shouldMove = true;
                                    
                                    }
                                   
                                }
                                else
                                {
                                    shouldMove = true;
                                 
                                }
                            }
                        }
                   
                        else
                        {
                            shouldMove = true;
                        }
                    }
                   
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        // The dropped-on customer must carry a MoveCustomer component, which is
                        // read without a null check.
                        Transform customer = hit1.collider.transform;


                        MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                        // Matching is tried only when the customer is neither arriving nor leaving
                        // and canMatchWithCustomers is set. The flag is cleared afterwards in
                        // every case, so something must set it again before the next match.
                        if (moveCustomer.isComing == false && moveCustomer.isGoing == false && canMatchWithCustomers)
                        {
                            // Objects named exactly as one of the bare ingredients listed, or
                            // containing WhippedCream_, are never checked. CheckProduct receives
                            // itemSelected, not selectedObject.
                            if (!selectedObject.name.Equals("Fruit_Garnish_") && !selectedObject.name.Contains("WhippedCream_") && !selectedObject.name.Equals("Boba_") && !selectedObject.name.Equals("Blueberry_blackberry_juice")
                               && !selectedObject.name.Equals("Coconut_Vanila_Juice") && !selectedObject.name.Equals("Strawberry_Raspberry_Juice") && !selectedObject.name.Equals("Taro_Lavender_Juice")
                               && !selectedObject.name.Equals("Lime_Matcha_Juice") && !selectedObject.name.Equals("Mango_PassionFruit_Juice"))
                            {
                                CheckProduct(customer, itemSelected.transform);
                            }
                           

                            
                        }
                        
                        

                        canMatchWithCustomers = false;


                        // matched is read after CheckProduct. If it is false, the selection is
                        // reset; if it is true, EnableItem and ResetCustomerOrderScale run. It is
                        // then cleared so the next drop starts unmatched.
                        if (matched == false)
                        {
                            if (selectedObject != null)
                            {
                                checkWithPlate = false;
                                resetSelected();
                            }
                        }
                        else
                        {
                            
                            EnableItem();
                            ResetCustomerOrderScale();
                        }
                        matched = false;

                    }
              
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // During onboarding, a drop on the dustbin skips HandleDustBin, and this
                        // branch does not reset the selection.
                        if (!OnBoarding.instance.onBoardingPlaying)
                        {
                            HandleDustBin();

                        }


                    }
                    else if (selectedObject != null)
                    {
                        // Any other hit resets the selection. A drop whose ray hits nothing within
                        // 5 units runs none of these branches.
                        checkWithPlate = false;
                        resetSelected();
                    }
                }
            }
            else
            {
                // This is a tap with no movement. The item is re-enabled and a ray is cast from
                // the camera through the pointer with no distance limit; it is used only for the
                // refill popup and refill button.
                EnableItem();
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }
                    if (isRefillButtonPressed && hit.collider.gameObject.name.Equals("FortuneCookiesRefillButton"))
                    {
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillBubbleTeaFortuneCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel].ToString();
                        refillSpecialItem.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }

                }
                // After a tap, the selection is always reset when one exists, whatever the ray
                // hit.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }
        // Per-gesture flags are cleared on every release, whatever mode or branch ran, so the next
        // press starts fresh.
        moved = false;
        matched = false;
        isRefillButtonPressed = false;
        // With zero or fewer fortune cookies, the refill item is shown and ComputeSize runs only
        // when it first becomes visible. The first shadow object is hidden on every such release.
        if (Global.BubbleTeaFortuneCookiesCount <= 0)
        {
            if(!refillSpecialItem.activeSelf)
            {
                refillSpecialItem.SetActive(true);
                InGameState.instance.ComputeSize();
            }
            SpecialItem2.instance.shadowObj[0].SetActive(false);
        }
        // Every glass returns to platesOrignalScale, undoing any hover enlargement left over from
        // dragging.
        for (int i = 0; i < glass.Length; i++)
        {
            glass[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, glass[i].transform.localScale.z);
        }

        // The achievement check runs on every release, in any mode.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

        // shouldMove is cleared before TraverseBack starts, so a later release that refuses
        // nothing new does not start it again.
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

}
