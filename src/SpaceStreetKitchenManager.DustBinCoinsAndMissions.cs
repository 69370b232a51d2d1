/*
 * Handles a held item dropped on the dust bin, plus checks that feed missions, achievements and
 * onboarding. HandleDustBin reads the shared selectedObject and itemSelected, finds the item kind
 * from its name, shows and records the coin loss, returns the source station to its empty state
 * and clears the selection. The slab helpers scan the same slab array to answer questions about
 * the plates. CheckForMainDishSpaceStreet adds the product IDs made on the slabs to a list kept in
 * PlayerPrefs before asking MissionSystemManager to recheck missions. Update and the timing
 * helpers share _NoOfStarStreakTime, which times a window for served star steaks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class SpaceStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance of this class; it starts at -1, which is
    /// outside the range of any array index.
    /// </summary>
    public static int selectedSlab = -1;

    /// <summary>
    /// Static table with three entries, the first of them zero; it is shared by every instance and
    /// is not reset when a new instance is created.
    /// </summary>
    public static float[] increaseWaitingTime = { 0, 10, 15 };

    /// <summary>
    /// When selectedObject is null nothing is discarded, but the achievement checks at the end
    /// still run. Each branch below is picked by the item's name, so a name that matches no case
    /// falls through and the item stays held. Every discarding branch sets GameManager.coinsLost to
    /// that item's price (assigned, not added) and plays the deduction animation; coinsCollected is
    /// not changed here.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            // Cleared first, whichever branch follows, so a discard never stays flagged as a wrong
            // delivery.
            wrongDelivery = false;

            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

            // Plain and burnt names in pairs: indices 0-1, 2-3 and 4-5 map to ingredientUpgrade
            // slots 0, 1 and 2 in the branches below.
            string[] cookedDishNames = { "StarSteak", "StarSteak_Burnt", "GrilledSpaceCrab", "GrilledSpaceCrab_Burnt", "AstroBurrito", "AstroBurrito_Burnt" };



            // Exact name match, so only an object still carrying one of these six names enters
            // this branch.
            if (selectedObject.name.Equals(cookedDishNames[0]) || selectedObject.name.Equals(cookedDishNames[1]) || selectedObject.name.Equals(cookedDishNames[2]) || selectedObject.name.Equals(cookedDishNames[3]) || selectedObject.name.Equals(cookedDishNames[4]) || selectedObject.name.Equals(cookedDishNames[5]))
            {

                // Burnt and plain dishes cost the same, because the price comes from the slot's
                // current upgrade level and not from the dish. Example: upgradeLevel 2 with price
                // {10, 20, 30} shows "-30" and sets coinsLost to 30.
                if (selectedObject.name.Contains(cookedDishNames[0]) || selectedObject.name.Contains(cookedDishNames[1]))
                {
                    // Having zero or fewer coins at the moment of dumping sets the level flag and
                    // asks for the matching achievement check.
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;

                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }

                    // Per-level counter that the discard-10 achievement checks at the end of this
                    // method read.
                    Global.discardDishesIntoDustbinInALevel++;
                    IngredientUpgrade starStreak = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];

                    scoreDeduction.text = "-" + starStreak.price[starStreak.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");

                    GameManager.coinsLost = starStreak.price[starStreak.upgradeLevel];
                }

                else if (selectedObject.name.Contains(cookedDishNames[2]) || selectedObject.name.Contains(cookedDishNames[3]))
                {
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;

                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }

                    Global.discardDishesIntoDustbinInALevel++;
                    IngredientUpgrade neutronZing = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];

                    scoreDeduction.text = "-" + neutronZing.price[neutronZing.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");

                    GameManager.coinsLost = neutronZing.price[neutronZing.upgradeLevel];
                }

                else if (selectedObject.name.Contains(cookedDishNames[4]) || selectedObject.name.Contains(cookedDishNames[5]))
                {
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;

                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }

                    Global.discardDishesIntoDustbinInALevel++;
                    IngredientUpgrade astroBurrito = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];

                    scoreDeduction.text = "-" + astroBurrito.price[astroBurrito.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");

                    GameManager.coinsLost = astroBurrito.price[astroBurrito.upgradeLevel];
                }

                // A dish still in a frying pan is moved back to itemPos and the pan is told to
                // clear itself; the object is kept for reuse, not destroyed.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {

                    selectedObject.transform.position = itemPos;// Resete the Cooked ingredients.

                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace(); // Reset the Ingradient/Slab.
	
                }

                else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
                {
                    selectedObject.transform.position = itemPos;// Resete the Cooked ingredients.
                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                    selectedObject.name = "Cooked Ingredients";
                    selectedObject.SetActive(false);
                }


                // With the auto cooker on, the slot's grandparent decides whether the dish came
                // from it, and the name picks which of its outputs (0, 1 or 2) to reset. Only the
                // plain names are tested, and "StarSteak_Burnt" contains "StarSteak", so a burnt
                // dish resets the same output as a plain one.
                if (Global.isAutoCookerEnabledForSpaceStreet)
                {


                    if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                    {

                        if (selectedObject.name.Contains(cookedDishNames[0]))
                        {

                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                        }
                        if (selectedObject.name.Contains(cookedDishNames[2]))
                        {
                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                        }
                        if (selectedObject.name.Contains(cookedDishNames[4]))
                        {
                            AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                        }

                    }

                }



                // Applies the x and y held in scaleX/scaleY while keeping z, then zeroes them and
                // sets doScale; clearing selectedObject last ends the hold.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0; scaleY = 0;
                doScale = true;
                selectedObject = null;
            }

            else if (selectedObject.name.Contains("RanceSauce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) || selectedObject.name.Contains("SpaceSalad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) || selectedObject.name.Contains("WhiteRiceWithChopStick_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
            {
                // Side items match only when the name suffix equals the ingredient's current
                // upgrade level. For example, "SpaceSalad_2" matches only while
                // ingredientUpgrade[4] is at level 2. Unlike cooked dishes, the object is
                // destroyed rather than reset.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                // The IngredientDetails ID is replaced by the slot for the name prefix (3, 4 or
                // 5). One of those three prefixes is always present, since the test above required
                // it, so the upgrade slot always matches the item.
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
                if (selectedObject.name.Contains("RanceSauce_"))
                    id = 3;
                else if (selectedObject.name.Contains("SpaceSalad_"))
                    id = 4;
                else if (selectedObject.name.Contains("WhiteRiceWithChopStick_"))
                    id = 5;

                // The shown and stored loss is price[upgradeLevel] of that slot, so it follows the
                // ingredient's current upgrade.
                IngredientUpgrade ing = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + ing.price[ing.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");

                GameManager.coinsLost = ing.price[ing.upgradeLevel];

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;
                selectedObject = null;
            }

            else if (selectedObject.name.Equals("Main Beverage"))
            {
                // Beverages carry their price on ProductDetails rather than in an upgrade table.
                // Here itemSelected is the dispenser the drink came from and must not be null. Its
                // BeverageManager is reached through its grandparent and reset with the
                // dispenser's own ID, and then the dispenser is shown again.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");

                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);// Activated only the selected Within Dispensers.
                itemSelected.SetActive(true);
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null; isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;

                selectedObject = null;
                // Set false here and in the appetizer and special item branches, but not in the
                // cooked dish, side item or plate branches.
                canMatchWithCustomers = false;
            }

            else if (selectedObject.name.Equals("Side Beverage1") || selectedObject.name.Equals("Side Beverage2"))
            {
                // Side beverages follow the main beverage steps, but the reset goes through the
                // IcedTea grandparent and the IcedTeaDispencer ID.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");

                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                itemSelected.transform.parent.parent.GetComponent<IcedTea>().ResetAfterRightDelivery(itemSelected.GetComponent<IcedTeaDispencer>().ID);// Activated only the selected Within Dispensers.
                itemSelected.SetActive(true);
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;

                itemSelected = null; isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;

                selectedObject = null;
                canMatchWithCustomers = false;
            }

            else if (selectedObject.name.Contains("Appetizer"))
            {
                // For an appetizer, itemSelected is hidden and the PotatoWedgesManager two levels
                // up is reset; the parent's sprite is re-shown instead of itemSelected's own.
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
                itemSelected = null; isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;

                selectedObject = null;
                canMatchWithCustomers = false;
            }

            else if (selectedObject.name.Contains("SpecialItem1"))
            {
                // Special items hide itemSelected, reset the SpecialItem1 component on its direct
                // parent and re-enable its renderer. The object itself stays inactive after this
                // method.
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
                itemSelected = null; isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;

                selectedObject = null;
                canMatchWithCustomers = false;
            }

            else if (selectedObject.name.Contains("SpecialItem2"))
            {
                // Same steps as SpecialItem1, but through the parent's SpecialItem2 component.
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
                itemSelected = null; isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;

                selectedObject = null;
                canMatchWithCustomers = false;
            }

            else if (selectedObject.name.Contains("Item") && itemSelected != null)
            {
                // This test comes after the special item ones because "SpecialItem1" and
                // "SpecialItem2" also contain "Item" and must be caught first. The plate's sprite
                // is cleared, every child is hidden, and the price is read from ProductManager
                // before ResetPlate and Reset run.
                itemSelected.GetComponent<SpriteRenderer>().sprite = null;
                itemSelected.SetActive(true);
                for (int j = 0; j < itemSelected.transform.childCount; j++)
                {
                    itemSelected.transform.GetChild(j).gameObject.SetActive(false);
                }
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;

                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }

                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");

                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

                itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
                itemSelected.GetComponent<ProductManager>().Reset();
                itemSelected = null; isItemSelected = false;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0; scaleY = 0;
                doScale = true;

                selectedObject = null;
            }
        }

        // Runs on every call, even with nothing selected or with an unmatched name, so the checks
        // always see the current discard count.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    /// <summary>
    /// Turning this BoxCollider on or off decides whether mouse events and raycasts can hit the
    /// dust bin; the dustbin field must be assigned before either call.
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
    /// Restores order icon sizes on every customer with at least one entry in customerDetail.
    /// Children are walked from the last one down to customerDefaultChildCount, so only children
    /// added after the defaults are touched. The scale depends only on the child's name: one group
    /// of names takes deliveryItemOrignalScale[0], two single names take entries 1 and 2, and one
    /// name takes a fixed 0.9. Other names keep their scale, and z is set to 1 on every child that
    /// is changed.
    /// </summary>
    void ResetCustomerOrderScale()
    {
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
                {
                    string childName = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name;
                    if (childName == "650" || childName == "651" || childName == "652" || childName == "653" ||
                        childName == "654" || childName == "655" || childName == "656" || childName == "657" ||
                        childName == "658" || childName == "659" || childName == "660" || childName == "661" ||
                        childName == "662" || childName == "663" || childName == "664" || childName == "665" ||
                        childName == "666" || childName == "667" || childName == "668" || childName == "669" ||
                        childName == "670" || childName == "671" || childName == "672" || childName == "673")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == "649")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == "648")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == "65")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same scaling rules for a single customer; customerID must be a valid index into
    /// CustomerHandler.instance.Customers. A customer whose customerDetail is null or empty is left
    /// unchanged.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
            {
                string childName = CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name;
                if (childName == "650" || childName == "651" || childName == "652" || childName == "653" ||
                    childName == "654" || childName == "655" || childName == "656" || childName == "657" ||
                    childName == "658" || childName == "659" || childName == "660" || childName == "661" ||
                    childName == "662" || childName == "663" || childName == "664" || childName == "665" ||
                    childName == "666" || childName == "667" || childName == "668" || childName == "669" ||
                    childName == "670" || childName == "671" || childName == "672" || childName == "673")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == "649")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == "648")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == "65")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
                }
            }
        }
    }

    /// <summary>
    /// Counts coins that are both active and placed (placeID not -1). Onboarding fires only when
    /// exactly three are counted: two do nothing, and four skip it as well. While
    /// Global.isCollectAllCoinsOnBoardingDone is true, nothing is scanned.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int coins = 0;

            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if ((CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1) && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    coins++;
                }
            }

            if (coins == 3)
            {
                if (!Global.isCollectAllCoinsOnBoardingDone)
                {
                    StartCoroutine(DelayCoinCollect());

                    // Marks onboarding as playing, stops its timer and records Time.time as the
                    // moment it began.
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.timeBeforeOnBoarding = Time.time;
                }
            }
        }
    }

    /// <summary>
    /// The onboarding display is started first. Because WaitForSeconds counts scaled time, the 0.25
    /// s wait ends while the game still runs, and only then does Time.timeScale 0 freeze scaled
    /// time.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1));
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Slides the held object toward destinationPos at Global.traverseBackSpeed units per second,
    /// one step per frame, and stops once it is within 0.5 units rather than exactly on target. For
    /// example, at speed 10 and 60 fps each step is about 0.17 units. OnMouseUpCustom1 then
    /// completes the drop; with no selection, nothing moves and it is not called.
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



    void CheckNoOfStartSteakServedIn4Seconds()
    {
        MissionSystemManager.instance.ChecknoOfStarSteakServedIn4Seconds();
    }

    /// <summary>
    /// The timer runs only once more than one star steak has been counted, so the window starts
    /// from the second serve. After 10 s, both the timer and the count return to 0.
    /// </summary>
    void Update()
    {
        if (Global.noOfStartSteakServedIn10Seconds > 1)
        {
            _NoOfStarStreakTime += Time.deltaTime;
            if (_NoOfStarStreakTime > 10)
            {

                _NoOfStarStreakTime = 0;
                Global.noOfStartSteakServedIn10Seconds = 0;

            }
        }

    }

    /// <summary>
    /// Restarts the 10 s window timer before asking MissionSystemManager to check the count.
    /// </summary>
    void CheckNoOfStartSteakServedIn10Seconds()
    {

        _NoOfStarStreakTime = 0;
        MissionSystemManager.instance.ChecknoOfStarSteakServedIn10Seconds();
    }

    void CheckNoOfNeotronZingServedIn7Seconds()
    {
        MissionSystemManager.instance.CheckNoOfNeutronZingServedIn7Seconds();
    }

    void CheckNoOfAstroBurritoServedIn6Seconds()
    {
        MissionSystemManager.instance.CheckNoOfAstroBurritoServedIn6Seconds();
    }

    void DisablePlateParticle()
    {

    }

    /// <summary>
    /// For each cola dispenser whose ProductDetails.ID is 4 and whose sprite is visible, turns on
    /// the steam particle at the same index, so steamParticle needs at least as many entries as
    /// colaDispencer.
    /// </summary>
    void EnablePlateParticle()
    {

        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            if (BeverageManager.instance.colaDispencer[i].GetComponent<ProductDetails>().ID == 4 && BeverageManager.instance.colaDispencer[i].GetComponent<SpriteRenderer>().enabled == true)
            {
                BeverageManager.instance.steamParticle[i].gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Hides every steam particle, whatever the state of its dispenser.
    /// </summary>
    public void DisableAllParticles()
    {
        for (int i = 0; i < BeverageManager.instance.steamParticle.Length; i++)
        {
            BeverageManager.instance.steamParticle[i].gameObject.SetActive(false);
        }
    }

    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1);
    }


    /// <summary>
    /// Backed by PlayerPrefs, so the value persists between sessions and every get or set goes
    /// through PlayerPrefs. CheckForMainDishSpaceStreet keeps it as IDs that are each followed by
    /// "|", such as "3|7|".
    /// </summary>
    public static string itemIDSpaceStreet
    {
        get
        {
            return PlayerPrefs.GetString("itemIDSpaceStreet", string.Empty);
        }
        set
        {
            PlayerPrefs.SetString("itemIDSpaceStreet", value);
        }
    }


    /// <summary>
    /// True only when the first child of every slab holds a product (productID not -1); the first
    /// empty slab returns false at once. With no slabs, it returns true.
    /// </summary>
    bool CheckForAllPastaOnPlates()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productRef = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (productRef.productID == -1)
            {
                return false;
            }
        }


        return true;
    }

    /// <summary>
    /// True as soon as any slab's first child holds a product; false when all are -1 or there are
    /// no slabs.
    /// </summary>
    bool CheckForMainDishMade()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productRef = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (productRef.productID != -1)
            {
                return true;
            }
        }


        return false;
    }
    /// <summary>
    /// Adds each product ID found on the slabs to the stored list once, then counts the list. Split
    /// leaves an empty last element after the trailing "|", hence the Length - 1: "3|7|" splits
    /// into "3", "7" and "", giving MakeEverySingleDish = 2. CheckMissions runs on every call, even
    /// when nothing new was added.
    /// </summary>
    void CheckForMainDishSpaceStreet()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productRef = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (productRef.productID != -1)
            {
                // The "|" on both sides keeps an ID from matching inside another one's digits, e.g.
                // "|1|" does not match inside "|11|" or "|21|".
                if (!("|" + SpaceStreetKitchenManager.itemIDSpaceStreet).Contains("|" + productRef.productID + "|"))
                {
                    SpaceStreetKitchenManager.itemIDSpaceStreet = SpaceStreetKitchenManager.itemIDSpaceStreet + productRef.productID + "|";
                }
               
            }

        }

        string[] itemDishSpacestreet;
         itemDishSpacestreet = SpaceStreetKitchenManager.itemIDSpaceStreet.Split('|');
        
        Global.MakeEverySingleDish = itemDishSpacestreet.Length - 1;
        MissionSystemManager.instance.CheckMissions();
    }

    /// <summary>
    /// True only when every slab holds a product and no two products share an ID. For example,
    /// slabs with IDs 2, 5 and 2 collect {2, 5}, and a count of 2 differs from 3, so the result is
    /// false. An empty slab (-1) is never added, so it also gives false. The child is found by the
    /// name "Item", unlike the GetChild(0) helpers.
    /// </summary>
    bool CheckTableTopForDifferentDishes()
    {
        List<int> id = new List<int>();
        for (int i = 0; i < slab.Length; i++)
        {
            Transform itemRef = slab[i].Find("Item");
            int dishID = itemRef.GetComponent<ProductManager>().productID;

            if (dishID != -1)
            {
                if (id.Count == 0)
                {
                    id.Add(dishID);
                }
                else if (!id.Contains(dishID))
                {
                    id.Add(dishID);
                }
            }
        }

        if (id.Count == slab.Length)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks slabs, then corn pieces, then frying pans, and stops at the first dish found; a later
    /// group is scanned only when every earlier one is empty. A pan counts only when both the pan
    /// and its first child are active.
    /// </summary>
    public bool CheckForDishRemainAtLevelEnd()
    {
        bool isDishRemaining = false;

        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productRef = slab[i].Find("Item").GetComponent<ProductManager>();
            if (productRef.productID != -1)
            {
                isDishRemaining = true;
                break;
            }
        }

        if (!isDishRemaining)
        {
            for (int i = 0; i < cornForCheckMission.Length; i++)
            {
                if (cornForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
                {
                    isDishRemaining = true;
                    break;
                }
            }
        }

        if (!isDishRemaining)
        {
            for (int i = 0; i < fryingPan.Length; i++)
            {
                if (fryingPan[i].gameObject.activeSelf)
                {
                    if (fryingPan[i].GetChild(0).gameObject.activeSelf)
                    {
                        isDishRemaining = true;
                        break;
                    }
                }
            }
        }
        return isDishRemaining;
    }
}
