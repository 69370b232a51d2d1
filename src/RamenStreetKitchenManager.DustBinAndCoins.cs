/*
 * Handles the player dropping a dragged object on the dust bin in the ramen kitchen, plus helpers
 * that restore, remove or count kitchen items. HandleDustBin sorts selectedObject (the dragged
 * object) by its name. It charges a coin penalty, which is shown through scoreDeduction and its
 * animator and stored in GameManager.coinsLost. It then bumps the discard counters, resets the
 * station the object came from (often itemSelected) and clears the selection along with the
 * scaleX/scaleY/doScale fields. EnableItem puts itemSelected back when a drag ends some other way,
 * and DestroySelected removes the dragged object without a charge. CheckForDishRemainAtLevelEnd
 * and HowManyPansAreFilled scan the slab and fryingPan arrays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class RamenStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every RamenStreetKitchenManager instance rather than held
    /// per object.
    /// </summary>
    [HideInInspector]
    public static bool ingredientSetOnPlate = false;

    /// <summary>
    /// Holds three entries, and index 0 holds 0, so a lookup at index 0 adds no waiting time.
    /// </summary>
    [HideInInspector]
    public static float[] increaseWaitingTime = { 0f, 10f, 15f };

    /// <summary>
    /// Does nothing to the kitchen when selectedObject is null. The name tests run in order, so an
    /// object is handled by the first branch it matches; for example a name containing both
    /// "SpecialItem2" and "Item" takes the SpecialItem2 branch. The two achievement checks at the
    /// end run on every call, even when nothing was held.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            // Cleared before any branch runs, so it is reset whichever kind of object is being
            // dumped.
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);

            // Noodles are matched by exact name, unlike most later branches, which use Contains.
            string ramenNameCookedIDString = "Noodles_Cooked";
            string ramenNameBurntIDString = "Noodles_Burnt";

            if (selectedObject.name.Equals(ramenNameCookedIDString) || selectedObject.name.Equals(ramenNameBurntIDString))
            {
                if (selectedObject.name.Contains(ramenNameCookedIDString) || selectedObject.name.Contains(ramenNameBurntIDString))
                {
                    //For TUTORIALS
                    if(GameManager.coinsCollected <= 0)
                    {
                        Global.isDishDumpInDustbinWhileEarningZero = true;
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    }
                    //Global mission
                    Global.discardDishesIntoDustbinInALevel++;
                    // The penalty is the price of ingredient upgrade slot 0 for the current city
                    // at its current level. For example, upgradeLevel 2 with prices {5, 8, 12}
                    // shows "-12" and sets coinsLost to 12.
                    IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                    scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                    scoreDeductionAnimator.SetTrigger("DeductTrigger");
                    // Assigned rather than added, so coinsLost holds only the latest deduction.
                    GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                }

                // When the noodles are still in a frying pan, they are moved back to itemPos and
                // the pan is reset. This branch moves the noodle object but does not destroy it.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    selectedObject.transform.position = itemPos;

                    selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                }

                // Restores the x/y scale kept in scaleX/scaleY, then zeroes both and sets doScale.
                // This same four-step reset closes most of the branches below.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);

                scaleX = 0f;
                scaleY = 0f;
                doScale = true;
                selectedObject = null;
            }

            else if (selectedObject.name.Contains("EggRolls_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
                     selectedObject.name.Contains("SoySauce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel) ||
                     selectedObject.name.Contains("BoiledEgg_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
                     selectedObject.name.Contains("Nori_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) ||
                     selectedObject.name.Contains("Onigiri_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
                     selectedObject.name.Contains("Katsu_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel))
            {
               // A topping enters this branch only when its name suffix equals the current upgrade
               // level of its slot. For example, with slot 2 at level 1, only a name containing
               // "EggRolls_1" matches.
               selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                //DeductionSection
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
                // The ID from IngredientDetails is replaced using the name prefix, so the price
                // comes from the same upgrade slot used in the match above: EggRolls 2, SoySauce
                // 8, BoiledEgg 3, Nori 5, Onigiri 1, Katsu 7.
                if (selectedObject.name.Contains("EggRolls_"))
                {
                    id = 2;
                }
                else if (selectedObject.name.Contains("SoySauce_"))
                {
                    id = 8;
                }
                else if (selectedObject.name.Contains("BoiledEgg_"))
                {
                    id = 3;
                }
                else if (selectedObject.name.Contains("Nori_"))
                {
                    id = 5;
                }
                else if (selectedObject.name.Contains("Onigiri_"))
                {
                    id = 1;
                }
                else if (selectedObject.name.Contains("Katsu_"))
                {
                    id = 7;
                }
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                //For TUTORIALS
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                //Global mission
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);

                // Unity's Destroy takes effect at the end of the frame, so clearing selectedObject
                // just below is what stops the rest of this call from using it.
                Destroy(selectedObject);
                
                scaleX = 0f;
                scaleY = 0f;
                doScale = true;
                selectedObject = null;
            }

            else if (selectedObject.name.Equals("Main Beverage"))
            {
                //For TUTORIALS
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                //Global mission
                Global.discardDishesIntoDustbinInALevel++;
                // Beverages are charged the price on the dragged object's ProductDetails.
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;
                
                // itemSelected is the dispenser cup the drink was dragged from. The
                // BeverageManager two parents up frees that dispenser by its BeverageDispenser ID,
                // and the cup is then shown again.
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
                // Stops the discarded object from being matched to a waiting customer.
                canMatchWithCustomers = false;
            }

            else if (selectedObject.name.Contains("Takoyaki_Plate") || selectedObject.name.Contains("Gyoza_Plate"))
            {
                //For TUTORIALS
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                //Global mission
                Global.discardDishesIntoDustbinInALevel++;
                // Appetizer plates are charged the productPrice on their own ProductManager.
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductManager>().productPrice;

                itemSelected.SetActive(false);
                itemSelected.GetComponent<ProductManager>().Reset();

                // The source plate is hidden and reset, then the PotatoWedgesManager two parents
                // up resets its station.
                itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();

                // With the auto oven on, dumping a gyoza plate starts another auto batch at once
                // and plays the fry particles. Takoyaki never restarts here.
                if (selectedObject.name.Contains("Gyoza_Plate") && Global.isAutoOvenEnabledForRamen)
                {
                    StartCoroutine(gyozaManager.PrepareGyozaAuto());

                    instance.GyozaAutoCookerFryParticle.GetComponent<ParticleSystem>().gameObject.SetActive(true);
                    instance.GyozaAutoCookerFryParticle.GetComponent<ParticleSystem>().Play();
                }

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
                //For TUTORIALS
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                //Global mission
                Global.discardDishesIntoDustbinInALevel++;
                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                itemSelected.SetActive(false);
                // The SpecialItem2 component on the source's parent resets that station before the
                // source sprite is turned back on.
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

			else if (selectedObject.name.Contains("KawaiiPlushies")||
			         selectedObject.name.Contains("ChocolateSticks")||
			         selectedObject.name.Contains("KitsuneMask")||
			         selectedObject.name.Contains("JapaneseFan"))
			{			
				//For TUTORIALS
				if (GameManager.coinsCollected <= 0)
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				//Global mission
				Global.discardDishesIntoDustbinInALevel++;
				// These items are charged their ProductDetails price. This branch resets no source
				// station and skips the scale restore before destroying the object.
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
				scoreDeductionAnimator.SetTrigger("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

				itemSelected = null;
				isItemSelected = false;
				Destroy(selectedObject);
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			}
			
            //Ingredient/Toppings/Sides on top of Items
            else if (selectedObject.name.Contains("Item") && itemSelected != null)
            {
                // Needs itemSelected, the plate's "Item" object. It and all of its children (the
                // toppings placed on it) are hidden, while the plate's own sprite is turned back
                // on.
                itemSelected.SetActive(false);
                for(int i = 0; i < itemSelected.transform.childCount; i++)
                {
                    itemSelected.transform.GetChild(i).gameObject.SetActive(false);
                }
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;

                //For TUTORIALS
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                }
                //Global mission
                Global.discardDishesIntoDustbinInALevel++;
                // The price is read from itemSelected's ProductManager, not from the dragged
                // object.
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;
           
                // The plate is reset first, then the plate item's ProductManager is reset.
                itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();

                itemSelected.GetComponent<ProductManager>().Reset();

                // When the parent is a "Plate", the emptied item is shown again and its
                // productPrice is set from appliance slot 3's preprationTime at that slot's level.
                if (itemSelected.transform.parent.name.Contains("Plate"))
                {
                    itemSelected.SetActive(true);
                    ApplianceUpgrade mM_APP_4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
                    itemSelected.GetComponent<ProductManager>().productPrice = mM_APP_4.preprationTime[mM_APP_4.upgradeLevel];
                }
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

        

        // Run after every call, so both checks see the discard counter already raised above.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }

    /// <summary>
    /// Counts coins that are active and whose placeID is not -1. The onboarding starts only when
    /// that count is exactly 2, so one or three coins do nothing. The whole check is skipped once
    /// the onboarding has been done.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int coinCount = 0;
            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    coinCount++;
                }
            }

            if (coinCount == 2)
            {
                if (!Global.isCollectAllCoinsOnBoardingDone)
                {
                    StartCoroutine(DelayCoinCollect());

                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.disableTimer = true;
                    // Records when the onboarding began and flags it as playing with its timer
                    // off.
                    OnBoarding.instance.timeBeforeOnBoarding = Time.time;
                }
            }
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the game freezes 0.25 s after the onboarding coroutine
    /// starts, before that coroutine's own 1.0 s delay has run out.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1.0f));
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0.0f;
    }

    /// <summary>
    /// Moves selectedObject toward destinationPos one step per frame until it is within 0.5 units,
    /// then completes the drop through OnMouseUpCustom1. For example, a speed of 20 at 60 fps moves
    /// it about 0.33 units per frame.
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

    public void CheckNoOfCustomerServedIn8Seconds()
    {
        MissionSystemManager.instance.Serve4CustomerIn8SecondsRamenStreet();
    }

    /// <summary>
    /// Stored in PlayerPrefs under the same key name. The getter returns string.Empty when the key
    /// has never been set.
    /// </summary>
    public static string itemIDAsiaStreat 
    { 
        get
        {
            return PlayerPrefs.GetString("itemIDAsiaStreat", string.Empty);
        }
        set
        {
            PlayerPrefs.SetString("itemIDAsiaStreat", value);
        }
    }


    /// <summary>
    /// Puts itemSelected back into view when a drag ends without a dump. isItemSelected and
    /// dontCheckForAppetizer are cleared even when itemSelected is null.
    /// </summary>
    public void EnableItem()
    {
        bool plateOccured = false;
        if (itemSelected != null)
        {
            // When the dragged source is a plate's "Item" object, the plate sprite is turned back
            // on.
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }

            // Setting dontCheckForAppetizer skips the appetizer restore. It is reset at the end of
            // this method, so it affects only one call.
            if (!dontCheckForAppetizer)

            {
                // A restored appetizer sets plateOccured, which keeps it visible in the moved
                // check below.
                if (itemSelected.transform.name.Equals("Gyoza_Plate") || itemSelected.transform.name.Equals("Takoyaki_Plate") )
                {
                    if (itemSelected.transform.parent != null)
                    {
                        itemSelected.SetActive(true);
                        plateOccured = true;
                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                        itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }

            //Particle restore
            if (itemSelected.name.Equals("Main Beverage"))
            {
                // Drinks get their parent's "Shadow" child shown again when that child exists.
                if (itemSelected.transform.parent != null)
                {
                    if (itemSelected.transform.parent.Find("Shadow") != null)
                    {
                        itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
                    }
                }
            }

            // After a move, an item on a PlateDetails plate stays hidden unless it was a restored
            // appetizer or the plate's ID is 4 or 5. In every other case the item is shown.
            if (moved)
            {
                if (itemSelected.transform.parent != null && itemSelected.transform.parent.GetComponent<PlateDetails>())
                {
                    if (!plateOccured && itemSelected.transform.parent.GetComponent<PlateDetails>().ID != 4 && itemSelected.transform.parent.GetComponent<PlateDetails>().ID != 5)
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
            }
            else
            {
                itemSelected.SetActive(true);
            }
            // The sprite is enabled on every path, including the path that has just deactivated
            // the object.
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
        }

        dontCheckForAppetizer = false;
        isItemSelected = false;
    }

    /// <summary>
    /// Discards the dragged object with no coin charge, then returns every slab to
    /// platesOriginalScale. Nothing happens when no object is selected.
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
                slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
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
    /// Turns the dust bin's BoxCollider on or off, which decides whether it can register drops.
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
    /// Returns true when any slab's "Item" has a productID other than -1. Failing that, it returns
    /// true when any active pan has an active first child. The pans are checked only if no plate
    /// dish was found. Every slab must have an "Item" child.
    /// </summary>
    public bool CheckForDishRemainAtLevelEnd()
    {
        bool plateDishesAvailable = false;
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager pM = slab[i].Find("Item").GetComponent<ProductManager>();
            if (pM.productID != -1)
            {
                plateDishesAvailable = true;
                break;
            }
        }

        if(!plateDishesAvailable)
        {

            for (int i = 0; i < fryingPan.Length; i++)
            {
                if (fryingPan[i].gameObject.activeSelf)
                {
                    if (fryingPan[i].GetChild(0).gameObject.activeSelf)
                    {
                        plateDishesAvailable = true;
                        break;
                    }
                }
            }
        }

        return plateDishesAvailable;
    }

    void CheckNoOfGyozaServe3In6Seconds()
    {
        MissionSystemManager.instance.CheckNoOframenGyozaServe3In6Seconds();
    }

    /// <summary>
    /// Counts only pans that are active, unlocked and not empty, so inactive pans never count.
    /// </summary>
    private int HowManyPansAreFilled()
    {
        int count = 0;

        for (int i = 0; i < fryingPan.Length; i++)
        {
            if (fryingPan[i].gameObject.activeSelf)
            {
                FryingPanDetails fpd = fryingPan[i].GetComponent<FryingPanDetails>();
                if (!fpd.IsEmpty && fpd.IsUnlocked)
                {
                    count = count + 1;
                }
            }
        }

        return count;
    }
}

/// <summary>
/// Groups seven Transform arrays, one for each layer. Because the class is marked serializable,
/// Unity can show and set these arrays in the inspector.
/// </summary>
[System.Serializable]
public class ItemPosition
{
    public Transform[] layer1;
    public Transform[] layer2;
    public Transform[] layer3;
    public Transform[] layer4;
    public Transform[] layer5;
    public Transform[] layer6;
    public Transform[] layer7;
}
