/*
 * Handles what happens to a dragged kitchen item when it is dropped in the dustbin, dropped on a
 * plate, or sent back, and refreshes plate sprites to match upgrade levels. HandleDustBin picks a
 * branch by the dragged object's name, counts the discard, shows a coin deduction taken from an
 * upgrade price or product price, resets the appliance or manager the item came from, and destroys
 * the dragged copy. TraverseBack slides the dragged object home before release, while
 * PutSelectedToTarget1 and resetSelected1 settle a drop on a plate or a drag that matched nothing.
 * The methods share selectedObject (the dragged object), itemSelected (the scene item it was taken
 * from), itemPos, and a saved scaleX/scaleY pair that is written back and then zeroed with doScale
 * set. CheckAllCoinsCollected starts the collect-all-coins onboarding and then pauses the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public partial class TacoKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Branch order matters: tacos are matched with Equals, while ingredients, plates and items are
    /// matched with Contains, so the "SpecialItem2" branch has to come before the generic "Item"
    /// branch, which would also match that name. If no branch matches, the only effects are the
    /// sound and the cleared wrongDelivery flag.
    /// </summary>
    public void HandleDustBin()
    {
        Debug.Log("Handle Dustbin Called " + selectedObject.name);
        if (selectedObject != null)
        {
            // Cleared before any branch runs, so it is reset even when no branch below matches the
            // name.
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
            string hardShellTaco = "HardTacoCooked";
            string tacoBurned = "Taco_Burned";
            string bowlTaco = "BowlTacoCooked";
            string bowlTacoBurned = "BowlTaco_Burned";

            // Cooked and burnt hard shell tacos take the same penalty, priced from ingredient
            // upgrade 0 of the current city.
            if (selectedObject.name.Equals(hardShellTaco) || selectedObject.name.Equals(tacoBurned))
            {
                // Zero or negative coins at the moment of a discard sets the flag and checks the
                // discard-at-zero-coins achievement.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel += 1;
                // The penalty is the price at the current upgrade level. For example, upgradeLevel
                // 2 gives price[2]. It is shown as "-" plus that value and assigned, not added, to
                // coinsLost.
                IngredientUpgrade upgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                scoreDeduction.text = "-" + upgrade.price[upgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = upgrade.price[upgrade.upgradeLevel];
                // The burnt name does not contain "HardTacoCooked", so only the cooked taco takes
                // this path.
                if (selectedObject.name.Contains(hardShellTaco))
                {
                     selectedObject.transform.position = itemPos;

                    // With the auto cooker on, the TacoCooking component sits on itemSelected's
                    // parent. Without it, the component sits one level higher, on the grandparent.
                    if (Global.IsAutoCookerEnabledForTacoStreet)
                    {
                        itemSelected.transform.parent.GetComponent<TacoCooking>().ResetAppliance();
                    }
                    else
                    {
                        itemSelected.transform.parent.parent.GetComponent<TacoCooking>().ResetAppliance();
                    }
                    // The source reference is cleared before DestroySelected, which only works on
                    // selectedObject and the slabs.
                    itemSelected = null;
                    isItemSelected = false;

                    DestroySelected();
                }
                else if (selectedObject.name.Equals(tacoBurned))

                    if (selectedObject.transform.parent.parent.GetComponent<TacoCooking>())

                    {
                        Debug.Log("handle Dustbin FOr Burnt Hard Shell Taco");
                        selectedObject.transform.position = itemPos;
                        selectedObject.transform.parent.parent.GetComponent<TacoCooking>().ResetAppliance();
                        selectedObject = null;
                        DestroySelected();
                    }
            }
            else if (selectedObject.name.Equals(bowlTaco) || selectedObject.name.Equals(bowlTacoBurned))
            {

                // Bowl tacos use the same ingredient upgrade 0 price as hard shell tacos.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel += 1;
                IngredientUpgrade upgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                scoreDeduction.text = "-" + upgrade.price[upgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = upgrade.price[upgrade.upgradeLevel];

                if (selectedObject.name.Contains(bowlTaco))
                {
                    selectedObject.transform.position = itemPos;

                    // Same parent-or-grandparent lookup as the hard shell branch, chosen by the
                    // auto cooker setting.
                    if (Global.IsAutoCookerEnabledForTacoStreet)
                    {
                        itemSelected.transform.parent.GetComponent<TacoCooking>().ResetAppliance();
                    }
                    else
                    {
                        itemSelected.transform.parent.parent.GetComponent<TacoCooking>().ResetAppliance();
                    }

                    itemSelected = null;
                    isItemSelected = false;

                    DestroySelected();
                }
                else if (selectedObject.name.Equals(bowlTacoBurned))
                {
                    Debug.Log("handle Dustbin FOr Burnt Hard Shell Taco");
                    selectedObject.transform.position = itemPos;
                    selectedObject.transform.parent.parent.GetComponent<TacoCooking>().ResetAppliance();
                    selectedObject = null;
                    DestroySelected();
                }
            }
            else if (selectedObject.name.Contains("PlainTortilla") || selectedObject.name.Contains("Guacamole") || selectedObject.name.Contains("Salsa") || selectedObject.name.Contains("Cheese")  || selectedObject.name.Contains("MexicanRice") || selectedObject.name.Contains("RefriedBeans"))
            {

                // The sprite is cleared before the object is destroyed further down.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                // The component ID is read first, but every name that can enter this branch
                // matches one of the overrides below, so the final index always comes from the
                // name: PlainTortilla 0, Guacamole 1, Cheese 2, Salsa 3, MexicanRice 4,
                // RefriedBeans 6. This is the same index mapping
                // ChangeItemSpriteAccordingToUpgradeLevel uses.
                int ingredientUpgradeID = selectedObject.GetComponent<IngredientDetails>().ID; 
                if (selectedObject.name.Contains("PlainTortilla"))
                {
                    ingredientUpgradeID = 0;
                }
                else if (selectedObject.name.Contains("Guacamole"))
                {
                    ingredientUpgradeID = 1;
                }
                else if (selectedObject.name.Contains("Salsa"))
                {
                    ingredientUpgradeID = 3;
                }
                else if (selectedObject.name.Contains("Cheese"))
                {
                    ingredientUpgradeID = 2;
                }
                else if (selectedObject.name.Contains("MexicanRice"))
                {
                    ingredientUpgradeID = 4;
                }
                else if (selectedObject.name.Contains("RefriedBeans"))
                {
                    ingredientUpgradeID = 6;
                }

                // Rice is the only ingredient here that also resets a PotatoWedgesManager, found
                // on itemSelected's grandparent.
                if (selectedObject.name.Contains("MexicanRice"))
                {
                    itemSelected.transform.parent.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                }

                // The index picks that ingredient's price. For example, Salsa gives index 3, and
                // the penalty is price[upgradeLevel] of entry 3.
                IngredientUpgrade upgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];

                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                
                Global.discardDishesIntoDustbinInALevel += 1;
                scoreDeduction.text = "-" + upgrade.price[upgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = upgrade.price[upgrade.upgradeLevel];


                // The saved scale is written back before Destroy, then zeroed and doScale is set.
                // Every destroy path in this file repeats this pattern.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;

            }
            else if (selectedObject.name.Contains("EmpanadaPlate") || selectedObject.name.Contains("NachoPlate"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel += 1;

                if (selectedObject.GetComponent<ProductManager>() != null)
                {
                    scoreDeduction.text = "-" + selectedObject.GetComponent<ProductManager>().productPrice;
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = selectedObject.GetComponent<ProductManager>().productPrice;

                    itemSelected.SetActive(false);

                    // Only the ProductManager path resets the source item's ProductManager before
                    // the wedges manager is reset.
                    itemSelected.GetComponent<ProductManager>().Reset();

                    itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                }
                else
                {
                    scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                    itemSelected.SetActive(false);

                    itemSelected.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                }

                itemSelected = null;
                isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;

                // Matching is switched off so the discarded plate is not compared against customer
                // orders.
                canMatchWithCustomers = false;

            }
            else if (selectedObject.name.Contains("SpecialItem2"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel += 1;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                itemSelected.SetActive(false);

                // The parent's SpecialItem2 is reset, and the source item's renderer is re-enabled
                // while the item itself stays inactive.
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
            else if (selectedObject.name.Contains("Item") && itemSelected != null && !(selectedObject.name.Contains("MexicanRice")))
            {
                itemSelected.SetActive(false);

                // Every child of the source item is hidden, and then the item's own renderer and
                // its parent plate's renderer are turned back on.
                for (int i = 0; i < itemSelected.transform.childCount; i++)
                {
                    itemSelected.transform.GetChild(i).gameObject.SetActive(false);
                }
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;

                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel += 1;
                // The penalty is read from the source item's ProductManager before ResetPlate and
                // Reset run on it.
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

                itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
                itemSelected.GetComponent<ProductManager>().Reset();

                // When the source sits under a "Plate" parent, it is reactivated and its
                // productPrice is set from appliance upgrade 4's preprationTime at the current
                // level.
                if (itemSelected.transform.parent.name.Contains("Plate"))
                {
                    itemSelected.SetActive(true);
                    ApplianceUpgrade upgradedata = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
                    itemSelected.GetComponent<ProductManager>().productPrice = upgradedata.preprationTime[upgradedata.upgradeLevel];
                }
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



    /// <summary>
    /// This coroutine moves the dragged object toward destinationPos at Global.traverseBackSpeed
    /// units per second, one step per frame, until it is within 0.5 units. For example, at speed 10
    /// and 60 fps each step is about 0.167 units, so a 5 unit gap takes about 27 frames. The null
    /// check runs once, before the loop.
    /// </summary>
    private IEnumerator TraverseBack()
    {

        if (selectedObject != null)
        {
            while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
            {
                selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                yield return new WaitForEndOfFrame();
            }

            // Release handling runs only after the object has arrived.
            OnMouseUpCustom1();
        }

    }

    /// <summary>
    /// t is a plate whose first child carries the ProductManager. A dragged ingredient adds its ID
    /// to that plate, and then the source item's visibility and the selection flags are restored.
    /// </summary>
    void PutSelectedToTarget1(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForTacoStreet(selectedObject.GetComponent<IngredientDetails>().ID);
        }

        if (itemSelected != null)
        {
            // Only a source named exactly "Item" is reactivated along with its parent's renderer.
            // The item's own renderer is enabled in every case.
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

        // matched is set elsewhere. This block consumes it and sets it back to false.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            string hardShell = "HARD SHELL TACO NAME";
            string bowlTaco = "BOWL TACO NAME";
            if (selectedObject.name.Equals(hardShell))
            {
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>() && selectedObject.name.Equals(hardShell))
                {
                    Transform plateItem = t.Find("Item");
                    // 132 is the ID that ChangeItemSpriteAccordingToUpgradeLevel draws with the
                    // hard shell taco sprites. A plate without it gets the right-place reset, and
                    // the object is returned to itemPos with its sprite cleared. A plate that
                    // already has it gets the wrong-place reset. Neither path destroys the object.
                    if (!(plateItem.GetComponent<ProductManager>().ingredientIDs.Contains(132)))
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
            else if (!(selectedObject.name.Equals("HARD SHELL TACO_Burnt")))
            {
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            t.GetChild(0).GetComponent<ProductManager>().matched = false;

            // The block above may already have set selectedObject to null, so each test here
            // checks for null first.
            if (selectedObject != null && selectedObject.name.Equals(bowlTaco))
            {
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>() && selectedObject.name.Equals(bowlTaco))
                {
                    Transform plateItem = t.Find("Item");
                    // 133 is the ID drawn with the bowl taco sprites, and it is checked the same
                    // way as 132 above.
                    if (!(plateItem.GetComponent<ProductManager>().ingredientIDs.Contains(133)))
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
            else if (selectedObject != null && !(selectedObject.name.Equals("Bowl TACO_Burnt")))
            {
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            t.GetChild(0).GetComponent<ProductManager>().matched = false;
        }
        else if (selectedObject.name.Equals("Taco_Burnt") || selectedObject.name.Equals("BowlTaco_Burnt"))
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            selectedObject.transform.position = itemPos;
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
        }
        else
        {
            Debug.Log("Reset Selected Called From here 4");
            resetSelected1();
        }
      
    }

    /// <summary>
    /// Undoes a drag that ended without a match. The branch is chosen by the dragged object's name,
    /// or by itemSelected sitting under a "ChipsPlate" parent. The name is read in the log before
    /// anything else, so selectedObject must be set when this is called.
    /// </summary>
    private void resetSelected1()
    {

        Debug.Log("Reset Selected Called 1 "+selectedObject.name);
        if (selectedObject.name.Equals("HardTacoCooked") || selectedObject.name.Equals("Taco_Burned") || selectedObject.name.Equals("BowlTacoCooked") || selectedObject.name.Equals("BowlTaco_Burned"))
        {
            Debug.Log("Reset Selected Called 2");
            // A burnt taco goes back to itemPos with sorting order 9 and stays alive, and its
            // appliance is told it is no longer in hand. A burnt bowl taco also gets the
            // bowl-burnt sprite back.
            if (selectedObject.name.Equals("Taco_Burned")||  selectedObject.name.Equals("BowlTaco_Burned"))
            {
                if (selectedObject.transform.parent.parent.GetComponent<TacoCooking>())
                {
                    selectedObject.transform.parent.parent.GetComponent<TacoCooking>().isInHand = false;
                }
                selectedObject.transform.position = itemPos;
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 9;
                if (selectedObject.name.Equals("BowlTaco_Burned"))
                {
                    selectedObject.GetComponent<SpriteRenderer>().sprite = ingredient_TacoBurnedInBowlTaco_SpriteDetails.sprite;
                }
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0;
                scaleY = 0;
                selectedObject = null;
                doScale = true;
            }
            else
            {
                // A cooked taco clears isInHand on its TacoCooking (the parent with the auto
                // cooker on, the grandparent otherwise) and is then destroyed.
                if (Global.IsAutoCookerEnabledForTacoStreet)
                {
                    itemSelected.transform.parent.GetComponent<TacoCooking>().isInHand = false;
                }
                else
                {
                    itemSelected.transform.parent.parent.GetComponent<TacoCooking>().isInHand = false;
                }
                selectedObject.transform.position = itemPos;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0;
                scaleY = 0;
                DestroySelected();
                selectedObject = null;
                doScale = true;
            }
        }
        else if (itemSelected != null && itemSelected.transform.parent != null && itemSelected.transform.parent.name.Contains("ChipsPlate"))
        {
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;

            for (int i = 0; i < itemSelected.transform.childCount; i++)
            {
                itemSelected.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = true;
            }

            itemSelected = null;
            DestroySelected();
            SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
        }
        else if (selectedObject.name.Equals("MexicanRice"))
        {
            // For rice, the visible pieces are on the source item's parent, so that parent and all
            // of its children are re-enabled.
            instance.itemSelected.transform.parent.gameObject.SetActive(true);
            instance.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            for (int i = 0; i< instance.itemSelected.transform.parent.childCount; i++)
            {
                instance.itemSelected.transform.parent.GetChild(i).GetComponent<SpriteRenderer>().enabled = true;
            }

            Destroy(selectedObject);
        }
        else if (selectedObject.name.Equals("EmpanadaPlate"))
        {
            // For an empanada plate, only the first child's renderer of the source item is
            // restored.
            instance.itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
            Destroy(selectedObject);
        }
        else
        {
            // In the default case the dragged copy is destroyed and every slab goes back to
            // platesOriginalScale.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;

            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
            }
        }
    }

    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1f);


    }

    /// <summary>
    /// Counts coin objects that are active and have a placeID other than -1. The onboarding starts
    /// only when the count is exactly 3, so 2 or 4 such coins do nothing. The whole check is
    /// skipped once the onboarding has been done.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int noOfCoins = 0;
            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf == true)
                {
                    noOfCoins++;
                }
            }
            if (noOfCoins == 3)
            {
                if (!Global.isCollectAllCoinsOnBoardingDone)
                {
                    StartCoroutine(DelayCoinCollect());
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.disableTimer = true;
                    // Marks the onboarding as playing, disables the timer, and records the start
                    // time.
                    OnBoarding.instance.timeBeforeOnBoarding = Time.time;
                }
            }
        }
    }

    /// <summary>
    /// Starts the onboarding display coroutine, then pauses after 0.25 seconds. WaitForSeconds uses
    /// scaled time, so setting timeScale to 0 also holds back any later scaled waits until the time
    /// scale is restored.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1));
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Does nothing when nothing is selected. Otherwise it writes back the saved scale, destroys
    /// the object, zeroes the pair, sets doScale, and resets every slab to a uniform
    /// platesOriginalScale on x and y while keeping each slab's own z.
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

            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Only the dustbin's BoxCollider is toggled, which turns drop detection on the dustbin on or
    /// off.
    /// </summary>
    public void EnableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = true;
    }

    public void DisableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// For each child of every slab's "Item", the ingredient ID selects a sprite array, and that
    /// ingredient's current upgrade level selects the entry. For example, ID 127 maps to ingredient
    /// upgrade 3, so level 2 shows customer_Salsa_SpriteDetails[2]. IDs without a case keep their
    /// current sprite.
    /// </summary>
    public void ChangeItemSpriteAccordingToUpgradeLevel()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            Transform plateItem = slab[i].Find("Item");
            IngredientUpgrade ingredientUpgradeItem;
            int ingredientUpgradeID = 0;
            for (int j = 0; j < plateItem.childCount; j++)
            {
                switch (plateItem.GetChild(j).GetComponent<IngredientDetails>().ID)
                {
                    // 132 and 133 both use ingredient upgrade 0 but draw from different sprite
                    // arrays: hard shell for 132, bowl for 133.
                    case 132:
                        ingredientUpgradeID = 0;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = ingredient_HardShellTaco_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 133:
                        ingredientUpgradeID = 0;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = ingredient_BowlTaco_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 125:
                        ingredientUpgradeID = 1;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_Guacamole_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 130:
                        ingredientUpgradeID = 6;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_RefriedBeans_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 126:
                        ingredientUpgradeID = 2;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_Cheese_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 127:
                        ingredientUpgradeID = 3;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_Salsa_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 128:
                        ingredientUpgradeID = 4;
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plateItem.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_MexicanRice_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                }
            }
        }

        // Appetizer plates are refreshed the same way through their "NachoItem" child.
        for(int i=0; i < chips_Appatizer_Plates.Length; i++)
        {
            Transform plate = chips_Appatizer_Plates[i].transform.Find("NachoItem");
            IngredientUpgrade ingredientUpgradeItem;
            int ingredientUpgradeID = 0;
            for (int j=0; j < plate.childCount; j++)
            {
                switch (plate.GetChild(j).GetComponent<IngredientDetails>().ID)
                {
                    // Chips (131) take their level from appliance upgrade 1 rather than an
                    // ingredient upgrade.
                    case 131:
                        ingredientUpgradeID = 1; //chips ID comes from Appliance Upgrade database
                        plate.GetChild(j).GetComponent<SpriteRenderer>().sprite = ingredient_Chips_SpriteDetails[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[ingredientUpgradeID].upgradeLevel].sprite;
                        break;
                    case 125:
                        ingredientUpgradeID = 1; //Guacamole
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plate.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_Guacamole_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 127:
                        ingredientUpgradeID = 3;//Salsa
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plate.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_Salsa_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                    case 130:
                        ingredientUpgradeID = 6;//RefriedBeans
                        ingredientUpgradeItem = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientUpgradeID];
                        plate.GetChild(j).GetComponent<SpriteRenderer>().sprite = customer_RefriedBeans_SpriteDetails[ingredientUpgradeItem.upgradeLevel].sprite;
                        break;
                }
            }
        }
    }

}
