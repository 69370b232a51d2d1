/*
 * Handles the release of a held kitchen item. It first restores the source item (itemSelected),
 * the plate scales and any hovered object's scale. In select-and-put mode it then casts a short
 * ray from selectedObject's position and sends the drop to a plate, a customer, the dust bin or a
 * plain reset. The fields selectedObject, itemSelected, isItemSelected, moved, matched,
 * canMatchWithCustomers, wrongDelivery and shouldPlaySFX are shared by these methods and re-armed
 * at the end of OnMouseUpCustom1. HandleDustBin charges the discarded item's price and resets the
 * station it came from, and TraverseBack glides selectedObject to destinationPos before running
 * the release logic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public partial class PizzaKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Release handler. The cleanup at the top always runs, but the drop logic and the final resets
    /// only run when no result screen is up and GameManager.canGoInside is true.
    /// </summary>
    public void OnMouseUpCustom1()
    {
        // itemSelected is the source object in the kitchen. Before any drop is judged, it and its
        // parent's sprite are made visible again, so the source is restored even if the method
        // returns early below.
        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                // Not every parent of an "Item" has a SpriteRenderer, which is why this is checked
                // before it is enabled.
                if (itemSelected.transform.parent.GetComponent<SpriteRenderer>())
                {
                    itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                }
            }

            //For blackTea cup dispenser or coffee cup..
            if (itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent != null && itemSelected.transform.parent.Find("Shadow") != null)
            {
                // The beverage's shadow sits on its parent as a child named "Shadow". It is turned
                // back on only if both the parent and that child exist.
                itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
            }
        }

            // Every slab goes back to platesOrignalScale on x and y, and its own z is kept.
            for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }

        // scaledObj holds one enlarged object and its original uniform scale. It is restored once
        // and then cleared so the next release doesn't touch it again.
        if (scaledObj != null)
        {
            if (scaledObj.objTransform != null)
            {
                scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                scaledObj = null;
            }
        }

        // These three locals record what kind of object was held before the branches below destroy
        // or clear selectedObject. The sound checks at the end of the method need that information
        // afterwards.
        GameObject canMatchWithProduct = null;
        GameObject canMatchWithProductDetails = null;
        GameObject canMatchWithIngredientDetails = null;

        if (selectedObject != null)
        {
            if (selectedObject.GetComponent<ProductManager>())
            {
                canMatchWithProduct = selectedObject;
                // A product whose source sits under a parent whose name contains "Slot" is left
                // out, so it never plays the plate-on-wood sound at the end.
                if (itemSelected != null && (itemSelected.transform.parent != null && itemSelected.transform.parent.name.Contains("Slot")))
                {
                    canMatchWithProduct = null;
                }
            }
            else if (selectedObject.GetComponent<IngredientDetails>())
            {
                canMatchWithIngredientDetails = selectedObject;
            }
            else if (selectedObject.GetComponent<ProductDetails>())
            {
                canMatchWithProductDetails = selectedObject;
            }
        }

        // Returning here skips the final resets of moved, matched, shouldPlaySFX and
        // wrongDelivery. Those flags keep their values until a later release reaches the end.
        if (resultScreen.activeSelf || !GameManager.canGoInside)
            return;

        //InputType.SelectAndPut..

        if (inputType == InputType.SelectAndPut)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (moved)
            {
                // The ray starts at z = -5 at the held object's x/y position and points along +z
                // with a length of 5. It can therefore only hit colliders between z = -5 and z = 0
                // under the object, not under the mouse. If nothing is hit, none of the branches
                // below run.
                Vector3 offset = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5);

                if (Physics.Raycast(offset, Vector3.forward, out hit1, 5))
                {
                    // A drop onto the overlay ends the method at once, so the end-of-method resets
                    // and sounds are skipped as well.
                    if (hit1.collider.gameObject.name.Equals("BG Overlay"))
                    {
                        return;
                    }
                        
                    if (hit1.collider.gameObject.name.Contains("Plate"))
                    {
                        if (selectedObject != null)
                        {
                            // With no source item held, the object is a loose ingredient or
                            // product and is applied to the plate. Otherwise the held copy is
                            // simply thrown away and the source restored.
                            if (!isItemSelected)
                            {
                                PutSelectedToTarget1(hit1.collider.transform);
                            }
                            else
                            {
                                if (isItemSelected)
                                {
                                    itemSelected.SetActive(true);
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }
                                isItemSelected = false;

                                if (selectedObject != null)
                                {
                                    // This is the teardown used in every branch that consumes the
                                    // held copy. It puts back the stored scale, destroys the copy,
                                    // zeroes scaleX/scaleY, sets doScale and clears
                                    // selectedObject.
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;


                                    // Each first-time tutorial flag swaps its "drop here" message
                                    // for its "ready" message. The four checks are independent, so
                                    // more than one swap can happen on the same drop if several
                                    // flags are set.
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
                                }

                            }
                        }

                    }
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        // The customer's MoveCustomer component is read without a null check, so
                        // any collider whose name contains "Customer" must carry one.
                        Transform clickedCustomer = hit1.collider.transform;
                        MoveCustomer moveCustomer = clickedCustomer.GetComponent<MoveCustomer>();

                        // A match is attempted only when the customer is standing still (neither
                        // coming nor going) and canMatchWithCustomers is set. In that case
                        // itemSelected must be non-null because its transform is passed on.
                        if (!moveCustomer.isComing && !moveCustomer.isGoing && canMatchWithCustomers)
                        {
                            CheckProduct(clickedCustomer, itemSelected.transform);
                        }
                        // This is cleared whatever the outcome, so one release makes at most one
                        // match attempt.
                        canMatchWithCustomers = false;

                        // On a failed match the source item is shown again and the held copy goes
                        // back through resetSelected1. On a success the order and customer scales
                        // are restored.
                        if (!matched)
                        {
                            if (isItemSelected)
                            {
                                itemSelected.SetActive(true);
                                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                            }
                            isItemSelected = false;

                            if (selectedObject != null)
                            {
                                resetSelected1();
                            }
                        }
                        else
                        {
                            ResetCustomerOrderScale();
                            // Each scaleCustomers entry gets back its stored X/Y scale with z
                            // fixed at 1.
                            for (int i = 0; i < scaleCustomers.Length; i++)
                            {
                                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                customerScaledObj = null;
                            }
                        }
                        // matched is cleared here and again at the end of the method, so no match
                        // result carries over to the next release.
                        matched = false;
                    }
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        // The held object goes to the dust bin. HandleDustBin also clears
                        // wrongDelivery, which silences the drop sounds at the end of this method.
                        HandleDustBin();
                    }
                    else
                    {
                        // A hit on any other named collider returns the held copy without
                        // destroying it.
                        isItemSelected = false;
                        if (selectedObject != null)
                        {
                            resetSelected1();
                        }
                    }
                }
            }
            else
            {
                // The not-moved branch: the held copy is reset and then destroyed outright rather
                // than placed anywhere.
                if (selectedObject != null)
                {
                    resetSelected1();
                    Destroy(selectedObject);
                    selectedObject = null;
                }

                if (isItemSelected)
                {
                    isItemSelected = false;
                    canMatchWithCustomers = false;
                    // The shadow to restore is chosen by how many truffles have been used. For
                    // example, a total of 5 with 3 left gives index 2. A count above the total is
                    // clamped to index 0, and the index must stay within shadowObj.
                    if (itemSelected.name.Contains("SpecialItem2"))
                    {
                        int count = Global.totalChocolateTruffle - Global.ChocolateTruffleCount;
                        if (count < 0)
                            count = 0;
                        SpecialItem2.instance.shadowObj[count].gameObject.SetActive(true);

                    }
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    itemSelected.SetActive(true);
                    itemSelected = null;
                } 
                // This second check covers a source item that is still set while isItemSelected
                // was already false.
                if(itemSelected != null)
                {
                    itemSelected.SetActive(true);
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    itemSelected = null;
                    isItemSelected = false;
                }
                canMatchWithCustomers = false;
            }
        }

        // Both flags are cleared for the next press.
        moved = false;
        matched = false;

        // At zero or fewer truffles the refill control is shown. The activeSelf check means the
        // layout is recomputed only the first time it appears.
        if (Global.ChocolateTruffleCount <= 0)
        {
            if (!refillSpecialItem2.activeSelf)
            {
                refillSpecialItem2.SetActive(true);
                //update the ui layout
                InGameState.instance.ComputeSize();
            }
        }

        // The drop sounds need wrongDelivery to still be true, meaning the dust bin wasn't used on
        // this release. Products and ingredients also need shouldPlaySFX, but product details do
        // not.
        if (canMatchWithProduct != null && wrongDelivery && shouldPlaySFX)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
        }

        if (canMatchWithProductDetails != null && wrongDelivery)
        {
            // Only IDs 24, 25 and 23 play a sound; any other product-detail ID is silent. ID 23
            // plays two sounds back to back.
            switch (canMatchWithProductDetails.GetComponent<ProductDetails>().ID)
            {
                //Main beverage..
                case 24:
                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                    break;

                //Appetizer..
                case 25:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;

                //Side Beverage..
                case 23:
                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                    SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
                    break;
            }
        }

        if(canMatchWithIngredientDetails != null && wrongDelivery && shouldPlaySFX)
        {
            // Ingredient IDs 10 to 13 all fall through to the same appetizer sound, and other IDs
            // play nothing.
            switch (canMatchWithIngredientDetails.GetComponent<IngredientDetails>().ID)
            {
                //Jambalaya meat..
                case 10:
                //Jambalaya rice
                case 11:
                //salad..
                case 12:
                //cesar salad..
                case 13:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;
            }
        }

        // The sound gate is closed and wrongDelivery is re-armed to true, so the next release
        // plays its drop sound unless HandleDustBin clears it again.
        shouldPlaySFX = false;
        EnablePlateParticle();
        wrongDelivery = true;
    }

    /// <summary>
    /// Applies the held ingredient to the product on plate t and advances the pizza tutorial when
    /// that product reports matched. t's first child must carry a ProductManager.
    /// </summary>
    void PutSelectedToTarget(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForPizza(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        // matched is read after SetPlateItemsForPizza, so it reflects the state after this
        // ingredient was added.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            // Product 12 is the round pizza. Cheese steps 1 and 2 belong to the first pizza order,
            // and step 3 to the olive bake tutorial. All three flags are then cleared, so each
            // cheese step can only fire once.
            if (t.GetChild(0).GetComponent<ProductManager>().productID == 12)
            {
                //Round pizza...
                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
                {
                    if (isCheeseOnboarding1)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaAddSomeCheeseMsg);
                        // previousBoardingID is set to the message that is about to be shown,
                        // before it is displayed.
                        OnBoarding.instance.previousBoardingID = InGameBoardingIDs.roundPizzaReadyForBakingMsg;
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyForBakingMsg);
                        isCheeseOnboarding1 = false;

                        // The Global flag makes each analytics event go out only once, even if
                        // this tutorial step runs again.
                        if (!Global.IsFTUE030_L2_FTUEPutSomeCheese_Done)
                        {
                            Global.IsFTUE030_L2_FTUEPutSomeCheese_Done = true;
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_put_some_cheese_done);
                        }
                    }
                    else if (isCheeseOnboarding2)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg);
                        OnBoarding.instance.previousBoardingID = InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg;
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg);
                        isCheeseOnboarding2 = false;

                        if (!Global.IsFTUE039_L2_FTUEPutSomeCheese2_Done)
                        {
                            Global.IsFTUE039_L2_FTUEPutSomeCheese2_Done = true;
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_put_some_cheese2_done);
                        }
                    }
                }
                else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial && isCheeseOnboarding3)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg);
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg);
                    isCheeseOnboarding3 = false;

                    if (!Global.IsFTUE050_L2_FTUEPutSomeCheese3_Done)
                    {
                        Global.IsFTUE050_L2_FTUEPutSomeCheese3_Done = true;
                        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_put_some_cheese3_done);
                    }
                }

                isCheeseOnboarding1 = false;
                isCheeseOnboarding2 = false;
                isCheeseOnboarding3 = false;
            }

            // Product 13 advances the olive step only while the olive bake tutorial is running.
            // isOliveOnboarding is cleared either way.
            if (t.GetChild(0).GetComponent<ProductManager>().productID == 13)
            {
                if (isOliveOnboarding && OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.putOliveOnPizza);
                    OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg;
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg);

                    if (!Global.IsFTUE051_L2_FTUEAddSomeTomatoSauce_Done)
                    {
                        Global.IsFTUE051_L2_FTUEAddSomeTomatoSauce_Done = true;
                        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_add_some_tomato_sauce_done);
                    }
                }

                isOliveOnboarding = false;
            }
        }

        // checkWithPlate is raised before resetSelected returns the held object.
        checkWithPlate = true;
        resetSelected();
    }

    /// <summary>
    /// The select-and-put version of a plate drop. It applies the ingredient, restores and clears
    /// the source item, and then either consumes the held copy or returns it, depending on the
    /// plate product's matched flag.
    /// </summary>
    void PutSelectedToTarget1(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForPizza(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                // Unlike the top of OnMouseUpCustom1, this enables the parent's SpriteRenderer
                // without checking that it exists.
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }

        // On a match the copy is consumed and the plate's matched flag is cleared, so the next
        // drop on this plate is judged from a clean state.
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
            resetSelected1();
        }
    }

    /// <summary>
    /// Discards the held object. The item type is worked out from selectedObject's name, its price
    /// is shown as a deduction and stored in GameManager.coinsLost, and its source station is
    /// reset. Achievement checks run even when nothing was held.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            // Clearing wrongDelivery tells OnMouseUpCustom1 to skip its drop sounds for this
            // release.
            wrongDelivery = false;

            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

            // A topping matches only when its name holds the prefix followed by the city's current
            // upgrade level for that ingredient. For example, pepperoni (index 5) at level 2 must
            // contain "Pepperoni_2". A topping with any other level suffix does not enter this
            // branch.
            if (selectedObject.name.Contains("Pepperoni_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)
                || selectedObject.name.Contains("Olive_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)
                || selectedObject.name.Contains("Jalapeno_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel)
                || selectedObject.name.Contains("PizzaCheese_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel)
                )
            {
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                // The same indices as in the condition above (5, 4, 6, 3) pick the upgrade entry,
                // and its price at the current upgradeLevel is what gets charged.
                int id = 0;
                if (selectedObject.name.Contains("Pepperoni_"))
                {
                    id = 5;
                }
                else if (selectedObject.name.Contains("Olive_"))
                {
                    id = 4;
                }
                else if (selectedObject.name.Contains("Jalapeno_"))
                {
                    id = 6;
                }
                else if (selectedObject.name.Contains("PizzaCheese_"))
                {
                    id = 3;
                }

                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                // Discarding while holding zero or fewer coins sets a flag and triggers an
                // achievement check.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                // coinsLost is overwritten with this price rather than added to.
                GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            else if (selectedObject.name.Equals("Main Beverage"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
                itemSelected.SetActive(true);
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Equals("Side Beverage1") || selectedObject.name.Equals("Side Beverage2"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                itemSelected.transform.parent.parent.GetComponent<IcedTea>().ResetAfterRightDelivery(itemSelected.GetComponent<IcedTeaDispencer>().ID);
                itemSelected.SetActive(true);
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Appetizer"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                itemSelected.SetActive(false);
                itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("SpecialItem1"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                itemSelected.SetActive(false);
                itemSelected.transform.parent.GetComponent<SpecialItem1>().ResetAfterRightDelivery();
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("SpecialItem2"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                itemSelected.SetActive(false);
                itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Item"))
            {
                if (itemSelected != null)
                {
                    // Clearing the sprite empties the source slot before the plate or oven holding
                    // it is reset.
                    itemSelected.GetComponent<SpriteRenderer>().sprite = null;
                    itemSelected.SetActive(true);
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;

                    if (itemSelected.transform.parent.GetComponent<SpriteRenderer>())
                    {
                        itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                    }


                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }

                    Global.discardDishesIntoDustbinInALevel++;
                    scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

                    // Only one container is reset: a plate if the parent has PlateDetails,
                    // otherwise an oven if it has PizzaOven.
                    if (itemSelected.transform.parent.GetComponent<PlateDetails>())
                    {
                        itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
                    }
                    else if (itemSelected.transform.parent.GetComponent<PizzaOven>())
                    {
                        itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInRightPlace();
                    }

                    itemSelected.GetComponent<ProductManager>().Reset();
                    itemSelected = null;
                    isItemSelected = false;
                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                    Destroy(selectedObject);
                    scaleX = 0;
                    scaleY = 0;
                    doScale = true;
                    selectedObject = null;
                }
            }
        }
        // Both discard achievement checks run on every call, including calls where nothing was
        // discarded.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    /// <summary>
    /// Starts the "collect all coins" tutorial the first time exactly three coins are live. A live
    /// coin is active and has a placeID other than -1, so two or four live coins do not trigger it.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int noOfLivecoin = 0;
            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    noOfLivecoin++;
                }
            }

            if (noOfLivecoin == 3 && !Global.isCollectAllCoinsOnBoardingDone)
            {
                StartCoroutine(DelayCoinCollect());

                // These flags stop the timer and record when the tutorial began.
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;
                OnBoarding.instance.timeBeforeOnBoarding = Time.time;
            }
        }
    }

    /// <summary>
    /// Schedules the tutorial message, waits 0.25 seconds of scaled time and then sets timeScale to
    /// 0. The game is still running while the message is requested.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1));
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Moves selectedObject toward destinationPos by Time.deltaTime × Global.traverseBackSpeed each
    /// frame. For example, a speed of 20 at 0.016 s per frame gives 0.32 units. The loop stops
    /// within 0.5 units, and OnMouseUpCustom1 is only called if an object was held at the start.
    /// </summary>
    IEnumerator TraverseBack()
    {

        if (selectedObject != null)
        {
            while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
            {

                // Assigning a Vector2 to position sets z to 0. The ray in OnMouseUpCustom1 starts
                // at z = -5 anyway, so this does not affect it.
                selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                yield return new WaitForEndOfFrame();
            }
            OnMouseUpCustom1();
        }
    }

    /// <summary>
    /// This wrapper and the ones below it only forward to a manager singleton. The time limits in
    /// their names are not checked here.
    /// </summary>
    void CheckNoOfPizzaServedIn10Seconds()
    {
        MissionSystemManager.instance.CheckNoOfPizzaServedIn10Seconds();
    }

    void ChecknoOfLemonIcedTeaServedIn7Seconds()
    {
        MissionSystemManager.instance.ChecknoOfLemonIcedTeaServedIn7Seconds();
    }

    void ChecknoOfChickenWingsServedIn8Seconds()
    {
        MissionSystemManager.instance.ChecknoOfChickenWingsServedIn8Seconds();
    }

    void ChecknoOfPizzaServedIn5Seconds()
    {
        MissionSystemManager.instance.ChecknoOfPizzaServedIn5Seconds();
    }

    void CheckNoOfCustomerServedIn3Secs()
    {
        CustomAchievementsManager.instance.CheckCustomerServedIn3Sec();
    }
}
