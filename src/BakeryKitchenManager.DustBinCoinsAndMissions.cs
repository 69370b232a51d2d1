/*
 * Handles discarding dishes into the dust bin and the bookkeeping that follows: coin penalties,
 * achievement checks and resetting whichever station the dish came from. It also restores the
 * scale of order icons shown on customers, reads the counter slabs, hot chocolate and waffle
 * holders and ovens for mission checks, and switches oven lights. The methods share the partial
 * class's selection state (selectedObject, itemSelected, isItemSelected, scaleX, scaleY, doScale),
 * which every dust-bin branch clears after use. Several coroutines poll or wait on scaled time and
 * then hand results to MissionSystemManager or the onboarding flow.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class BakeryKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Fires the collect-all-coins onboarding once, when exactly three coins are both active and
    /// placed (placeID other than -1); with two or four such coins nothing happens on this call.
    /// </summary>
    private void CheckAllCoinsCollected()
    {
        // Once this onboarding has been marked done, the coin scan is skipped entirely.
        if (Global.isCollectAllCoinsOnBoardingDone) return;

        int noOfCoinCollected = 0;
        for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
        {
            if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
            {
                noOfCoinCollected++;
            }
        }
        if (noOfCoinCollected == 3 && !Global.isCollectAllCoinsOnBoardingDone)
        {
            // The onboarding flags are set right after the coroutine starts, so the onboarding
            // timer is held from this frame while the prompt appears later.
            StartCoroutine(DelayCoinCollect());
            OnBoarding.instance.onBoardingPlaying = true;
            OnBoarding.instance.disableTimer = true;
            // Records the time the onboarding began so that elapsed time can be measured against
            // it.
            OnBoarding.instance.timeBeforeOnBoarding = Time.time;
        }
    }

    /// <summary>
    /// Shows the coin onboarding with a delay argument of 1, then after a quarter second of scaled
    /// time freezes the game by setting timeScale to 0.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1));
        yield return new WaitForSeconds(0.25f);
        // From here scaled time no longer advances, so any WaitForSeconds started afterwards stays
        // suspended until timeScale is raised again.
        Time.timeScale = 0;
    }

    /// <summary>
    /// Discards the currently dragged object. The branch is chosen from its name, and the order
    /// matters: topping names come first, then the exact name "Main Beverage", then "Appetizer",
    /// then "SpecialItem2", and last a generic "Item" match. Because "SpecialItem2" also contains
    /// "Item", it has to be tested before the generic branch. Each branch shows the deducted price,
    /// stores it in GameManager.coinsLost, resets the source station, destroys the object and
    /// clears the selection.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            // Any discard attempt clears the wrong-delivery flag before the object type is
            // checked.
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
            // A topping matches only when its name holds the ingredient prefix followed by that
            // ingredient's current upgrade level in this city. For example, with the Cherry
            // upgrade (index 6) at level 2, "Cherry_2" matches and "Cherry_1" does not. Indices 2
            // to 7 belong to ButterCream, Glaze, Raspberry, Orange, Cherry and Gems.
            if (selectedObject.name.Contains("Gems_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel)
                || selectedObject.name.Contains("Cherry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel)
                || selectedObject.name.Contains("Raspberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)
                || selectedObject.name.Contains("Glaze_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel)
                || selectedObject.name.Contains("Orange_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)
                || selectedObject.name.Contains("ButterCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
            {
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                // Maps the matched prefix back to the same upgrade index that the condition above
                // used, so the price is read from the matching ingredient.
                int id = 0;
                if (selectedObject.name.Contains("Cherry_")) id = 6;
                else if (selectedObject.name.Contains("Gems_")) id = 7;
                else if (selectedObject.name.Contains("Raspberry_")) id = 4;
                else if (selectedObject.name.Contains("Glaze_")) id = 3;
                else if (selectedObject.name.Contains("Orange_")) id = 5;
                else if (selectedObject.name.Contains("ButterCream_")) id = 2;

                IngredientUpgrade indUpgradeObj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                // The zero-coin check runs before coinsLost is written, so it reflects the coins
                // held at the moment of the discard.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                // The penalty is the price at the ingredient's current upgrade level; at level 2
                // it shows "-" followed by price[2].
                scoreDeduction.text = "-" + indUpgradeObj.price[indUpgradeObj.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                // coinsLost is assigned, not added to, so it holds only the most recent discard's
                // price.
                GameManager.coinsLost = indUpgradeObj.price[indUpgradeObj.upgradeLevel];

                // The object's x and y scale are set from scaleX and scaleY before it is
                // destroyed. Both fields are then zeroed and doScale is raised, which leaves the
                // shared drag-scale state empty for the next selection.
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

                // The beverage station is the grandparent of the dispenser, and the dispenser's ID
                // tells it which slot to reset. The dispenser is then reactivated with its sprite
                // visible again.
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
                // Clearing canMatchWithCustomers keeps the discarded beverage from being matched
                // to any customer.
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

                // For appetizers the source item is hidden and its parent's sprite is shown again
                // after the PotatoWedgesManager on the grandparent resets.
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

                // SpecialItem2 keeps its reset logic on the item's direct parent, one level up,
                // unlike the beverage and appetizer stations, which sit two levels up.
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
            else
            {
                // Generic dishes are handled only when a source item is still selected; otherwise
                // the object is left in place and only the achievement checks below run.
                if (selectedObject.name.Contains("Item") && itemSelected != null)
                {
                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                    itemSelected.SetActive(true);
                    // The parent's sprite is re-enabled only if the parent actually has a
                    // SpriteRenderer.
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
                    // Generic dishes take their price from the source item's ProductManager, not
                    // from a ProductDetails on the dragged copy.
                    scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

                    // The source's parent decides what gets reset. A plate resets itself and an
                    // oven clears its slot. If the parent is neither, only the item's own
                    // ProductManager is reset.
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

        // These checks run on every call, including when nothing was selected or nothing matched.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    public void EnableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = true;
    }

    public void DisableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Restores the base scale of order icons added to each customer that has a non-empty order
    /// list. Only children at or beyond customerDefaultChildCount are visited, from last to first.
    /// The icon's name selects the entry in deliveryItemOrignalScale: names "66" to "97" use index
    /// 0, "98" to "129" use index 5, and "130", "131" and "132" use indices 1, 2 and 3. A child
    /// named "100", for instance, gets index 5's value on x and y and 1 on z. Any other name is
    /// left unchanged.
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        for (int count = 0; count < CustomerHandler.instance.Customers.Length; count++)
        {
            if (CustomerHandler.instance.Customers[count].GetComponent<MoveCustomer>().customerDetail != null
                && CustomerHandler.instance.Customers[count].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                for (int childCount = CustomerHandler.instance.Customers[count].childCount - 1; childCount >= CustomerHandler.customerDefaultChildCount; childCount--)
                {
                    string name = CustomerHandler.instance.Customers[count].GetChild(childCount).gameObject.name;
                    if (name == 66.ToString() || name == 67.ToString() || name == 68.ToString() || name == 69.ToString() || name == 70.ToString() || name == 71.ToString() || name == 72.ToString() || name == 73.ToString() || name == 74.ToString() || name == 75.ToString() || name == 76.ToString() || name == 77.ToString() || name == 78.ToString() || name == 79.ToString() || name == 80.ToString() || name == 81.ToString() || name == 82.ToString() || name == 83.ToString() || name == 84.ToString() || name == 85.ToString() || name == 86.ToString() || name == 87.ToString() || name == 88.ToString() || name == 89.ToString() || name == 90.ToString() || name == 91.ToString() || name == 92.ToString() || name == 93.ToString() || name == 94.ToString() || name == 95.ToString() || name == 96.ToString() || name == 97.ToString())
                    {
                        CustomerHandler.instance.Customers[count].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                    }
                    if (name == 98.ToString() || name == 99.ToString() || name == 100.ToString() || name == 101.ToString() || name == 102.ToString() || name == 103.ToString() || name == 104.ToString() || name == 105.ToString() || name == 106.ToString() || name == 107.ToString() || name == 108.ToString() || name == 109.ToString() || name == 110.ToString() || name == 111.ToString() || name == 112.ToString() || name == 113.ToString() || name == 114.ToString() || name == 115.ToString() || name == 116.ToString() || name == 117.ToString() || name == 118.ToString() || name == 119.ToString() || name == 120.ToString() || name == 121.ToString() || name == 122.ToString() || name == 123.ToString() || name == 124.ToString() || name == 125.ToString() || name == 126.ToString() || name == 127.ToString() || name == 128.ToString() || name == 129.ToString())
                    {
                        CustomerHandler.instance.Customers[count].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[5], deliveryItemOrignalScale[5], 1);
                    }
                    if (CustomerHandler.instance.Customers[count].GetChild(childCount).gameObject.name == 130.ToString())
                    {
                        CustomerHandler.instance.Customers[count].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                    }
                    if (CustomerHandler.instance.Customers[count].GetChild(childCount).gameObject.name == 131.ToString())
                    {
                        CustomerHandler.instance.Customers[count].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                    }
                    if (CustomerHandler.instance.Customers[count].GetChild(childCount).gameObject.name == 132.ToString())
                    {
                        CustomerHandler.instance.Customers[count].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies the same name-to-scale restore as the parameterless overload, but to a single
    /// customer. customerID must be a valid index into CustomerHandler.instance.Customers.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null
    && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            for (int childCount = CustomerHandler.instance.Customers[customerID].childCount - 1; childCount >= CustomerHandler.customerDefaultChildCount; childCount--)
            {
                string name = CustomerHandler.instance.Customers[customerID].GetChild(childCount).gameObject.name;
                if (name == 66.ToString() || name == 67.ToString() || name == 68.ToString() || name == 69.ToString() || name == 70.ToString() || name == 71.ToString() || name == 72.ToString() || name == 73.ToString() || name == 74.ToString() || name == 75.ToString() || name == 76.ToString() || name == 77.ToString() || name == 78.ToString() || name == 79.ToString() || name == 80.ToString() || name == 81.ToString() || name == 82.ToString() || name == 83.ToString() || name == 84.ToString() || name == 85.ToString() || name == 86.ToString() || name == 87.ToString() || name == 88.ToString() || name == 89.ToString() || name == 90.ToString() || name == 91.ToString() || name == 92.ToString() || name == 93.ToString() || name == 94.ToString() || name == 95.ToString() || name == 96.ToString() || name == 97.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                }
                if (name == 98.ToString() || name == 99.ToString() || name == 100.ToString() || name == 101.ToString() || name == 102.ToString() || name == 103.ToString() || name == 104.ToString() || name == 105.ToString() || name == 106.ToString() || name == 107.ToString() || name == 108.ToString() || name == 109.ToString() || name == 110.ToString() || name == 111.ToString() || name == 112.ToString() || name == 113.ToString() || name == 114.ToString() || name == 115.ToString() || name == 116.ToString() || name == 117.ToString() || name == 118.ToString() || name == 119.ToString() || name == 120.ToString() || name == 121.ToString() || name == 122.ToString() || name == 123.ToString() || name == 124.ToString() || name == 125.ToString() || name == 126.ToString() || name == 127.ToString() || name == 128.ToString() || name == 129.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[5], deliveryItemOrignalScale[5], 1);
                }
                if (CustomerHandler.instance.Customers[customerID].GetChild(childCount).gameObject.name == 130.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                }
                if (CustomerHandler.instance.Customers[customerID].GetChild(childCount).gameObject.name == 131.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                }
                if (CustomerHandler.instance.Customers[customerID].GetChild(childCount).gameObject.name == 132.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(childCount).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1);
                }
            }
        }
    }

    private void DisablePlateParticle()
    {
    }
    private void EnablePlateParticle()
    {
    }
    /// <summary>
    /// Deactivates every object in plateParticleObject.
    /// </summary>
    public void DisableAllParticles()
    {
        for (int t = 0; t < plateParticleObject.Length; t++)
        {
            plateParticleObject[t].SetActive(false);
        }
    }

    /// <summary>
    /// After one second of scaled time, stops the pasta-ready particle system at id along with its
    /// child systems, then deactivates its GameObject.
    /// </summary>
    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1f);
        pastaReadyParticleObject[id].Stop(true);
        pastaReadyParticleObject[id].gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves the dragged object toward destinationPos at Global.traverseBackSpeed units per second,
    /// one step per frame. It stops once the object is within 0.5 units and then runs the same
    /// release handling as a mouse-up. If nothing is selected when the coroutine starts, it ends at
    /// once and the release handler is not called.
    /// </summary>
    IEnumerator TraverseBack()
    {
        if (selectedObject != null)
        {
            while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
            {
                selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                yield return new WaitForEndOfFrame();
            }
            OnMouseUpCustom1();
        }
    }

    /// <summary>
    /// This and the following small methods each forward one timed-serving mission or achievement
    /// check to its manager.
    /// </summary>
    private void CheckNoOfPizzaServedIn10Seconds()
    {
        MissionSystemManager.instance.CheckNoOfPizzaServedIn10Seconds();
    }

    private void ChecknoOfLemonIcedTeaServedIn7Seconds()
    {
        MissionSystemManager.instance.ChecknoOfLemonIcedTeaServedIn7Seconds();
    }

    private void ChecknoOfCakeServedIn5Seconds()
    {
        MissionSystemManager.instance.Serve2CakesIn5Seconds();
    }

    private void ChecknoOfCakeServedIn8Seconds()
    {
        MissionSystemManager.instance.Serve4cakesin8seconds();
    }

    private void ChecknoOfHotChocolateIn5seconds()
    {
        MissionSystemManager.instance.Serve2GlassesOfHotChocolateIn5seconds();
    }

    private void CheckNoOfCustomerServedIn3Secs()
    {
        CustomAchievementsManager.instance.CheckCustomerServedIn3Sec();
    }

    /// <summary>
    /// Sets sprite sorting orders on a dragged "Item" or "Item(Clone)" so its layers draw in a
    /// fixed stack. Child 6 of the active variant gets 20 when the item is prepared, the variant's
    /// own sprite gets 21, and each active topping gets a fixed value: ButterCream 22, Glaze 23,
    /// Raspberry 24, Orange 25, Gems 26, Cherry 27.
    /// </summary>
    void ChangeSortingOrder()
    {
        for (int t = 0; t < selectedObject.transform.childCount; t++)
        {
            if (selectedObject.transform.name.Equals("Item")
               || selectedObject.transform.name.Equals("Item(Clone)"))
            {
                int orderID = 20;
                Transform activeChildTransform = null;

                for (int i = 0; i < selectedObject.transform.childCount; i++)
                {
                    // The variant is chosen by the outer index t, so each outer pass considers the
                    // child at that index and uses it only if it is active.
                    if (selectedObject.transform.GetChild(t).gameObject.activeSelf)
                    {
                        activeChildTransform = selectedObject.transform.GetChild(t);
                        break;
                    }
                }

                bool isPrepared = selectedObject.GetComponent<ProductManager>().isItemPrepared;

                if (activeChildTransform != null)
                {
                    if (isPrepared)
                    {
                        activeChildTransform.GetChild(6).gameObject.SetActive(true);
                        activeChildTransform.GetChild(6).GetComponent<SpriteRenderer>().sortingOrder = orderID;
                    }

                    activeChildTransform.GetComponent<SpriteRenderer>().sortingOrder = orderID + 1;
                    // The loop stops before the last child, so the final child of the variant
                    // never receives a topping sorting order.
                    for (int i = 0; i < activeChildTransform.childCount - 1; i++)
                    {
                        if (activeChildTransform.GetChild(i).gameObject.activeSelf)
                        {
                            if (activeChildTransform.GetChild(i).name == "ButterCream") orderID = 22;
                            else if (activeChildTransform.GetChild(i).name == "Glaze") orderID = 23;
                            else if (activeChildTransform.GetChild(i).name == "Raspberry") orderID = 24;
                            else if (activeChildTransform.GetChild(i).name == "Orange") orderID = 25;
                            else if (activeChildTransform.GetChild(i).name == "Cherry") orderID = 27;
                            else if (activeChildTransform.GetChild(i).name == "Gems") orderID = 26;
                            activeChildTransform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = orderID;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when the first child of every slab has a productID other than -1. If any
    /// one slab is empty it returns false, and with no slabs it returns true.
    /// </summary>
    private bool CheckForAllPastaOnPlates()
    {
        for (int t = 0; t < slab.Length; t++)
        {
            ProductManager manager = slab[t].transform.GetChild(0).GetComponent<ProductManager>();
            if (manager.productID == -1)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true only when every slab holds a prepared item and no two of them share a
    /// productID. With three slabs holding IDs 1, 2 and 2, the list ends up as {1, 2}, its count of
    /// 2 is not 3, and the method returns false. An unprepared slab also makes the count fall
    /// short.
    /// </summary>
    bool CheckTableTopForDifferentDishes()
    {
        List<int> productTypeList = new List<int>();
        for (int i = 0; i < slab.Length; i++)
        {
            Transform productTransform = slab[i].Find("Item");
            if (productTypeList.Count == 0)
            {
                if (productTransform.GetComponent<ProductManager>().isItemPrepared)
                {
                    productTypeList.Add(productTransform.GetComponent<ProductManager>().productID);
                }
            }
            else
            {
                if (productTransform.GetComponent<ProductManager>().isItemPrepared && !productTypeList.Contains(productTransform.GetComponent<ProductManager>().productID))
                {
                    productTypeList.Add(productTransform.GetComponent<ProductManager>().productID);
                }
            }
        }

        if (productTypeList.Count == slab.Length)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reports whether any finished dish is still waiting. Sources are checked in this order, and
    /// the first hit stops the search: a prepared item on a slab, a hot chocolate or waffle holder
    /// whose ProductDetails ID is not -1, then an active oven whose first child is prepared.
    /// </summary>
    public bool CheckForDishRemainAtLevelEnd()
    {
        bool value = false;
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager manager = slab[i].Find("Item").GetComponent<ProductManager>();
            if (manager.isItemPrepared)
            {
                value = true;
                break;
            }
        }

        if (!value)
        {
            for (int i = 0; i < hotChocolateForCheckMission.Length; i++)
            {
                if (hotChocolateForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
                {
                    value = true;
                    break;
                }
            }
        }

        if (!value)
        {
            for (int i = 0; i < waffleForCheckMission.Length; i++)
            {
                if (waffleForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
                {
                    value = true;
                    break;
                }
            }
        }

        if (!value)
        {
            for (int i = 0; i < pizzaOven.Length; i++)
            {
                // Inactive ovens are skipped, so a prepared item inside a hidden oven does not
                // count.
                if (pizzaOven[i].gameObject.activeSelf && pizzaOven[i].GetChild(0).GetComponent<ProductManager>().isItemPrepared)
                {
                    value = true;
                    break;
                }
            }
        }

        return value;
    }

    /// <summary>
    /// Once per second of scaled time, counts how many seconds in a row some waffle holder has had
    /// its sprite shown and a valid ID. The count drops back to 0 on any second with no waffle
    /// present. When it reaches 15 the loop ends and missions are checked once. While timeScale is
    /// 0 the count does not advance.
    /// </summary>
    IEnumerator CheckTimeForWafflePuttingOnTheTable()
    {
        Global.waffleKeepOnTableTimeInSec = 0;
        bool run = true;
        while (run)
        {
            yield return new WaitForSeconds(1f);
            bool isWaffleOnThePlate = false;
            for (int i = 0; i < waffleForCheckMission.Length; i++)
            {
                if (waffleForCheckMission[i].GetComponent<SpriteRenderer>().enabled && waffleForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
                {
                    isWaffleOnThePlate = true;
                    break;
                }
            }
            if (isWaffleOnThePlate)
            {
                Global.waffleKeepOnTableTimeInSec++;
            }
            else
            {
                Global.waffleKeepOnTableTimeInSec = 0;
            }

            if (Global.waffleKeepOnTableTimeInSec >= 15)
            {
                run = false;
            }
        }
        MissionSystemManager.instance.CheckMissions();
    }

    /// <summary>
    /// Switches each oven's lights: red while it is unlocked and baking, green otherwise, including
    /// for locked ovens. isCakeBaking, ovenRedLight and ovenGreenLight are indexed in parallel with
    /// pizzaOven, so all four arrays must line up in length and order.
    /// </summary>
    public void SetBakeryOvenOnOffLight()
    {
        for (int i = 0; i < pizzaOven.Length; i++)
        {
            PizzaOven p = pizzaOven[i].GetComponent<PizzaOven>();
            if (p.isBaking && p.IsUnlocked)
            {
                isCakeBaking[i] = true;
            }
            else
            {
                isCakeBaking[i] = false;
            }

        }

        for (int i = 0; i < isCakeBaking.Length; i++)
        {
            if (isCakeBaking[i])
            {
                ovenRedLight[i].SetActive(true);
                ovenGreenLight[i].SetActive(false);
            }
            else
            {
                ovenRedLight[i].SetActive(false);
                ovenGreenLight[i].SetActive(true);
            }
        }
    }
}
