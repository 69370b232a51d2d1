/*
 * Handles discarding, cleanup and state checks for the breakfast kitchen. HandleDustBin takes the
 * object held in selectedObject (and, for plated or dispensed food, its source in itemSelected),
 * shows and records its price as a loss, resets the station it came from, and destroys or recycles
 * the object. PanItemDone gives pan food the name, ID and price that HandleDustBin and the
 * level-end checks later read back. Other helpers restore the scale of customer order icons and
 * plates, toggle coffee steam, scan slabs, pans and storage for level-end and mission questions,
 * or pass mission checks on to MissionSystemManager. Most of the state lives in fields of the
 * partial class, such as selectedObject, itemSelected, scaleX, scaleY and doScale, so each discard
 * path ends by restoring the held object's scale and clearing the selection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class BreakfastKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Static, so the value is shared by every instance and is not reset when a scene reloads; it
    /// starts at -1, which no array index can equal.
    /// </summary>
    public static int selectedSlab = -1;
    /// <summary>
    /// Static table of three waiting-time values; entry 0 adds nothing and entries 1 and 2 add 10
    /// and 15.
    /// </summary>
    public static float[] increaseWaitingTime = { 0f, 10, 15 };

    /// <summary>
    /// Fires the collect-all-coins onboarding once, when exactly three coins are counted. Coins
    /// that are inactive or still have placeID -1 are not counted.
    /// </summary>
    void CheckAllCoinsCollected() //For OnBoarding
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int collectedCoinCount = 0;
            // Counts coins with a real placeID that are also active. If more than three such coins
            // are out at once, the equality test below fails.
            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    collectedCoinCount++;
                }
            }

            // The flag is checked again here, but nothing in the loop changes it. With 3 counted
            // coins the branch runs; with 2 or 4 it does not.
            if (collectedCoinCount == 3 && !Global.isCollectAllCoinsOnBoardingDone)
            {
                StartCoroutine(DelayCoinCollect());
                // The onboarding state is set right away, while the display itself waits for its
                // delay in the coroutine. timeBeforeOnBoarding records the moment just before time
                // is frozen.
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;
                OnBoarding.instance.timeBeforeOnBoarding = Time.time;
            }
        }
    }

    /// <summary>
    /// Starts the onboarding display, then freezes the game a quarter second later.
    /// </summary>
    IEnumerator DelayCoinCollect()
	{
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));
        yield return new WaitForSeconds(0.25f);
        // Time.timeScale is set to 0 at 0.25 s, while the 1 s delay handed to
        // DisplayOnBoardingAfterDelay is still running, so the game is already frozen when that
        // delay ends.
        Time.timeScale = 0f;
	}

	/// <summary>
	/// Discards whatever the player dropped on the bin. The object's name picks the branch. The
	/// branch charges the item's price (sets scoreDeduction text, fires DeductTrigger, assigns
	/// GameManager.coinsLost), counts the discard, and resets the source. If selectedObject is
	/// null, only the achievement checks at the end run.
	/// </summary>
	public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
            string bacon = "Bacon";
            string baconBurnt = "Bacon_Burnt";
            string eggs = "Eggs";
            string eggBurnt = "Egg_Burnt";
            string sausage = "Sausage";
            string sausageBurnt = "Sausage_Burnt";

            // Exact names are the ones PanItemDone gives pan food, cooked or burnt, so this branch
            // handles food from the frying pans, storage or the auto cooker.
            if (selectedObject.name.Equals(bacon) || selectedObject.name.Equals(baconBurnt)
                || selectedObject.name.Equals(eggs) || selectedObject.name.Equals(eggBurnt)
                || selectedObject.name.Equals(sausage) || selectedObject.name.Equals(sausageBurnt))
            {
                // "Bacon_Burnt" also contains "Bacon", so the first test of each pair already
                // matches the burnt form.
                if (selectedObject.name.Contains(bacon) || selectedObject.name.Contains(baconBurnt))
                {
                    // A discard while the level's coins are zero or below also triggers the
                    // zero-coin discard achievement. The same check repeats in each branch.
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    Global.discardDishesIntoDustbinInALevel++;
                    // Ingredient upgrade slot 3 is bacon, slot 0 is eggs and slot 4 is sausage,
                    // the same slots PanItemDone uses. The charge is the price at the current
                    // upgradeLevel. For example, level 2 charges price[2].
                    IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3];
                    scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    // coinsLost is assigned, not added to, so it holds only the latest discard's
                    // price.
                    GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                }
                else if (selectedObject.name.Contains(eggs) || selectedObject.name.Contains(eggBurnt))
                {
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    Global.discardDishesIntoDustbinInALevel++;
                    IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                    scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                }
                else if (selectedObject.name.Contains(sausage) || selectedObject.name.Contains(sausageBurnt))
                {
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    Global.discardDishesIntoDustbinInALevel++;
                    IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
                    scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                }

                // Food still on a pan goes back to itemPos and the pan resets its own slot.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    selectedObject.transform.position = itemPos;
                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                }
                else if (selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains("Storage"))
                {
                    selectedObject.transform.position = itemPos;
                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                    selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                    selectedObject.GetComponent<IngredientDetails>().ID = -1;
                    selectedObject.GetComponent<IngredientDetails>().price = 0;
                    selectedObject.name = "Cooked Ingredients";
                    selectedObject.SetActive(false);
                }

                // Reads parent.parent, so the held object must sit two levels under a transform.
                // The auto cooker's own reset indexes are 0 eggs, 1 bacon, 2 sausage, which differ
                // from the upgrade slots used above.
                if (Global.isAutoCookerEnabledForBreakfast && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                {
                    if (selectedObject.name.Contains("Bacon"))
                    {
                        AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                    }
                    if (selectedObject.name.Contains("Eggs") || selectedObject.name.Contains(eggBurnt))
                    {
                        AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                    }
                    if (selectedObject.name.Contains("Sausage"))
                    {
                        AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                    }
                }

                // Puts back the scale held in scaleX/scaleY, then zeroes them and sets doScale.
                // Every discard path ends with these four steps before selectedObject is cleared.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0f;
                scaleY = 0f;
                doScale = true;
                selectedObject = null;
            }
            else if (selectedObject.name.Contains("Tomatoes_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
                     selectedObject.name.Contains("Toast_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
                     selectedObject.name.Contains("Beans_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
            {
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                // The ID read here is a fallback only. The branch is entered only when one of the
                // three prefixes matched, so one of the assignments below always replaces it with
                // upgrade slot 1, 2 or 5.
                int initID = selectedObject.GetComponent<IngredientDetails>().ID;
                if (selectedObject.name.Contains("Tomatoes_"))
                {
                    initID = 1;
                }
                else if (selectedObject.name.Contains("Toast_"))
                {
                    initID = 2;
                }
                else if (selectedObject.name.Contains("Beans_"))
                {
                    initID = 5;
                }
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[initID];
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0f;
                scaleY = 0f;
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
                scaleX = 0f;
                scaleY = 0f;
                doScale = true;
                selectedObject = null;
                // Dispensed-drink and side-dish discards also clear canMatchWithCustomers; the
                // tomato, toast, beans and pan branches leave it unchanged.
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
                scaleX = 0f;
                scaleY = 0f;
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
                scaleX = 0f;
                scaleY = 0f;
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
                scaleX = 0f;
                scaleY = 0f;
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
                scaleX = 0f;
                scaleY = 0f;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Item") && itemSelected != null)
            {
                itemSelected.GetComponent<SpriteRenderer>().sprite = null;
                itemSelected.SetActive(true);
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
                Global.discardDishesIntoDustbinInALevel++;
                // The price is read from ProductManager before ResetPlate and Reset run on that
                // same object.
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;
                itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
                itemSelected.GetComponent<ProductManager>().Reset();
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0f;
                scaleY = 0f;
                doScale = true;
                selectedObject = null;
            }
        }

        //Achievements
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    /// <summary>
    /// The dustbin accepts drops only while its BoxCollider is on.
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
    /// For every customer with a non-empty customerDetail, resets the scale of order icons added
    /// after the default children. Children are named with a BreakfastClips value turned to a
    /// string, for example the integer of SyrupSprite.
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                // Walks from the last child down to customerDefaultChildCount, so the customer's
                // own default children below that index are never touched.
                for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
                {
                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.PancakeMixSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.NailPolishAndRemoverSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.CameraSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.ForkAndSpoonSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.SaltAndPepper + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.SaltSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.BurnedItems + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.PepperSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.PlateHolderSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.BeansSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.ToolBoxSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.BikeCapSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.CoinsAndMoneyBagSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.SpoonSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.SyrupSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.CerealSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.ForkSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.SandCastleSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.BeachBallSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.ButterDishSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.FrisbeeSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.SurfBoardSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.HotDogSprite + ""
                        || CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.MixBowlSprite + "")
                    {
                        // Most icons share deliveryItemOrignalScale[0]. Paper uses [1], gold uses
                        // [2], and the hashed tag uses a fixed 0.9, and in each case z is set to
                        // 1.
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.PaperSprite + "")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.GoldSprite + "")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == (int)BreakfastClips.HashedTag + "")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Single-customer form of the reset above, with the same name-to-scale rules. customerID must
    /// be a valid index into Customers.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
            {
                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.PancakeMixSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.NailPolishAndRemoverSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.CameraSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.ForkAndSpoonSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.SaltAndPepper + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.SaltSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.BurnedItems + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.PepperSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.PlateHolderSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.BeansSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.ToolBoxSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.BikeCapSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.CoinsAndMoneyBagSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.SpoonSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.SyrupSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.CerealSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.ForkSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.SandCastleSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.BeachBallSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.ButterDishSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.FrisbeeSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.SurfBoardSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.HotDogSprite + ""
                        || CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.MixBowlSprite + "")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.PaperSprite + "")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.GoldSprite + "")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == (int)BreakfastClips.HashedTag + "")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(0.9f, 0.9f, 1);
                }
            }
        }
    }

    private void DisablePlateParticle()
    {
    }

    /// <summary>
    /// steamParticle is indexed in parallel with colaDispencer. Steam is turned on only for a slot
    /// whose product is coffee and whose sprite is showing.
    /// </summary>
    private void EnablePlateParticle()
    {
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            if (BeverageManager.instance.colaDispencer[i].GetComponent<ProductDetails>().ID == (int)BeverageType.Coffee && BeverageManager.instance.colaDispencer[i].GetComponent<SpriteRenderer>().enabled)
            {
                BeverageManager.instance.steamParticle[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Turns off every steam particle, whatever the slot holds.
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
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Slides the held object toward destinationPos at Global.traverseBackSpeed units per second,
    /// one step per frame end, and releases it once within 0.5 units. The Vector2 result sets the
    /// object's z to 0 on each step.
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
    /// These wrappers pass each mission check straight to MissionSystemManager with no local state.
    /// </summary>
    void CheckNoOfBreakfastServe2EggIn3Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBreakfastServe2EggIn3Seconds();
    }

    void CheckNoOfBreakfastServe2PancakeIn7Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBreakfastServe2PancakeIn7Seconds();
    }

    void CheckNoOfBreakfastServe2JuiceIn2Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBreakfastServe2JuiceIn2Seconds();
    }

    void CheckNoOfBreakfastServe4SausageIn6Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBreakfastServe4SausageIn6Seconds();
    }

    void CheckNoOfBreakfastCustomerServeIn1Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBreakfastCustomerServeIn1Seconds();
    }

    /// <summary>
    /// coinIndex counts from zero, so a value of 4 or more means at least five collections. For
    /// example, 4 stores 5 in the mission counter. Below that threshold the index is reset to 0. At
    /// or above it, the index is left unchanged here.
    /// </summary>
    void CheckNoOfBreakfastCoinsCollectFrom5CustomerIn5Seconds()
    {
        if (coinIndex >= 4)
        {
            Global.noOfBreakfastCoinsCollectFrom5CustomerIn5Seconds = coinIndex + 1;
            MissionSystemManager.instance.CheckNoOfBreakfastCoinsCollectFrom5CustomerIn5Seconds();
        }
        else
        {
            coinIndex = 0;
        }
    }

    /// <summary>
    /// Throws the held object away with no charge, then returns every slab to platesOrignalScale
    /// while keeping its z.
    /// </summary>
    public void DestroySelected()
    {
        if (selectedObject != null)
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
            scaleX = 0f;
            scaleY = 0f;
            doScale = true;
            selectedObject = null;
            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// True only when every slab's first child holds a product (ID other than -1). An empty slab
    /// array gives true.
    /// </summary>
    private bool CheckForAllPastaOnPlates()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productMan = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (productMan.productID == -1)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True only when each slab's Item has a dish and no two dishes share an ID. With three slabs
    /// holding 2, 5, 2 the list is {2, 5}, and 2 ≠ 3, so the result is false.
    /// </summary>
    private bool CheckTableTopForDifferentDishes()
    {
        List<int> distinctDishes = new List<int>();

        for (int i = 0; i < slab.Length; i++)
        {
            Transform item = slab[i].Find("Item");
            int productID = item.GetComponent<ProductManager>().productID;
            if (productID != -1)
            {
                if (distinctDishes.Count == 0)
                {
                    distinctDishes.Add(productID);
                }
                else if (!distinctDishes.Contains(productID))
                {
                    distinctDishes.Add(productID);
                }
            }
        }

        // Because -1 entries are skipped, an empty slab keeps the count below slab.Length, so
        // empty slabs count against the result.
        if (distinctDishes.Count == slab.Length)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Reports whether any food is left anywhere at level end. It checks slab dishes, smoothies,
    /// corn, frying pans and storage in that order, and stops at the first one found.
    /// </summary>
    public bool CheckForDishRemainAtLevelEnd()
    {
        bool isDishRemain = false;
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productManager = slab[i].Find("Item").GetComponent<ProductManager>();
            if (productManager.productID != -1)
            {
                isDishRemain = true;
                break;
            }
        }
        if (!isDishRemain)
        {
            for (int i = 0; i < smoothiesForCheckMission.Length; i++)
            {
                if (smoothiesForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
                {
                    isDishRemain = true;
                    break;
                }
            }
        }
        if (!isDishRemain)
        {
            for (int i = 0; i < cornForCheckMission.Length; i++)
            {
                if (cornForCheckMission[i].GetComponent<ProductDetails>().ID != -1)
                {
                    isDishRemain = true;
                    break;
                }
            }
        }
        if (!isDishRemain)
        {
            for (int i = 0; i < fryingPan.Length; i++)
            {
                // A pan counts only if both the pan and its food child are active.
                if (fryingPan[i].gameObject.activeSelf && fryingPan[i].GetChild(0).gameObject.activeSelf)
                {
                    isDishRemain = true;
                    break;
                }
            }
        }

        if (!isDishRemain)
        {
            for (int i = 0; i < storage.Length; i++)
            {
                IngredientDetails ingredientDetails = storage[i].GetChild(0).GetComponent<IngredientDetails>();
                if (ingredientDetails.ID != -1)
                {
                    isDishRemain = true;
                    break;
                }
            }
        }
        return isDishRemain;
    }

    /// <summary>
    /// The food on a pan is done (FryingPanDetails): the egg pans come first in fryingPan, the bacon pans from 4 and
    /// the sausage pans from 8, as the raw taps fill them. Cooked food is named and valued as the auto cooker names its
    /// own ("Eggs" 51, "Bacon" 54, "Sausage" 55) and shows the pan's cooked sprite; burnt food is "Egg_Burnt",
    /// "Bacon_Burnt" or "Sausage_Burnt" with the burnt sprite and ID -1, so no plate takes it.
    /// </summary>
    public void PanItemDone(Transform pan, bool burnt)
    {
        // A pan missing from fryingPan gives IndexOf -1 and is treated as an egg pan. For example,
        // index 5 gives kind 1 (bacon), slot 3 and ID 54.
        int kind = System.Array.IndexOf(fryingPan, pan) < 4 ? 0 : System.Array.IndexOf(fryingPan, pan) < 8 ? 1 : 2;
        int[] ids = { 51, 54, 55 }, slots = { 0, 3, 4 };
        string[] names = burnt ? new[] { "Egg_Burnt", "Bacon_Burnt", "Sausage_Burnt" } : new[] { "Eggs", "Bacon", "Sausage" };
        PizzaProductSpriteCombination[][] sprites = { fryingPanEggCombination, fryingPanBaconCombination, fryingPanSausageCombination };
        IngredientUpgrade ingredient = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[slots[kind]];
        Transform food = pan.GetChild(0);
        food.name = names[kind];
        // Sprite index 1 is the cooked image and 2 the burnt one, taken from the combination for
        // the ingredient's current upgrade level.
        food.GetComponent<SpriteRenderer>().sprite = sprites[kind][ingredient.upgradeLevel].sprite[burnt ? 2 : 1];
        IngredientDetails details = food.GetComponent<IngredientDetails>();
        details.ID = burnt ? -1 : ids[kind];
        // The price is set even for burnt food. XP is looked up by the cooked ID in both cases.
        details.price = ingredient.price[ingredient.upgradeLevel];
        details.XP = Ingredients.IngredientXP[ids[kind]];
    }

    //Check All to Empty
    public void CheckItemEggPan()
    {
        var app = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
        // With capacity 2 only fryingPan[0] and fryingPan[1] are checked, so the capacity must not
        // exceed the length of fryingPan.
        int capacity = app.capacity[app.upgradeLevel];
        bool isEmpty = true;
        for (int i = 0; i < capacity; i++)
        {
            var img = fryingPan[i].GetChild(0).gameObject.GetComponent<SpriteRenderer>();
            var ingDetails = fryingPan[i].GetChild(0).GetComponent<IngredientDetails>();
            if (img.sprite != null)
            {
                isEmpty = false;
                counterForEmptyGrill = 0;
                break;
            }
        }

        if (isEmpty)
        {
            counterForEmptyGrill++;
            // Six empty scans in a row set the flag. When CheckEmptyEggPan drives the scans, this
            // is about six seconds.
            if (counterForEmptyGrill >= 6)
            {
                Global.isBreakfastEggPanEmptyFor6Sec = true;
            }
        }
        else
        {
            // The flag is cleared as soon as any pan holds food.
            Global.isBreakfastEggPanEmptyFor6Sec = false;
        }
    }

    /// <summary>
    /// Scans once a second after an initial one-second wait, and stops for good once the flag turns
    /// true.
    /// </summary>
    IEnumerator CheckEmptyEggPan()
    {
        yield return new WaitForSeconds(1f);
        while (!Global.isBreakfastEggPanEmptyFor6Sec)
        {
            yield return new WaitForSeconds(1f);
            CheckItemEggPan();
        }
    }

    /// <summary>
    /// Waits one short moment so the egg object exists on the plate, then gives it the storage egg
    /// sprite if it has a SpriteRenderer.
    /// </summary>
    IEnumerator ChangeEggOnHotPlate(GameObject go)
    {
        yield return new WaitForSeconds(0.01f);
        if (go.GetComponent<SpriteRenderer>())
        {
            go.GetComponent<SpriteRenderer>().sprite = storageEggSprites;
        }
    }
}
