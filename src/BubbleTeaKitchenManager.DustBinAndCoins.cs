/*
 * Handles the kitchen's dustbin, the coin tutorial check, the sizes of customer order icons, the
 * boba steamer, the pretzel oven and the blenders for this manager. HandleDustBin reads the
 * dragged copy in selectedObject, and for most items also its counter source in itemSelected. It
 * picks a branch by substrings of the copy's name, sets a coin penalty and destroys the copy. It
 * then clears scaleX, scaleY and selectedObject and sets doScale. The boba steamer advances a
 * timer, bobaSteamerTimer, in 0.5 steps toward targetBobaSteamer through repeating invokes called
 * by method name, lighting green lamps as it goes and filling up to three boba slots. Blenders are
 * gated by JuiceMaker's ready flags, which StartBlender clears and the juice branch of
 * HandleDustBin sets again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class BubbleTeaKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Fires the collect-all-coins tutorial once exactly three coins are placed and showing; with
    /// two or four counted it does nothing. The tutorial flag is not set here, so the count runs
    /// again on every call until that flag is set.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        // Once the coin tutorial is done, the coins are not scanned at all.
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int coinsCollected = 0;
            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                // A coin counts only when its CoinValue has a placeID other than -1 and its
                // GameObject is active itself. Every entry in coinObj must carry a CoinValue, or
                // GetComponent returns null and this line throws.
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    coinsCollected++;
                }
            }
            if (coinsCollected == 3 && !Global.isCollectAllCoinsOnBoardingDone)
            {
                // The coroutine runs up to its first yield right away, so the tutorial display has
                // already been started when the flags below are set.
                StartCoroutine(DelayCoinCollect());
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;
                // Time.time is scaled game time, read here before DelayCoinCollect sets the time
                // scale to zero.
                OnBoarding.instance.timeBeforeOnBoarding = Time.time;
            }
        }
    }

    /// <summary>
    /// Starts the coin tutorial display, then freezes the game a quarter second later.
    /// WaitForSeconds counts scaled time, so the 0.25 passes before the freeze. This method never
    /// sets Time.timeScale back.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1));
        yield return new WaitForSeconds(0.25f);
        // With timeScale at 0, scaled time stops. Every WaitForSeconds wait and every
        // Time.deltaTime-driven movement then halts until something restores the scale.
        Time.timeScale = 0;
    }

    /// <summary>
    /// Discards the item being dragged when it is dropped on the dustbin. Branches are tried in
    /// order by name substring, so order matters. A name containing "SpecialItem2" also contains
    /// "Item" and must be caught before the final "Item" branch. The last branch that matches
    /// decides the penalty. GameManager.coinsLost is assigned, not added, so only the latest
    /// penalty is held. Every branch except the final "Item" branch, when itemSelected is null,
    /// destroys the copy and leaves selectedObject null. With no item selected the method does
    /// nothing.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            wrongDelivery = false;

            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
            // Juice glasses are matched first. The id starts as the glass's own
            // IngredientDetails.ID and is overwritten when the name matches one of the six juice
            // names. It selects the ingredient upgrade whose current price is charged.
            if (selectedObject.name.Contains("_Juice"))
            {

                // The sprite is cleared on the copy just before it is destroyed, so nothing of it
                // shows for the rest of this frame.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
                int judicemakeridentificationindex = 0;
                if (selectedObject.name.Contains("Blueberry_blackberry_Juice"))
                {
                    judicemakeridentificationindex = 0; id = 6;
                }
                else if (selectedObject.name.Contains("Coconut_Vanila_Juice"))
                {
                    judicemakeridentificationindex = 1; id = 3;
                }
                else if (selectedObject.name.Contains("Strawberry_Raspberry_Juice"))
                {
                    judicemakeridentificationindex = 2; id = 7;
                }
                else if (selectedObject.name.Contains("Taro_Lavender_Juice"))
                {
                    judicemakeridentificationindex = 3; id = 2;
                }
                else if (selectedObject.name.Contains("Lime_Matcha_Juice"))
                {
                    // Example: a name containing "Lime_Matcha_Juice" sets id to 1, so the penalty
                    // is ingredientUpgrade[1].price at that ingredient's current upgrade level.
                    judicemakeridentificationindex = 4; id = 1;
                }
                else if (selectedObject.name.Contains("Mango_PassionFruit_Juice"))
                {
                    judicemakeridentificationindex = 5; id = 4;
                }
                // The blender freed here is found through ingredientobject's parent JuiceDetails,
                // not through the dragged copy. Marking it ready lets StartBlender run it again.
                // These three lines must run before ingredientobject is cleared below.
                JuiceMaker.instance.isjuiceMakersReady[ingredientobject.transform.parent.GetComponent<JuiceDetails>().ID] = true;
                JuiceMaker.instance.juiceMakers[ingredientobject.transform.parent.GetComponent<JuiceDetails>().ID].juiceMakerJuiceEmpty.SetActive(true);
                ingredientobject.transform.parent.GetComponent<JuiceDetails>().isItemReady = false;
                ingredientobject = null;
                // Prices are per city. The upgrade is picked by Global.cityID and then by the id
                // chosen above.
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                // Discarding while holding zero or fewer coins sets a flag and asks for a Google
                // Play achievement check. Each discard also adds one to the per-level discard
                // count.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                // The text shows the penalty with a leading minus: a price of 5 reads "-5". The
                // animator trigger plays the deduction animation.
                scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                // The copy takes the stored scaleX and scaleY just before destruction. Destroy
                // only takes effect at the end of the frame.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                // Zeroing the stored scale and setting doScale prepares the scaling for the next
                // drag. The same four resets close the branches below.
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            else if (selectedObject.name.Contains("Fruit_Garnish_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) || selectedObject.name.Contains("WhippedCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
            {
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
                // Whichever of the two names matched sets the upgrade id: 5 for fruit garnish, 0
                // for whipped cream. This replaces the IngredientDetails value.
                if (selectedObject.name.Contains("Fruit_Garnish_"))
                { id = 5; }
                else if (selectedObject.name.Contains("WhippedCream_"))
                { id = 0; }

                // Throwing away whipped cream shows the cream spoon again.
                if (selectedObject.name.Contains("WhippedCream_"))
                { whipperedcreamSpoonOnIcecream.SetActive(true); }

                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];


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
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            else if (selectedObject.name.Contains("Boba_"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                if (selectedObject.name.Contains("Boba_"))
                {
                    // The steamer slot is chosen by the first digit found, checked as "1", then
                    // "2", then "3". A name holding several of these goes to the lowest slot
                    // tested.
                    if (selectedObject.name.Contains("1"))
                    {
                        // The slot is hidden, but its renderer and collider are switched back on.
                        // When the steamer fills it again, it shows and can be dragged without
                        // further setup.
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
                }

                scoreDeduction.text = "-" + 3;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = 3;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;

                // With the auto-cooker on, the steamer restarts with a target of 1. Ticks of 0.5
                // every 0.5 seconds reach it in two ticks, so a new boba comes about one second
                // later.
                if (Global.isAutoCookerEnabledForBubbleTea)
                {
                    targetBobaSteamer = 1;
                    StartAutomaticallyBobaSteamer();
                }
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

                // itemSelected must be set here, or these lines throw. It is cleared after its
                // reset so the next pick starts empty.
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
                // Clearing canMatchWithCustomers stops the discarded item from counting against
                // any order.
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Pretzel"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.transform.GetChild(0).GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.transform.GetChild(0).GetComponent<ProductDetails>().price;

                // The counter pretzel is hidden with its renderer re-enabled. Unlike the special
                // item, no parent component is reset.
                itemSelected.SetActive(false);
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
            else if (selectedObject.name.Contains("Baloon_"))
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

                itemSelected = null;
                isItemSelected = false;

                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Popcorn_"))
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

                itemSelected = null;
                isItemSelected = false;

                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Lolipop_"))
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

                itemSelected = null;
                isItemSelected = false;

                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("Cup_"))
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

                itemSelected = null;
                isItemSelected = false;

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
                    // The plate item is emptied: its sprite is cleared, it is shown, its juice
                    // flag is dropped, every child is hidden, and its own and the plate's
                    // renderers are switched on.
                    itemSelected.GetComponent<SpriteRenderer>().sprite = null;
                    itemSelected.SetActive(true);
                    itemSelected.GetComponent<ProductManager>().isjuicefilled = false;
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
                    // When the dragged product holds no ingredients, the penalty is appliance 1's
                    // capacity at its current upgrade level for this city. Otherwise it is the
                    // plate item's productPrice. The test reads the copy's ingredient list, while
                    // the price comes from the source.
                    if (selectedObject.GetComponent<ProductManager>().ingredientIDs.Count <= 0)
                    {
                        scoreDeduction.text = "-" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].capacity[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
                    }
                    else
                    {
                        scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                    }
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    if (selectedObject.GetComponent<ProductManager>().ingredientIDs.Count <= 0)
                    {
                        GameManager.coinsLost = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].capacity[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
                    }
                    else
                    {
                        GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;
                    }

                    // The plate and product resets must run before itemSelected is cleared,
                    // because both are reached through it.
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
        }
    }
    /// <summary>
    /// The dustbin takes drops only while its BoxCollider is on. These two methods are the switch
    /// for it.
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
    /// Puts every waiting customer's order icons back to their original size. Only customers whose
    /// customerDetail list exists and is not empty are visited. Children from index
    /// customerDefaultChildCount upward are treated as order icons. They are walked from the last
    /// one down, and each needs a ProductDetails.
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
                {
                    int currentfoodidingame = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.GetComponent<ProductDetails>().ID;
                    // Waffles, crêpes, omelettes, pancakes, toasts and both special items share
                    // scale entry 0. The second switch gives boba and balloon entry 3, gelato
                    // entry 4 and pretzel entry 2. An ID matching neither switch keeps its size
                    // unless a name check below applies. Z is always set to 1.
                    switch (currentfoodidingame)
                    {
                        case (int)BT_Food.WAFFLE1:
                        case (int)BT_Food.WAFFLE2:
                        case (int)BT_Food.WAFFLE3:
                        case (int)BT_Food.WAFFLE4:
                        case (int)BT_Food.WAFFLE5:
                        case (int)BT_Food.CRÊPE1:
                        case (int)BT_Food.CRÊPE2:
                        case (int)BT_Food.CRÊPE3:
                        case (int)BT_Food.CRÊPE4:
                        case (int)BT_Food.CRÊPE5:
                        case (int)BT_Food.OMELETTE1:
                        case (int)BT_Food.OMELETTE2:
                        case (int)BT_Food.OMELETTE3:
                        case (int)BT_Food.OMELETTE4:
                        case (int)BT_Food.OMELETTE5:
                        case (int)BT_Food.PANCAKE1:
                        case (int)BT_Food.PANCAKE2:
                        case (int)BT_Food.PANCAKE3:
                        case (int)BT_Food.PANCAKE4:
                        case (int)BT_Food.PANCAKE5:
                        case (int)BT_Food.TOAST1:
                        case (int)BT_Food.TOAST2:
                        case (int)BT_Food.TOAST3:
                        case (int)BT_Food.TOAST4:
                        case (int)BT_Food.TOAST5:
                        case (int)BT_Food.SPECIAL_ITEM1:
                        case (int)BT_Food.SPECIAL_ITEM2:
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                            break;

                    }
                    switch (currentfoodidingame)
                    {
                        case (int)BT_Food.BOBA:
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1);
                            break;
                        case (int)BT_Food.GELATO:
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[4], deliveryItemOrignalScale[4], 1);
                            break;
                        case (int)BT_Food.PRETZEL:
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                            break;
                        case (int)BT_Food.BALOON:
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1);
                            break;
                    }

                    // Popcorn and lollipop are matched by the child's name equal to the enum's
                    // integer value as text, not by ProductDetails.ID. These checks run after the
                    // switches, so they win over any size set above.
                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == ((int)BT_Food.POPCORN).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                    }

                    if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == ((int)BT_Food.LOLLIPOP).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same reset as the parameterless version, but for the single customer at index customerID.
    /// The index must be within CustomerHandler's Customers array.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
            {
                int currentfoodidingame = CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.GetComponent<ProductDetails>().ID;
                switch (currentfoodidingame)
                {
                    case (int)BT_Food.WAFFLE1:
                    case (int)BT_Food.WAFFLE2:
                    case (int)BT_Food.WAFFLE3:
                    case (int)BT_Food.WAFFLE4:
                    case (int)BT_Food.WAFFLE5:
                    case (int)BT_Food.CRÊPE1:
                    case (int)BT_Food.CRÊPE2:
                    case (int)BT_Food.CRÊPE3:
                    case (int)BT_Food.CRÊPE4:
                    case (int)BT_Food.CRÊPE5:
                    case (int)BT_Food.OMELETTE1:
                    case (int)BT_Food.OMELETTE2:
                    case (int)BT_Food.OMELETTE3:
                    case (int)BT_Food.OMELETTE4:
                    case (int)BT_Food.OMELETTE5:
                    case (int)BT_Food.PANCAKE1:
                    case (int)BT_Food.PANCAKE2:
                    case (int)BT_Food.PANCAKE3:
                    case (int)BT_Food.PANCAKE4:
                    case (int)BT_Food.PANCAKE5:
                    case (int)BT_Food.TOAST1:
                    case (int)BT_Food.TOAST2:
                    case (int)BT_Food.TOAST3:
                    case (int)BT_Food.TOAST4:
                    case (int)BT_Food.TOAST5:
                    case (int)BT_Food.SPECIAL_ITEM1:
                    case (int)BT_Food.SPECIAL_ITEM2:
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                        break;

                }
                switch (currentfoodidingame)
                {
                    case (int)BT_Food.BOBA:
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1);
                        break;
                    case (int)BT_Food.GELATO:
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[4], deliveryItemOrignalScale[4], 1);
                        break;
                    case (int)BT_Food.PRETZEL:
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                        break;
                    case (int)BT_Food.BALOON:
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1);
                        break;
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == ((int)BT_Food.POPCORN).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name == ((int)BT_Food.LOLLIPOP).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1);
                }
            }
        }
    }

    private void EnablePlateParticle()
    {
    }

    public void DisableAllParticles()
    {
    }

    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Slides a dragged item that was dropped where it cannot stay back towards destinationPos,
    /// where it was picked up, then finishes the drop through OnMouseUpCustom1, which puts the
    /// source back in place and destroys the dragged copy.
    /// </summary>
    IEnumerator TraverseBack()
    {
        // With nothing selected the coroutine ends at once and OnMouseUpCustom1 is not called.
        if (selectedObject != null)
        {
            // Movement stops within 0.5 units of the target rather than exactly on it. Each frame
            // moves at most Time.deltaTime times traverseBackSpeed, so with timeScale 0 the loop
            // waits forever without finishing the drop.
            while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
            {
                selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                yield return new WaitForEndOfFrame();
            }
            OnMouseUpCustom1();
        }
    }



    private void DisablePlateParticle()
    {
    }
    /// <summary>
    /// Lights the steamer's green lamps from a progress value. It compares LightTime against
    /// targetBobaSteamer divided by 1, 2, 3, 4 and 4.5, and the first threshold reached lights 5,
    /// 4, 3, 2 or 1 lamps counted from index 0. It only switches lamps on. Turning them off is left
    /// to the delivery and stop code, and greenlight needs at least five entries.
    /// </summary>
    private void Checktimerlight(float LightTime)
    {
        if (LightTime >= (targetBobaSteamer / 1f))
        {
            for (int i = 0; i < 5; i++)
            {
                if (!BobaSteamer.instance.greenlight[i].activeSelf)
                {
                    BobaSteamer.instance.greenlight[i].SetActive(true);
                }
            }
        }
        else if (LightTime >= (targetBobaSteamer / 2f))
        {
            for (int i = 0; i < 4; i++)
            {
                if (!BobaSteamer.instance.greenlight[i].activeSelf)
                {
                    BobaSteamer.instance.greenlight[i].SetActive(true);
                }
            }
        }
        else if (LightTime >= (targetBobaSteamer / 3f))
        {
            for (int i = 0; i < 3; i++)
            {
                if (!BobaSteamer.instance.greenlight[i].activeSelf)
                {
                    BobaSteamer.instance.greenlight[i].SetActive(true);
                }
            }

        }
        else if (LightTime >= (targetBobaSteamer / 4f))
        {
            BobaSteamer.instance.greenlight[0].SetActive(true);
            BobaSteamer.instance.greenlight[1].SetActive(true);

        }
        else if (LightTime >= (targetBobaSteamer / 4.5f))
        {
            BobaSteamer.instance.greenlight[0].SetActive(true);

        }

    }

    /// <summary>
    /// Starts the auto-cooker: steam particles and sound on, then StartBobaSteamerAutocooker called
    /// by name at once and every 0.5 seconds. StopAndresetSteamerAutocooker ends it with the same
    /// name string, so renaming that method breaks both calls.
    /// </summary>
    public void StartAutomaticallyBobaSteamer()
    {
        BobaSteamer.instance.bobasteamparticle.gameObject.SetActive(true);
        BobaSteamer.instance.bobasteamparticle.Play();
        SoundManager.instance.BobaSteamerSFX(true);
        InvokeRepeating("StartBobaSteamerAutocooker", 0f, 0.5f);
    }
    /// <summary>
    /// One auto-cooker tick. The 0.5 added each call matches the 0.5-second repeat, so
    /// bobaSteamerTimer tracks roughly seconds. Lamps are updated while the timer is above 0 and at
    /// most the target.
    /// </summary>
    public void StartBobaSteamerAutocooker()
    {
        bobaSteamerTimer = bobaSteamerTimer + 0.5f;

        //Light Check
        if (bobaSteamerTimer > 0 && bobaSteamerTimer <= targetBobaSteamer)
        {
            // Progress passed to Checktimerlight is the timer divided by a fifth of the target.
            bobatimerForLight = bobaSteamerTimer / (targetBobaSteamer / 5);
            Checktimerlight(bobatimerForLight);
        }
        //Light Check 

        //Delivery
        if (bobaSteamerTimer >= targetBobaSteamer)
        {
            // On reaching the target, the first empty slot of the three is filled. A second pass
            // checks whether any slot is still empty. The cooker stops only when all three hold
            // boba.
            bool completed = true;
            for (int i = 0; i < 3; i++)
            {
                if (!BobaSteamer.instance.boba[i].activeSelf)
                {
                    BobaSteamer.instance.boba[i].SetActive(true);
                    break;
                }
            }
            for (int i = 0; i < 3; i++)
            {
                if (!BobaSteamer.instance.boba[i].activeSelf)
                {
                    completed = false;
                    break;
                }
            }
            if (completed)
            {
                StopAndresetSteamerAutocooker();
            }



            // Lamps and timer are cleared after every delivery, so each boba waits the full target
            // again. When the cooker was just stopped, this repeats what the stop method already
            // did.
            for (int i = 0; i < 5; i++)
            {
                if (BobaSteamer.instance.greenlight[i].activeSelf)
                {
                    BobaSteamer.instance.greenlight[i].SetActive(false);
                }
            }

            bobaSteamerTimer = 0;
            bobatimerForLight = 0;
        }
        //Delivery

    }

    /// <summary>
    /// One tick of the hand-run steamer, cancelled by name in StopAndresetSteamer. Unlike the
    /// auto-cooker, lamps update only while the timer is strictly below the target.
    /// </summary>
    public void StartBobaSteamer()
    {
        bobaSteamerTimer = bobaSteamerTimer + 0.5f;
        //Light Check
        if (bobaSteamerTimer > 0 && bobaSteamerTimer < targetBobaSteamer)
        {
            bobatimerForLight = bobaSteamerTimer / (targetBobaSteamer / 5);
            Checktimerlight(bobatimerForLight);
        }
        //Light Check

        //Delivery
        if (bobaSteamerTimer >= targetBobaSteamer)
        {
            // Fills the first empty slot with a drop sound and counts it in bobaTimerCounter.
            // Three fills with no StopAndresetSteamer in between, since that resets the counter,
            // report to the mission system and restart the count. If all slots are full, nothing
            // is filled or counted, but the lamps and timer still reset.
            for (int i = 0; i < 3; i++)
            {
                if (!BobaSteamer.instance.boba[i].activeSelf)
                {
                    SoundManager.instance.PlaySFX(SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);
                    BobaSteamer.instance.boba[i].SetActive(true);
                    bobaTimerCounter++;
                    if (bobaTimerCounter >= 3)
                    {
                        MissionSystemManager.instance.BobaWithoutTakingFinger();
                        bobaTimerCounter = 0;
                    }
                    break;
                }
            }
            for (int i = 0; i < 5; i++)
            {
                if (BobaSteamer.instance.greenlight[i].activeSelf)
                {
                    BobaSteamer.instance.greenlight[i].SetActive(false);
                }
            }

            bobaSteamerTimer = 0;
            bobatimerForLight = 0;
            // In the WhileHolding tutorial step, the first boba moves the tutorial on to dragging
            // boba to a glass and stops the steamer.
            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WhileHolding)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WhileHolding);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragBobaToGlass);
                StopAndresetSteamer();
            }
        }
        //Delivery
    }
    /// <summary>
    /// Stops the auto-cooker. It leaves bobaTimerCounter and the switch-off graphic alone, which
    /// the hand-run stop below does change.
    /// </summary>
    private void StopAndresetSteamerAutocooker()
    {
        SoundManager.instance.BobaSteamerSFX(false);
        BobaSteamer.instance.bobasteamparticle.gameObject.SetActive(false);
        BobaSteamer.instance.bobasteamparticle.Stop();
        CancelInvoke("StartBobaSteamerAutocooker");


        for (int i = 0; i < 5; i++)
        {
            if (BobaSteamer.instance.greenlight[i].activeSelf)
            {
                BobaSteamer.instance.greenlight[i].SetActive(false);
            }
        }
        bobaSteamerTimer = 0;
        bobatimerForLight = 0;
    }
    /// <summary>
    /// Stops the hand-run steamer. It also resets the three-boba counter and shows the switched-off
    /// steamer graphic.
    /// </summary>
    private void StopAndresetSteamer()
    {
        SoundManager.instance.BobaSteamerSFX(false);
        bobaTimerCounter = 0;
        BobaSteamer.instance.bobasteamparticle.gameObject.SetActive(false);
        BobaSteamer.instance.bobasteamparticle.Stop();
        BobaSteamer.instance.bobaSteamerSwitchOFF.SetActive(true);
        CancelInvoke("StartBobaSteamer");


        for (int i = 0; i < 5; i++)
        {
            if (BobaSteamer.instance.greenlight[i].activeSelf)
            {
                BobaSteamer.instance.greenlight[i].SetActive(false);
            }
        }
        bobaSteamerTimer = 0;
        bobatimerForLight = 0;
    }

    /// <summary>
    /// Starts the pretzel oven only when PretzelOvenMaker allows it. During the TapOnPretzelOven
    /// step, it hides that step and ends the tutorial instead of showing a next one.
    /// </summary>
    void StartPretzelOven()
    {
        if (PretzelOvenMaker.instance.canStartpretzelOven)
        {
            PretzelOvenMaker.instance.StartingPretzelOven();
            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPretzelOven)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnPretzelOven);
                OnBoarding.instance.onBoardingPlaying = false;
            }
        }
    }

    /// <summary>
    /// Runs blender id only when it is marked ready. The flag is cleared right away, so taps during
    /// blending start no second run. The juice branch of HandleDustBin sets it back to ready.
    /// </summary>
    void StartBlender(int id) {
        if (JuiceMaker.instance.isjuiceMakersReady[id])
        {
            StartCoroutine(AnimnateInregrdientPicker(JuiceMaker.instance.juiceMakers[id].paritcledrag.transform, id));
            JuiceMaker.instance.isjuiceMakersReady[id] = false;
        }
    }

    /// <summary>
    /// Blender id at work: the fruit picked into it (picker) shows while it blends, for the
    /// blender appliance's preparation time at its upgrade level. Then the juice stands ready in
    /// place of the empty blender, to be dragged onto a glass. In the tutorial this ends the wait
    /// for the lime juice and asks for a glass.
    /// </summary>
    IEnumerator AnimnateInregrdientPicker(Transform picker, int id)
    {
        picker.gameObject.SetActive(true);
        // Appliance 0 of this city is the blender (UMApplianceId.bubbleTeaBlender).
        ApplianceUpgrade blender = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
        // The wait uses scaled time, so blending pauses while Time.timeScale is 0.
        yield return new WaitForSeconds(blender.preprationTime[blender.upgradeLevel]);
        picker.gameObject.SetActive(false);

        GameObject juice = JuiceMaker.instance.juiceMakers[id].juiceMakerJuice;
        JuiceMaker.instance.juiceMakers[id].juiceMakerJuiceEmpty.SetActive(false);
        // Taking the last juice hid it and switched its collider off; the new one shows and can be
        // taken.
        juice.SetActive(true);
        juice.GetComponent<SpriteRenderer>().enabled = true;
        juice.GetComponent<BoxCollider>().enabled = true;
        juice.transform.GetChild(0).gameObject.SetActive(true);
        juice.transform.parent.GetComponent<JuiceDetails>().isItemReady = true;

        // The "prepared" sound plays only while the menu system is in the in-game state.
        if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
        }
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitForLimeJuice)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WaitForLimeJuice);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnglass);
        }
    }

}
