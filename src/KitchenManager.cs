/*
 * Ends a kitchen drag: it puts a held item back or removes it, and it grows a customer's order
 * icon when the dragged item matches it. resetSelected and resetSelected1 share drag state.
 * selectedObject, itemPos, scaleX and scaleY hold the held object and where and how big it was,
 * and both methods can restore the slab plates to platesOrignalScale. resetSelected1 returns
 * cooked or burnt pan and auto-cooker food to itemPos at its stored scale, destroys anything else,
 * and then moves the onboarding tutorial to its next message. CheckProductDelivery scans a
 * customer's extra children and returns which one it enlarged, together with its original scale.
 */
using DG.Tweening;
using UnityEngine;

public partial class KitchenManager : MonoBehaviour
{
    /// <summary>
    /// The held copy is only destroyed when a plate has just taken its ingredient and the drop was
    /// made on a plate. Otherwise shouldMove sends it back to where it was picked up. Plates grown
    /// during the drag go back to platesOrignalScale.
    /// </summary>
    private void resetSelected()
    {
        if (ProductManager.added && checkWithPlate)
        {
            // Both flags are cleared before the destroy, so the next drag does not see a stale
            // plate hit and destroy its item on release.
            ProductManager.added = false;
            checkWithPlate = false;
            DestroySelected();
        }
        else
        {
            shouldMove = true;
        }
        // Runs on both branches, so every plate in slab shrinks back even when the drop missed. z
        // is copied from the plate, so only x and y change.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }
    }

