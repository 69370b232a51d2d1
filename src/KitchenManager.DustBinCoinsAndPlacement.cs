/*
 * Decides where the dragged kitchen object ends up when it is dropped on a plate or in the
 * dustbin, then restores its source station, the drag state and any running tutorial. Both drop
 * handlers read selectedObject and itemSelected, and identify the object by matching its name
 * against ids built from the current city's upgrade levels. They finish by writing scaleX and
 * scaleY back into its scale, zeroing them, setting doScale and clearing selectedObject, so those
 * fields must hold the intended scale at drop time. Dustbin drops also show the item's price as a
 * deduction. The other helpers raise sorting orders, start the collect-coins tutorial and glide an
 * object back before release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public partial class KitchenManager : MonoBehaviour
{
    #region PuttingRules

    /// <summary>
    /// Handles a drop onto plate t, whose first child carries the plate's ProductManager and whose
    /// PlateDetails.ID identifies the plate; selectedObject must be set. An ingredient is first
    /// handed to the plate, and the outcome is then read from the ProductManager's matched flag,
    /// which this method clears again at the end. Cooked pasta is accepted only by its own plate
    /// range, burnt pasta goes back to itemPos, other matched objects are destroyed, and an
    /// unmatched drop is passed to resetSelected1.
    /// </summary>
    private void PutSelectedToTarget1(Transform t)
    {
        // Only objects carrying IngredientDetails are offered to the plate; products from other
        // stations go straight to the matched check.
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            // SetPlateItems receives the ingredient's IngredientDetails.ID, not its name.
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItems(selectedObject.GetComponent<IngredientDetails>().ID);
        }
        
        // A picked-up source item is shown again and every drag flag is cleared before the
        // placement is judged, so this happens whether or not the drop matches.
        if (itemSelected != null)
        {
            // An object named "Item" is shown through its parent, whose SpriteRenderer is
            // re-enabled; any other source item re-enables its own renderer.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            }

            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }

        // matched is read after SetPlateItems has run above, so the order of these two steps
        // matters.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
                // The ids embed upgrade levels. With ingredient 1 at level 2, the cooked id is
                // "Ingredient1_Cooked2". With ingredient 5 at level 1 and appliance 5 at level 0,
                // it is "Ingredient5_Cooked1_0". Names are compared exactly, so an object named
                // for a different level does not match.
                if (selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
                {
                    string whitepastaId = "Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
                    string redpastaId = "Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;

                    // Plates with ID below 3 take only whitepastaId and plates with ID 3 and above
                    // take only redpastaId; for example, plate 2 takes the first and plate 3 the
                    // second.
                    int id = t.GetComponent<PlateDetails>().ID;

                    // Pasta lifted from a pan has FryingPanDetails on its parent, and the pan is
                    // told whether the drop was right or wrong so it can reset itself.
                    if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                    {
                        if (selectedObject.name.Equals(whitepastaId))
                        {
                            if (id < 3)
                            {
                                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();

                                // On a right drop the object returns to itemPos with its sprite
                                // cleared, so it stays under the pan but shows nothing.
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                scaleX = 0;
                                scaleY = 0;

                                doScale = true;

                                selectedObject = null;
                                SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);
                                // During the first pasta order tutorial, the pour message is
                                // replaced with the ready-to-serve message, and
                                // ToggleDragAnimation is called between the two.
                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pourRedSauceHereMsg);
                                    OnBoarding.instance.ToggleDragAnimation();
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);
                                }
                            }
                            else
                            {
                                // On a wrong plate the position and sprite are left alone; only
                                // the pan reset, the scale restore and the release of
                                // selectedObject take place.
                                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();

                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                scaleX = 0;
                                scaleY = 0;

                                doScale = true;

                                selectedObject = null;
                            }
                        }
                        else if (selectedObject.name.Equals(redpastaId))
                        {
                            // Mirrors the branch above for redpastaId, which is accepted only by
                            // plates 3 and up.
                            if (id >= 3)
                            {
                                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();

                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                scaleX = 0;
                                scaleY = 0;

                                doScale = true;

                                selectedObject = null;
                                SoundManager.instance.PlaySFX(SoundState.SFX_HOT_PLATE);
                                if (OnBoarding.instance.onBoardingPlaying)
                                {
                                    // When the pourWhiteSauceHere step is showing, the next step
                                    // depends on the food warmer. If it is unlocked,
                                    // isWhiteSauceOnBoardingPart1Done is set and
                                    // tapOnWhiteSauceAgain is displayed. Otherwise the tutorial
                                    // ends at once through OnFinishWhitePastaOnBoarding.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pourWhiteSauceHere)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pourWhiteSauceHere);
                                        OnBoarding.instance.ToggleDragAnimation();
                                        if (Global.isFoodWarmerUnlocked)
                                        {
                                            isWhiteSauceOnBoardingPart1Done = true;
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapOnWhiteSauceAgain);
                                        }
                                        else
                                        {
                                            OnFinishWhitePastaOnBoarding();
                                        }
                                    }
                                }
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
                        // Without a pan parent, the pasta came either from the auto cooker, found
                        // on the grandparent, or from a storage slot.
                        if (selectedObject.name.Equals(whitepastaId))
                        {
                            if (id < 3)
                            {
                                if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                {
                                    // The auto cooker resets its slot by index: 0 for whitepastaId
                                    // and 1 for redpastaId.
                                    AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                                }
                                else
                                {
                                    // A storage slot is emptied here instead: its collider is
                                    // re-enabled, and the object loses its ID and price, is
                                    // renamed "Cooked Ingredients", hidden and moved to itemPos.
                                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                                    selectedObject.name = "Cooked Ingredients";
                                    selectedObject.SetActive(false);
                                    selectedObject.transform.position = itemPos;
                                }

                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                            else
                            {
                                // On a wrong plate nothing is reset; shouldMove is set instead,
                                // and the scale restore and release below still run.
                                shouldMove = true;
                            }
                        }
                        else if (selectedObject.name.Equals(redpastaId))
                        {
                            if (id >= 3)
                            {
                                if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                                {
                                    AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                                }
                                else
                                {
                                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                                    selectedObject.name = "Cooked Ingredients";
                                    selectedObject.SetActive(false);
                                    selectedObject.transform.position = itemPos;
                                }

                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                            else
                            {
                                shouldMove = true;
                            }
                        }

                        // Runs for both pasta ids and both plate outcomes in this branch, so
                        // selectedObject is released here in every case.
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        scaleX = 0;
                        scaleY = 0;

                        doScale = true;

                        selectedObject = null;
                    }
                }
                else
                {
                    // Burnt pasta that reports matched is left untouched and stays selected; only
                    // the plate's matched flag is cleared below.
                    if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
                    {
                    }
                    else
                    {
                        // Any other matched object is destroyed. For ingredients, the plate has
                        // already received the ID through SetPlateItems.
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        Destroy(selectedObject);
                        scaleX = 0;
                        scaleY = 0;

                        doScale = true;

                        selectedObject = null;
                    }
                }

                // Clears the flag so that the next drop reads a fresh result from SetPlateItems.
                t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else if (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel))
        {
            // Unmatched burnt pasta is not destroyed: it goes back to itemPos and the drag is
            // released. During the first burnt pasta tutorial, the dustbin hint is replaced with
            // the sauce burned message.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            selectedObject.transform.position = itemPos;
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;

            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.burnedPastaFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropSauceInDustbinMsg);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.sauceBurnedMsg);
            }
        }
        else
        {
            // Every other unmatched drop is left to resetSelected1.
            resetSelected1();
        }
    }
    #endregion

    #region Utility Functions

    /// <summary>
    /// Lifts the dragged object above the scene: its own sprite gets sorting order 10 and its
    /// layers get 11 and above. A product with a ProductManager orders each child by
    /// IngredientDetails.ID: IDs 0 and 4 share 11, 1 and 5 share 12, 2 and 6 share 13, 3 alone gets
    /// 14, and any other ID keeps its order. Every child must carry IngredientDetails and a
    /// SpriteRenderer.
    /// </summary>
    private void ChangeSortingOrder()
    {
        if (selectedObject.GetComponent<ProductManager>() && selectedObject.GetComponent<SpriteRenderer>())
        {
            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
            for (int i = 0; i < selectedObject.transform.childCount; i++)
            {
                switch (selectedObject.transform.GetChild(i).GetComponent<IngredientDetails>().ID)
                {
                    case 0:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 11;
                        break;
                    case 1:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 12;
                        break;
                    case 2:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 13;
                        break;
                    case 3:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 14;
                        break;
                    case 4:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 11;
                        break;
                    case 5:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 12;
                        break;
                    case 6:
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 13;
                        break;
                    default:
                        break;
                }
            }
        }
        else if (selectedObject.GetComponent<SpriteRenderer>())
        {
            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
            // Transform.Find with a plain name searches direct children only, and only the first
            // existing child among RedSauce, WhiteSauce and Sauce, in that order, is raised to 11.
            if(selectedObject.transform.Find("RedSauce") != null)
            {
                selectedObject.transform.Find("RedSauce").GetComponent<SpriteRenderer>().sortingOrder = 11;
            }
            else if (selectedObject.transform.Find("WhiteSauce") != null)
            {
                selectedObject.transform.Find("WhiteSauce").GetComponent<SpriteRenderer>().sortingOrder = 11;
            }
            else if (selectedObject.transform.Find("Sauce") != null)
            {
                selectedObject.transform.Find("Sauce").GetComponent<SpriteRenderer>().sortingOrder = 11;
            }
        }
    }


    /// <summary>
    /// Public entry for a drop on the dustbin. With nothing selected, only the two discard
    /// achievement checks at the end run. Otherwise the object's kind is found by name, and the
    /// price of one item of that kind is shown as a deduction and assigned, not added, to
    /// GameManager.coinsLost. The discard counter rises, and the station the object came from is
    /// reset.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            wrongDelivery = false;
            // The dump sound and the clearing of wrongDelivery come before the object is
            // identified, so both happen even for names that no branch handles; such an object
            // stays selected.
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

            // Uses the same id scheme as PutSelectedToTarget1, rebuilt on each call from current
            // upgrade levels: Ingredient1 ids carry one level, and Ingredient5 ids carry the
            // ingredient level and the appliance level.
            string cookedWhitePastaId = "Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
            string burnedWhitePastaId = "Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;

            string cookedRedPastaId = "Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
            string burnedRedPastaId = "Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;


            if (selectedObject.name.Equals(cookedWhitePastaId) || selectedObject.name.Equals(burnedWhitePastaId) || selectedObject.name.Equals(cookedRedPastaId) || selectedObject.name.Equals(burnedRedPastaId))
            {
                // The outer test uses exact names. This Contains test, on a name already known to
                // equal one of the four ids, chooses between the Ingredient1 and Ingredient5 price
                // lists.
                if(selectedObject.name.Contains(cookedWhitePastaId) || selectedObject.name.Contains(burnedWhitePastaId))
                {
                    //earning 0 achievement
                    if (GameManager.coinsCollected <= 0)
                    {
                        // The zero-coin achievement applies whenever coinsCollected is zero or
                        // below at the moment of the discard.
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    Global.discardDishesIntoDustbinInALevel++;

                    IngredientUpgrade pastaUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                    // The deduction is the price entry for the ingredient's current upgrade level;
                    // with upgradeLevel 2, the text reads "-" followed by price[2].
                    scoreDeduction.text = "-" + pastaUpgrade.price[pastaUpgrade.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = pastaUpgrade.price[pastaUpgrade.upgradeLevel];
                }
                else if (selectedObject.name.Contains(cookedRedPastaId) || selectedObject.name.Contains(burnedRedPastaId))
                {
                    //earning 0 achievement
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    Global.discardDishesIntoDustbinInALevel++;

                    IngredientUpgrade redPastaUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
                    scoreDeduction.text = "-" + redPastaUpgrade.price[redPastaUpgrade.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = redPastaUpgrade.price[redPastaUpgrade.upgradeLevel];
                }

                // Pasta still under its pan goes back to itemPos and the pan resets as it does
                // after a right drop. Pasta in a storage slot has the slot cleared the same way a
                // right plate drop does.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    selectedObject.transform.position = itemPos;
                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                }
                else
                {
                    // The parent is checked for null before its name is read.
                    if(selectedObject.transform.parent != null)
                    {
                        if (selectedObject.transform.parent.name.Contains("Storage"))
                        {
                            selectedObject.transform.position = itemPos;

                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                            selectedObject.GetComponent<IngredientDetails>().ID = -1;
                            selectedObject.GetComponent<IngredientDetails>().price = 0;
                            selectedObject.name = "Cooked Ingredients";
                            selectedObject.SetActive(false);
                        }
                    }
                }

                // This runs after a storage slot rename to "Cooked Ingredients", so a storage item
                // no longer matches either cooked id here. Only cooked ids are tested, so burnt
                // pasta triggers no auto cooker reset.
                if (Global.isAutoCookerEnabledForPasta)
                {
                    if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>() && selectedObject.name.Contains(cookedWhitePastaId))
                    {
                        AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                    }

                    if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>() && selectedObject.name.Contains(cookedRedPastaId))
                    {
                        AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                    }
                }

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;

                // Dumping the pasta ends the burnt pasta tutorial: its flags are cleared and the
                // timer runs again. The customer start time moves forward by the time spent since
                // timeBeforeOnBoarding; a tutorial begun at 40 s and ended at 55 s adds 15 s.
                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.burnedPastaFirstTime)
                {
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropSauceInDustbinMsg);
                    Global.isBurnedPastaOnBoardingDone = true;
                    OnBoarding.instance.disableTimer = false;
                    OnBoarding.instance.burnedPastaFirstTime = false;
                    OnBoarding.instance.onBoardingPlaying = false;
                    CustomerHandler.instance.startTime += Time.time - OnBoarding.instance.timeBeforeOnBoarding;

                    //Analytics
                    if (!Global.IsFTUENonLinear_SauceBurntCompleted)
                    {
                        Global.IsFTUENonLinear_SauceBurntCompleted = true;
                        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_nonLinear_sauce_burnt_completed);
                    }
                }
            }
            else if (selectedObject.name.Contains("Ingredient2_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
                    selectedObject.name.Contains("Ingredient3_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
                    selectedObject.name.Contains("Ingredient6_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
            {
                // These ingredients are priced by their own IngredientDetails.ID, which indexes
                // the city's ingredientUpgrade list, so the ID must be a valid index there. The
                // object is then destroyed rather than returned to a station.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                int ID = selectedObject.GetComponent<IngredientDetails>().ID;
                IngredientUpgrade pastaUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ID];

                //earning 0 achievement
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + pastaUpgrade.price[pastaUpgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = pastaUpgrade.price[pastaUpgrade.upgradeLevel];

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            else if (selectedObject.name.Equals("Main Beverage"))
            {
                //earning 0 achievement
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                // Beverages, appetizers and special items are priced from ProductDetails on the
                // dragged object. Each branch also needs itemSelected to be set, because the
                // station is reached through it.
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                // The dispenser's ID tells the BeverageManager on its grandparent which slot to
                // reset, and the dispenser object is then shown again.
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
                //earning 0 achievement
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                // Follows the same pattern for side drinks, with IcedTea on the grandparent and
                // the IcedTeaDispencer's ID.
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
                //earning 0 achievement
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                // For appetizers, the picked item is hidden and its parent's sprite is shown,
                // while the reset goes to the PotatoWedgesManager two levels up.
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
                //earning 0 achievement
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                // SpecialItem1 and SpecialItem2 keep their component on the item's direct parent;
                // the item is hidden, but its renderer is re-enabled for when it is shown again.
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
                //earning 0 achievement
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
            else if (selectedObject.name.Contains("Item") && itemSelected != null)
            {
                // This test for "Item" names comes after the SpecialItem branches, whose names
                // also contain "Item"; moving it earlier would send special items here. The
                // plate's item stays active but invisible while the plate's own sprite returns.
                itemSelected.SetActive(true);
                itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;


                //earning 0 achievement
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                // The price comes from itemSelected's ProductManager rather than from the dragged
                // copy, and both the plate and its product are reset before the copy is destroyed.
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

                itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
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
        // Runs on every call, including calls with nothing selected or with a name that no branch
        // handles.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    /// <summary>
    /// Ends the white sauce pasta tutorial, as the burned pasta tutorial ends in HandleDustBin: the
    /// tutorial is marked done, its flags are cleared and the timer runs again. The customer timer
    /// is moved forward by the time the tutorial took, so the paused span does not count against
    /// customers.
    /// </summary>
    void OnFinishWhitePastaOnBoarding()
    {
        Global.isWhitePastaOnBoardingDone = true;
        // Also clears the part 1 flag that PutSelectedToTarget1 sets when the food warmer is
        // unlocked.
        isWhiteSauceOnBoardingPart1Done = false;
        OnBoarding.instance.disableTimer = false;
        OnBoarding.instance.onBoardingPlaying = false;
        OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
        CustomerHandler.instance.startTime += Time.time - OnBoarding.instance.timeBeforeOnBoarding;
    }

    /// <summary>
    /// Starts the collect-all-coins tutorial while it is not yet done. It counts coins that are
    /// active and have a placeID other than -1, and fires only when exactly 3 are counted, so 2 or
    /// 4 such coins do nothing.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (Global.isCollectAllCoinsOnBoardingDone == false)
        {
            int count = 0;

            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                    count++;
            }

            if (count == 3 && Global.isCollectAllCoinsOnBoardingDone == false)
            {
                // The tutorial flags and timeBeforeOnBoarding are set right after the coroutine
                // starts. timeBeforeOnBoarding is the value the tutorial endings in this class
                // subtract from Time.time to push CustomerHandler.startTime forward.
                StartCoroutine(DelayCoinCollect());
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;

                OnBoarding.instance.timeBeforeOnBoarding = Time.time;

            }
        }
    }

    /// <summary>
    /// Asks OnBoarding to show the collect coins message with a 1 second delay, then freezes the
    /// game 0.25 seconds later by setting Time.timeScale to 0. The 0.25 s wait runs in scaled time.
    /// Once the scale is 0, Time.deltaTime-driven motion such as TraverseBack stops until the scale
    /// is raised again.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0;
    }
    #endregion

    #region invoke   
    /// <summary>
    /// The sauce poured on plate id shows its ready effect for one second of scaled time; the
    /// effect and its children are then stopped and hidden.
    /// </summary>
    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1f);
        pastaReadyParticleObject[id].Stop(true);
        pastaReadyParticleObject[id].gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves selectedObject toward destinationPos by Time.deltaTime * Global.traverseBackSpeed each
    /// frame until it is within 0.5 units, then calls OnMouseUpCustom1 to finish the release. At
    /// speed 10 and 60 frames per second each step is about 0.17 units, so a start 3 units away
    /// takes about 15 frames. With nothing selected, the coroutine ends at once without calling
    /// OnMouseUpCustom1.
    /// </summary>
    IEnumerator TraverseBack()
    {
        if (selectedObject != null)
        {
            while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
            {

                // Assigning a Vector2 to position sets z to 0, so the object glides in the z = 0
                // plane.
                selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                // The coroutine resumes once per frame, so the step size follows frame time.
                yield return new WaitForEndOfFrame();
            }
            OnMouseUpCustom1();
        }
    }
    /// <summary>
    /// These three take no arguments and only forward to MissionSystemManager or
    /// CustomAchievementsManager; that parameterless form is what MonoBehaviour.Invoke requires of
    /// a method it calls by name.
    /// </summary>
    void ChecknoOfCoffeeServedIn3Seconds()
    {
        MissionSystemManager.instance.ChecknoOfCoffeeServedIn3Seconds();
    }
    void CheckNoOfCoffeeServedIn5Seconds()
    {
        MissionSystemManager.instance.ChecknoOfCoffeeServedIn5Seconds();
    }
    void CheckNoOfCustomerServedIn3Secs()
    {
        CustomAchievementsManager.instance.CheckCustomerServedIn3Sec();
    }
    #endregion
}
