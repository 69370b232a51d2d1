/*
 * Discards whatever the player is dragging into the dust bin, charges a coin penalty, and returns
 * the kitchen objects involved to their idle state. HandleDustBin identifies the dragged copy
 * (selectedObject) by its GameObject name. It shows the penalty through scoreDeduction and
 * GameManager.coinsLost, bumps the discard counters, resets the source slot held in itemSelected,
 * destroys the copy and restores the saved scale fields. EnableItem and DestroySelected do the
 * same cleanup when a drag ends without a discard, and TraverseBack animates the copy home first.
 * The remaining members check slab and frying-pan contents, handle the coin onboarding pause, and
 * forward mission checks to MissionSystemManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public partial class BBQKitchenManager : MonoBehaviour
{
    public static float[] increaseWaitingTime = new float[] { 0, 10, 15 };
    public static bool ingredientSetOnPlate = false;

    /// <summary>
    /// Stored in PlayerPrefs as a comma-terminated list of product IDs, for example "3,7,", and
    /// empty until CheckForMainDishAsiaStreat first appends to it.
    /// </summary>
    public static string itemIDAsiaStreat
    {
        get { return PlayerPrefs.GetString("itemIDAsiaStreat", string.Empty); }
        set { PlayerPrefs.SetString("itemIDAsiaStreat", value); }
    }

    /// <summary>
    /// Must be called while selectedObject still refers to the dragged copy. The else-if chain is
    /// tested top to bottom, so order matters: the generic "Item" branch has to stay last, because
    /// a name such as "SpecialItem2" also contains "Item". A name that matches no branch is left in
    /// place and charged nothing.
    /// </summary>
    public void HandleDustBin()
    {
        // With nothing selected, no branch runs, but the achievement checks at the end still do.
        if (selectedObject != null)
        {
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

            string cookedIngredient = "PorkChops_" + "Cooked";
            string burntngredient = "PorkChops_" + "Burnt";

            // Exact name match against "PorkChops_Cooked" or "PorkChops_Burnt".
            if (selectedObject.name.Equals(cookedIngredient) || selectedObject.name.Equals(burntngredient))
            {
                if (selectedObject.name.Contains(cookedIngredient) || selectedObject.name.Contains(burntngredient))
                {
                    // The zero-coin achievement is evaluated before the penalty is applied, so it
                    // fires when the player already had 0 or fewer coins at the moment of
                    // discarding.
                    if (GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    Global.discardDishesIntoDustbinInALevel++;
                    // The penalty is the pork chop's price at its current upgrade level in the
                    // current city. For example, price {5, 8} at upgradeLevel 1 shows "-8".
                    IngredientUpgrade u = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                        [(int)IngredientsIDs.PorkChops];
                    scoreDeduction.text = "-" + u.price[u.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    // Overwritten rather than added to, here and in every other branch.
                    GameManager.coinsLost = u.price[u.upgradeLevel];
                }

                // A chop dragged out of a frying pan is moved back to itemPos and the pan is
                // reset. Unlike the other branches, this one does not destroy the object.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    selectedObject.transform.position = itemPos;
                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                }
                // Puts back the x/y scale saved when the drag began, keeping z. Zeroing
                // scaleX/scaleY and setting doScale afterwards is the same ending every branch
                // uses to clear that saved state.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            else if (selectedObject.name.Contains("HushPuppies_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                [(int)IngredientsIDs.HushPuppies].upgradeLevel) ||
                     selectedObject.name.Contains("BakedBeans_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                [(int)IngredientsIDs.BakedBeans].upgradeLevel) ||
                     selectedObject.name.Contains("GrilledCorn_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                [(int)IngredientsIDs.GrilledCorn].upgradeLevel) ||
                     selectedObject.name.Contains("GrilledZucchini_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                [(int)IngredientsIDs.Zucchini_1].upgradeLevel) ||
                     selectedObject.name.Contains("MashedPotato_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                [(int)IngredientsIDs.MashedPotato].upgradeLevel) ||
                     selectedObject.name.Contains("Bread_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade
                [(int)IngredientsIDs.Bread].upgradeLevel))
            {
                // Side dishes match when the name holds the ingredient prefix plus that
                // ingredient's current upgrade level, for example "BakedBeans_2" while BakedBeans
                // is at level 2.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                // The ID from IngredientDetails is only a fallback. The name-prefix chain below
                // replaces it, so the price lookup uses the IngredientsIDs slot that matches the
                // prefix.
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
                if (selectedObject.name.Contains("HushPuppies_"))
                {
                    id = (int)IngredientsIDs.HushPuppies;
                }
                else if (selectedObject.name.Contains("BakedBeans_"))
                {
                    id = (int)IngredientsIDs.BakedBeans;
                }
                else if (selectedObject.name.Contains("GrilledCorn_"))
                {
                    id = (int)IngredientsIDs.GrilledCorn;
                }
                else if (selectedObject.name.Contains("GrilledZucchini_"))
                {
                    id = (int)IngredientsIDs.Zucchini_1;
                }
                else if (selectedObject.name.Contains("MashedPotato_"))
                {
                    id = (int)IngredientsIDs.MashedPotato;
                }
                else if (selectedObject.name.Contains("Bread_"))
                {
                    id = (int)IngredientsIDs.Bread;
                }
                // Looks up the price for the resolved ingredient at its current level in the
                // current city, the same way the pork chop branch does.
                IngredientUpgrade u = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + u.price[u.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = u.price[u.upgradeLevel];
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
                // Beverages carry their own price on ProductDetails instead of taking it from
                // upgrade data.
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                // The source dispenser's ID tells its grand-parent BeverageManager which slot to
                // reset. The dispenser is then shown again before the references are cleared.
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
                // Stops the just-destroyed copy from being matched against customers.
                canMatchWithCustomers = false;
            }
            else if (selectedObject.name.Contains("CornDogPlate") || selectedObject.name.Contains("MacNCheesePlate"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductManager>().productPrice;
                // The source plate is hidden and its product cleared. The PotatoWedgesManager two
                // levels up is then reset.
                itemSelected.SetActive(false);
                itemSelected.GetComponent<ProductManager>().Reset();
                itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                // Discarding mac and cheese while the auto oven is on restarts automatic
                // preparation.
                if (selectedObject.name.Contains("MacNCheesePlate") && Global.isAutoOvenEnabledForBBQ)
                {
                    StartCoroutine(MacNCheeseManager.PrepareMacNCheeseAuto());
                }
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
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
                // SpecialItem2 source: hidden, then its parent's SpecialItem2 component is reset,
                // then its sprite renderer is re-enabled for the next appearance.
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
            else if (selectedObject.name.Contains("CottonCandy") || selectedObject.name.Contains("Lollipop") ||
                selectedObject.name.Contains("Mug") || selectedObject.name.Contains("Cap"))
            {
                // In this branch the scale is not restored and the source object is not reset;
                // only its reference is dropped.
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
            else if (selectedObject.name.Contains("Item") && itemSelected != null)
            {
                // Needs itemSelected to be non-null. The source product and all its children are
                // hidden, and the sprites of the product and of its plate are re-enabled.
                itemSelected.SetActive(false);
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
                // The price is read from the source's ProductManager before Reset on the following
                // lines clears it. Swapping that order would lose the penalty value.
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;
                itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
                itemSelected.GetComponent<ProductManager>().Reset();
                // A slot sitting on a tray is made active again after the reset. Plate slots stay
                // hidden.
                if (itemSelected.transform.parent.name.Contains("Tray"))
                {
                    itemSelected.SetActive(true);
                    ApplianceUpgrade u = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade
                        [(int)AppliancesIDs.Tray_1];
                    itemSelected.GetComponent<ProductManager>().productPrice = u.
                    preprationTime[u.upgradeLevel];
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
        // Runs on every call, including calls where nothing was discarded.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    /// <summary>
    /// Runs only until the collect-all-coins onboarding has been marked done. It counts coins that
    /// are active and assigned to a place (placeID not -1).
    /// </summary>
    private void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int coinCollected = 0;
            for(int i=0; i< CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if(CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 
                    && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    coinCollected++;
                }
            }
            // Exactly two placed coins start the onboarding. A count of one or three does nothing.
            if(coinCollected == 2 && !Global.isCollectAllCoinsOnBoardingDone)
            {
                // The onboarding timer is disabled and the start time is recorded so the
                // onboarding can track its own duration.
                StartCoroutine(DelayCoinCollect());                
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;
                OnBoarding.instance.timeBeforeOnBoarding = Time.time;
            }
        }        
    }

    /// <summary>
    /// Asks for the collect-coins onboarding with a 1 s delay. After 0.25 s of scaled time it sets
    /// Time.timeScale to 0, which freezes time-scaled gameplay until something restores it.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins,1f));
        yield return new WaitForSeconds(.25f);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Each frame, moves the dragged copy toward destinationPos at Global.traverseBackSpeed units
    /// per second. It stops once within 0.5 units rather than snapping exactly, then finishes the
    /// drag through OnMouseUpCustom1.
    /// </summary>
    IEnumerator TraverseBack()
    {
            if (selectedObject != null)
            {
                while (Vector2.Distance(selectedObject.transform.position, destinationPos) > .5f)
                {
                    selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                    yield return new WaitForEndOfFrame();
                }
                OnMouseUpCustom1();
            }
    }

    /// <summary>
    /// Each of these wrappers forwards a timed-serving mission check to the MissionSystemManager
    /// singleton.
    /// </summary>
    void CheckNoOfGreenTeaServedIn8Seconds()
    {
        MissionSystemManager.instance.CheckNoOfGreenTeaServedIn8Seconds();
    }

    void CheckNoOfTofuServedIn7Seconds()
    {
        MissionSystemManager.instance.CheckNoOfTofuServedIn7Seconds();
    }

    void CheckNoOfPuddingServedIn2Seconds()
    {
        MissionSystemManager.instance.CheckNoOfPuddingServedIn2Seconds();
    }

    void CheckNoOfBBQPork_N_ZucchiniServedIn10Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBBQPork_N_ZucchiniServedIn10Seconds();
    }

    void CheckNoOfBBQRootBeersServe3In6Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBBQRootBeersServe3In6Seconds();
    }

    void CheckNoOfBBQCornDogsServe3In6Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBBQCornDogsServe3In6Seconds();
    }

    void CheckNoOfBBQMac_N_CheeseServe3In6Seconds()
    {
        MissionSystemManager.instance.CheckNoOfBBQMac_N_CheeseServe3In6Seconds();
    }

    /// <summary>
    /// Undoes the hiding done when a drag started. It clears itemSelected and isItemSelected
    /// whether or not a source was set.
    /// </summary>
    public void EnableItem()
    {
        bool isPastaCorrectDelivered = false;
        if (itemSelected != null)
        {
            // Only an object named exactly "Item" re-shows its parent plate sprite here.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            // dontCheckForAppetizer suppresses the plate restore for one call only, because it is
            // reset to false at the end.
            if (!dontCheckForAppetizer)
            {
                // A corn dog or mac and cheese plate is fully re-shown, together with its first
                // child's sprite. The flag set here keeps the plate visible in the moved check
                // below.
                if (itemSelected.transform.name.Equals("MacNCheesePlate") || itemSelected.transform.name.Equals("CornDogPlate"))
                {
                    if (itemSelected.transform.parent != null)
                    {
                        itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected.SetActive(true);
                        isPastaCorrectDelivered = true;
                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            // A beverage's parent shadow is turned back on only when a "Shadow" child exists.
            if (itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent != null
                && itemSelected.transform.parent.Find("Shadow")!=null)
            {
                itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
            }
            // After a drag that moved, a product on a plate stays hidden. The exceptions are plate
            // IDs 4 and 5, or a plate just restored above. Any other case shows the product again.
            if (moved && itemSelected.transform.parent != null &&
                itemSelected.transform.parent.GetComponent<PlateDetails>())
            {
                if (!isPastaCorrectDelivered && itemSelected.transform.parent.GetComponent<PlateDetails>().ID != 4
                    && itemSelected.transform.parent.GetComponent<PlateDetails>().ID != 5)
                {
                    itemSelected.gameObject.SetActive(false);
                }
                else
                {
                    itemSelected.SetActive(true);
                }
            }
            else
            {
                itemSelected.SetActive(true);
            }
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
        }
        dontCheckForAppetizer = false;
        isItemSelected = false;
    }

    /// <summary>
    /// Ends a drag without a discard. It restores the copy's scale before destroying it, clears the
    /// saved scale, and puts every slab back to platesOrignalScale.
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
                slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
            }
        }
    }

    private void DisablePlateParticle()
    {
    }

    private void EnablePlateParticle()
    {
    }

    public void DisableAllParticles()
    {
    }

    /// <summary>
    /// These toggle the dust bin's BoxCollider, which decides whether the bin can receive drops.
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
    /// True when any slab's "Item" holds a product (productID not -1). Failing that, it is true
    /// when any active frying pan has an active first child. With empty arrays it returns false.
    /// </summary>
    public bool CheckForDishRemainAtLevelEnd()
    {
        bool isATleastOneDishMade = false;
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager productMgr = slab[i].Find("Item").GetComponent<ProductManager>();
            if (productMgr.productID != -1)
            {
                isATleastOneDishMade = true;
                break;
            }
        }
        if (!isATleastOneDishMade)
        {
            for (int i = 0; i < fryingPan.Length; i++)
            {
                if (fryingPan[i].gameObject.activeSelf && fryingPan[i].GetChild(0).gameObject.activeSelf)
                {
                    isATleastOneDishMade = true;
                    break;
                }
            }
        }
        return isATleastOneDishMade;
    }

    /// <summary>
    /// True only when every slab's first child holds a product. An empty slab array returns true.
    /// </summary>
    private bool CheckForAllPastaOnPlates()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager product = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (product.productID == -1)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True as soon as any slab's first child holds a product. An empty slab array returns false.
    /// </summary>
    private bool CheckForMainDishMade()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager product = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            if (product.productID != -1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Counts only pans that are active, unlocked and not empty.
    /// </summary>
    private int HowManyPansAreFilled()
    {
        int fillPansCount = 0;
        for (int i = 0; i < fryingPan.Length; i++)
        {
            if (fryingPan[i].gameObject.activeSelf)
            {
                FryingPanDetails fryingPanDetails = fryingPan[i].GetComponent<FryingPanDetails>();
                if (!fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked)
                {
                    fillPansCount++;
                }
            }
        }
        return fillPansCount;
    }

    /// <summary>
    /// Adds each slab product ID that is not yet stored to the persisted list, then asks for a
    /// mission check.
    /// </summary>
    private void CheckForMainDishAsiaStreat()
    {
        char[] delimeter = new char[] { ',' };
        string delimiter = new string(delimeter);
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager product = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            // Putting a comma before the whole list and around the ID matches only complete
            // entries. Starting from "3,7,", checking 7 searches ",3,7," for ",7,", finds it and
            // skips the ID, while 13 would not falsely match "3,".
            if (product.productID != -1 &&
                !(delimiter + itemIDAsiaStreat).Contains(delimiter + product.productID + delimiter))
            {
                itemIDAsiaStreat = itemIDAsiaStreat + product.productID + delimiter;
            }
        }
        string[] s = itemIDAsiaStreat.Split(delimeter, System.StringSplitOptions.RemoveEmptyEntries);
        MissionSystemManager.instance.CheckMissions();
    }

    /// <summary>
    /// Collects the distinct non-negative product IDs across slabs. It returns true only when their
    /// count equals the slab count, so every slab holds a different dish. Slabs holding 2, 5, 2
    /// give {2, 5}: 2 is not 3, so the result is false. An empty slab array returns true.
    /// </summary>
    private bool CheckTableTopForDifferentDishes()
    {
        List<int> dishes = new List<int>();
        for (int i = 0; i < slab.Length; i++)
        {
            Transform product = slab[i].Find("Item");
            if (dishes.Count == 0)
            {
                if (product.GetComponent<ProductManager>().productID >= 0)
                {
                    dishes.Add(product.GetComponent<ProductManager>().productID);
                }
            }
            else
            {
                if (product.GetComponent<ProductManager>().productID >= 0 &&
                    !dishes.Contains(product.GetComponent<ProductManager>().productID))
                {
                    dishes.Add(product.GetComponent<ProductManager>().productID);
                }
            }
        }

        if (dishes.Count == slab.Length)
        {
            return true;
        }
        return false;
    }
}