    private void resetSelected1()
    {
        // Names carry upgrade levels, so the match is rebuilt from UpgradeManager for the current
        // Global.cityID. With ingredient level 2, Ingredient1 gives Ingredient1_Cooked2.
        // Ingredient5 also appends the appliance level, so ingredient level 1 and appliance level
        // 3 give Ingredient5_Cooked1_3. Only these cooked or burnt names are put back; any other
        // selected object goes to the else branch and is destroyed.
        if (selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)
            || selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
              selectedObject.name.Equals("Ingredient5_Cooked"+ UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_"+ UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel) ||
              selectedObject.name.Equals("Ingredient5_Burn"+ UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel +"_"+ UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))  //added burn state since it will also have the same pos
        {
            // The pan case is tried first. ResetAfterPuttingInWrongPlace lets the pan restore its
            // own state before the item is moved back further down.
            if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
            {
                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                // Sorting order 4 for the item and 5 for its sauce child keeps the sauce drawn on
                // top. Only the first sauce found is raised, so RedSauce wins when both children
                // exist.
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                if (selectedObject.transform.Find("RedSauce") != null)
                {
                    selectedObject.transform.Find("RedSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
                }
                else if (selectedObject.transform.Find("WhiteSauce") != null)
                {
                    selectedObject.transform.Find("WhiteSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
                }

                // Each tutorial step is swapped only when the current boarding ID is the step that
                // asked for this drop. Returning the item at any other step leaves the tutorial as
                // it is.
                if (OnBoarding.instance.onBoardingPlaying)
                {
                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pourRedSauceHereMsg && OnBoarding.instance.orderedPastaFirstTime)
                    {
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapNPourRedSauceMsg);
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pourRedSauceHereMsg);
                    }
                    else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pourWhiteSauceHere)
                    {
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.whiteSauceIsReady);
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pourWhiteSauceHere);
                    }else if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.foodWarmerIntro)
                    {
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.savedByFoodWarmer);
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.foodWarmerIntro);
                    }
                }
            }
            else if (selectedObject.transform.parent != null && selectedObject.transform.parent.parent != null && selectedObject.transform.parent.parent.name.Equals("AutoCooker"))
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                if (selectedObject.transform.Find("RedSauce") != null)
                {
                    selectedObject.transform.Find("RedSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
                }
                else if (selectedObject.transform.Find("WhiteSauce") != null)
                {
                    selectedObject.transform.Find("WhiteSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
                }
            }

            // itemPos, scaleX and scaleY must already hold the pick-up position and size. They are
            // zeroed right after, so they have to be stored again before the next put-back or the
            // item would get zero x and y scale.
            selectedObject.transform.position = itemPos;
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);

            scaleX = 0;
            scaleY = 0;

            // selectedObject is cleared and doScale set back to true, so the next drag starts with
            // nothing held.
            doScale = true;
            selectedObject = null;
            SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);
            // This check does not look at the current boarding ID; it runs whenever the
            // burned-pasta flag is set during onboarding, after the item is back in place.
            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.burnedPastaFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropSauceInDustbinMsg);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.sauceBurnedMsg);
            }
        }
        else
        {
            // The stored scale is applied before Destroy, which in Unity takes effect at the end
            // of the frame, so the object keeps that size until it disappears.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);

            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
            // Unlike the put-back branch, this path also shrinks every slab plate back to
            // platesOrignalScale.
            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
            // These are separate ifs, not else-ifs. If several first-time order flags are set at
            // once, each of their message pairs is swapped.
            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropPastaHereMsg);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);
            }
            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedLemonTeaFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropLemonTeaHere);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);
            }

            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
            }

            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
            }
        }
    }

    /// <summary>
    /// Builds a new ScaledDeliveryItems on every call and never returns null. isScaleCustomer stays
    /// false and objTransform unset unless an active order child matched the dragged item.
    /// </summary>
    ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {
        ScaledDeliveryItems scaleItem = new ScaledDeliveryItems();
        // The first customerDefaultChildCount children are skipped, and each later child is
        // expected to carry ProductDetails. The loop walks backwards: with 3 default children and
        // 5 in all, it visits index 4, then 3.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {
                // Inactive children are skipped. The loop does not stop at a match, so every
                // matching child is enlarged and objTransform ends on the lowest-index match.
                if (customer.GetChild(i).gameObject.activeSelf)
                {
                    int id = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                    // Items with ProductManager match on productID against any order ID and all
                    // use deliveryItemOrignalScale[0]. Items with only ProductDetails go through
                    // the switch below.
                    if (item.GetComponent<ProductManager>())
                    {
                        if (scaleItem != null)
                        {
                            // originalScale is written for every active child visited, even
                            // without a match. The returned value can therefore carry an original
                            // scale while isScaleCustomer is still false.
                            scaleItem.originalScale = deliveryItemOrignalScale[0];
                        }
                        if (item.GetComponent<ProductManager>().productID == id)
                        {
                            // A match gets a fixed size of original plus 0.05, so repeated calls
                            // during a drag do not keep growing it.
                            customer.GetChild(i).transform.localScale = new Vector3(deliveryItemOrignalScale[0] + 0.05f, deliveryItemOrignalScale[0] + 0.05f, customer.GetChild(i).transform.localScale.z);
                            scaleItem.objTransform = customer.GetChild(i).transform;
                            scaleItem.originalScale = deliveryItemOrignalScale[0];
                            scaleItem.isScaleCustomer = true;
                        }
                    }
                    else if (item.GetComponent<ProductDetails>())
                    {
                        // Each case pairs an order ID with one slot of deliveryItemOrignalScale: 4
                        // uses slot 1, 7 slot 2, 8 and 9 share slot 3, 10 slot 4 and 11 slot 5.
                        // Order IDs without a case are never enlarged for ProductDetails items.
                        switch (id)
                        {
                            case 4: // cheesy - cheesy,    current product -> cheesy
                                if (item.GetComponent<ProductDetails>().ID == 4)
                                {
                                    if (scaleItem != null)
                                    {
                                        scaleItem.originalScale = deliveryItemOrignalScale[1];
                                    }
                                    // Growth compounds: each call multiplies the current size by
                                    // scaleOnDrag and clamps it between the original and the
                                    // original plus maxScaledSizeOfDeliveryItem. With original
                                    // 0.5, scaleOnDrag 1.1 and a cap of 0.2, successive calls give
                                    // 0.55, 0.605 and 0.6655, then 0.7, where it stays.
                                    float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], (deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem));
                                    float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], (deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(x, y, customer.GetChild(i).transform.localScale.z);
                                    scaleItem.objTransform = customer.GetChild(i).transform;
                                    scaleItem.originalScale = deliveryItemOrignalScale[1];
                                    scaleItem.isScaleCustomer = true;
                                }
                                break;
                            case 7: // Cheese Burger - Cheese Burger,         current product -> cheese burger
                                if (item.GetComponent<ProductDetails>().ID == 7)
                                {
                                    if (scaleItem != null)
                                    {
                                        scaleItem.originalScale = deliveryItemOrignalScale[2];
                                    }
                                    float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], (deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem));
                                    float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], (deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem));
                                    // This case applies a fixed size of original plus 0.05, so
                                    // unlike the other cases it does not grow with repeated calls.
                                    customer.GetChild(i).transform.localScale = new Vector3(deliveryItemOrignalScale[2] + 0.05f, deliveryItemOrignalScale[2] + 0.05f, customer.GetChild(i).transform.localScale.z);
                                    scaleItem.objTransform = customer.GetChild(i).transform;
                                    scaleItem.originalScale = deliveryItemOrignalScale[2];
                                    scaleItem.isScaleCustomer = true;
                                }
                                break;
                            case 8: //soft drink - softdrink default - blueberry,              current product -> soft drink
                                if (item.GetComponent<ProductDetails>().ID == 8)
                                {
                                    if (scaleItem != null)
                                    {
                                        scaleItem.originalScale = deliveryItemOrignalScale[3];
                                    }
                                    float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], (deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem));
                                    float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], (deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(x, y, customer.GetChild(i).transform.localScale.z);
                                    scaleItem.objTransform = customer.GetChild(i).transform;
                                    scaleItem.originalScale = deliveryItemOrignalScale[3];
                                    scaleItem.isScaleCustomer = true;
                                }
                                break;
                            // Kiwi shares slot 3 with case 8, so both soft drinks restore to the
                            // same original scale.
                            case 9: //soft drink -softdrink default - kiwi,                  current product -> soft drink
                                if (item.GetComponent<ProductDetails>().ID == 9)
                                {
                                    if (scaleItem != null)
                                    {
                                        scaleItem.originalScale = deliveryItemOrignalScale[3];
                                    }
                                    float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], (deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem));
                                    float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], (deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(x, y, customer.GetChild(i).transform.localScale.z);
                                    scaleItem.objTransform = customer.GetChild(i).transform;
                                    scaleItem.originalScale = deliveryItemOrignalScale[3];
                                    scaleItem.isScaleCustomer = true;
                                }
                                break;
                            case 10: //lemon tea - lemon tea default-mint,        current product -> lemon tea
                                // This writes the shared field, not a local. Once an order child
                                // with ID 10 or 11 is visited, the 0.1 cap holds for every later
                                // case and call. It is set before the ID check, so a drag that
                                // does not match still changes it.
                                maxScaledSizeOfDeliveryItem = 0.1f;
                                if (item.GetComponent<ProductDetails>().ID == 10)
                                {
                                    if (scaleItem != null)
                                    {
                                        scaleItem.originalScale = deliveryItemOrignalScale[4];
                                    }
                                    float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[4], (deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem));
                                    float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[4], (deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(x, y, customer.GetChild(i).transform.localScale.z);
                                    scaleItem.objTransform = customer.GetChild(i).transform;
                                    scaleItem.originalScale = deliveryItemOrignalScale[4];
                                    scaleItem.isScaleCustomer = true;
                                }
                                break;

                            case 11: //coffee - coffee black, currnet product -> coffee black
                                maxScaledSizeOfDeliveryItem = 0.1f;
                                if (item.GetComponent<ProductDetails>().ID == 11)
                                {
                                    if (scaleItem != null)
                                    {
                                        scaleItem.originalScale = deliveryItemOrignalScale[5];
                                    }
                                    float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[5], (deliveryItemOrignalScale[5] + maxScaledSizeOfDeliveryItem));
                                    float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[5], (deliveryItemOrignalScale[5] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(x, y, customer.GetChild(i).transform.localScale.z);
                                    scaleItem.objTransform = customer.GetChild(i).transform;
                                    scaleItem.originalScale = deliveryItemOrignalScale[5];
                                    scaleItem.isScaleCustomer = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        // When several children matched, the returned record points only at the last one visited,
        // though all of them were enlarged.
        return scaleItem;
    }
}
