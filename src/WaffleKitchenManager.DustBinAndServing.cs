/*
 * Handles what happens to a carried item when it is dropped on the dust bin or handed to a
 * customer in the waffle kitchen. HandleDustBin identifies the dropped object by its name, charges
 * its price as lost coins, destroys it and restores whatever it came from. CheckProductDelivery
 * enlarges a customer's matching order icon while an item is over it, and ResetCustomerOrderScale
 * shrinks the icons back. CheckProduct consumes a matching item, and ServeOrderedItem bills it and
 * completes the order once nothing is left. These paths share this class's drag state
 * (selectedObject, itemSelected, isItemSelected, scaleX, scaleY, doScale, matched), which each
 * clears after use.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class WaffleKitchenManager : MonoBehaviour
{
    #region IngredientActions
    /// <summary>
    /// Shows the picker object for a syrup or for ice cream again after its chunk was used or
    /// thrown away. Each picker array is indexed by that ingredient's current upgrade level in this
    /// city, read from a fixed upgrade slot: chocolate 1, strawberry syrup 5, maple 6, ice cream 7
    /// and blueberry 8. For example, with chocolate at upgrade level 2,
    /// chocolateSyrupPickerOn_Syrup[2] is activated. Any other id, the fruits included, matches no
    /// case and changes nothing.
    /// </summary>
    public void RestIngridientChunkAfterUsed(int id)
    {
        switch (id)
        {
            // The upgrade level is used directly as an array index, so each picker array needs an
            // entry for every level the upgrade can reach.
            case (int)IngridientType.Chocolate:
                chocolateSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].SetActive(true);
                break;
            case (int)IngridientType.Blueberry:
                blueberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].SetActive(true);
                break;
            case (int)IngridientType.MappleSyrup:
                mappleSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].SetActive(true);
                break;
            case (int)IngridientType.Strawberry:
                strawberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].SetActive(true);

                break;
            case (int)IngridientType.IceCream:
                icecreamPickerOn_icecream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].SetActive(true);

                break;
        }
    }
    #endregion
    #region CustomerActions
    /// <summary>
    /// Runs when the carried object is dropped on the dust bin. The object is classified by its
    /// GameObject name, testing the branches below in order, and the first match does the same
    /// work. It charges the item's price as coins lost, counts one discarded dish, destroys the
    /// object and resets whatever it came from. With nothing selected, only the two discard
    /// achievement checks at the end run.
    /// </summary>
    public void HandleDustBin()
    {
        if (selectedObject != null)
        {
            // wrongDelivery is cleared and the dump sound played before the name is examined. Both
            // therefore happen for any selected object, even one whose name matches no branch.
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
            #region IceCream_And_FruitsCheck

            //***Fruits***
            if (selectedObject.name.Contains("StrawBerry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) || selectedObject.name.Contains("Banana_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) || selectedObject.name.Contains("Blackberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
            {
                // A fruit counts only when its name carries the current upgrade level; with
                // strawberries at level 2 the name must contain "StrawBerry_2". A chunk of any
                // other level falls through to the later branches. Contains is case-sensitive,
                // which keeps "StrawBerry_" apart from "StrawberrySyrup_". The sprite is blanked
                // at once because Destroy only takes effect at the end of the frame.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                // The IngredientDetails ID is only a starting value. The name checks below replace
                // it with the fruit's upgrade slot (strawberry 3, banana 2, blackberry 4). The
                // outer condition guarantees that one of those checks matches.
                int id = selectedObject.GetComponent<IngredientDetails>().ID;

                if (selectedObject.name.Contains("StrawBerry_"))
                {
                    id = 3;
                }
                else if (selectedObject.name.Contains("Banana_"))
                {
                    id = 2;
                }
                else if (selectedObject.name.Contains("Blackberry_"))
                {
                    id = 4;
                }

                // iu is this fruit's upgrade entry for the current city. Its price list is indexed
                // by its own upgrade level, so a banana at level 1 is charged iu.price[1].
                IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                // Dumping while coinsCollected is zero or below raises the global flag and checks
                // the matching achievement. Every branch below repeats this check, and the discard
                // counter, in the same way.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                // The deduction label shows the price with a leading minus, for example "-5" for a
                // price of 5, and the animator trigger plays it. GameManager.coinsLost is assigned
                // rather than added to, so it holds the price of this dump only.
                scoreDeduction.text = "-" + iu.price[iu.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = iu.price[iu.upgradeLevel];

                // The object gets back the scale saved in scaleX and scaleY before it is
                // destroyed. Both values are then zeroed and doScale is set, so this class's
                // drag-scale state starts over. selectedObject is nulled last because every line
                // above still reads it.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                // Fruits have no case in RestIngridientChunkAfterUsed, so unlike the syrups no
                // picker is shown again here.
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            //***Syrups***
            else if (selectedObject.name.Contains("ChocolateSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Contains("StrawberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) || selectedObject.name.Contains("MapleSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel) || selectedObject.name.Contains("BlueberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel))
            {
                // Syrups follow the fruit pattern, with current-level names built from
                // "ChocolateSyrup_", "StrawberrySyrup_", "MapleSyrup_" and "BlueberrySyrup_".
                // These map to upgrade slots 1, 5, 6 and 8.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
                // origId keeps the IngredientDetails ID before the name mapping overwrites id.
                // RestIngridientChunkAfterUsed switches on IngridientType values, so it receives
                // this ID and not the upgrade slot.
                int origId = id;

                if (selectedObject.name.Contains("ChocolateSyrup_"))
                {
                    id = 1;
                }
                else if (selectedObject.name.Contains("StrawberrySyrup_"))
                {
                    id = 5;
                }
                else if (selectedObject.name.Contains("MapleSyrup_"))
                {
                    id = 6;
                }
                else if (selectedObject.name.Contains("BlueberrySyrup_"))
                {
                    id = 8;
                }

                IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + iu.price[iu.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = iu.price[iu.upgradeLevel];

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                
                // The picker comes back only after the chunk has been destroyed. It is picked by
                // the same upgrade level that matched the name, so the picker that reappears
                // belongs to the dumped chunk's level.
                RestIngridientChunkAfterUsed(origId);
                
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            //***Wafflemaker***
            else if (selectedObject.name.Contains("IngredientWaffle"))
            {
                // Names containing "IngredientWaffle" are tested before the plain "Waffle" branch
                // further down, which would also match them. The price comes straight from
                // IngredientDetails, not from the upgrade table.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + selectedObject.GetComponent<IngredientDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<IngredientDetails>().price;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);

                // When storageIngridient is set, the BoxCollider on its parent is switched on
                // again. The reference is then dropped, and shouldMove is cleared with it.
                if (storageIngridient != null)
                {
                    storageIngridient.transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
                }

                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                shouldMove = false;
                storageIngridient = null;
            }
            #endregion
            #region IceCream
            else if (selectedObject.name.Contains("IceCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel))
            {
                // Ice cream matches only at its current upgrade level, read from slot 7. The same
                // slot is the fixed id used for its price. After the destroy, its picker is
                // restored through RestIngridientChunkAfterUsed.
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                int id = 7;

                IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + iu.price[iu.upgradeLevel];
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = iu.price[iu.upgradeLevel];

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                RestIngridientChunkAfterUsed((int)IngridientType.IceCream);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            #endregion
            #region Beverage
            //***Beverage***
            else if (selectedObject.name.Equals("Main Beverage"))
            {
                // The drink must be named exactly "Main Beverage", since Equals is used here and
                // not Contains. Its price comes from ProductDetails on the dragged object.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductDetails>().price;

                // itemSelected is dereferenced here without a null check, so a carried drink needs
                // itemSelected pointing at its dispenser. The dispenser is reset by its ID through
                // the BeverageManager two parents up and then shown again. These are the same
                // steps CheckProduct takes after a delivered hot chocolate.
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
            //***SpecialItem2***
            else if (selectedObject.name.Contains("SpecialItem2"))
            {
                // SpecialItem2 is tested before the final "Item" branch, whose check would match
                // this name too. itemSelected is hidden and its parent's SpecialItem2 is reset, as
                // CheckProduct does after a delivered cupcake. itemSelected must be set here as
                // well.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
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
            #endregion
            #region WaffleSlab
            else if (selectedObject.name.Contains("Slab"))
            {
                // "Slab" is tested before "Waffle", so a name containing both words takes this
                // branch. The price comes from ProductManager.productPrice on the dragged object.
                // The ProductManager on itemSelected is reset, and WaffleSlab is shown again after
                // the destroy.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + selectedObject.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<ProductManager>().productPrice;


                itemSelected.GetComponent<ProductManager>().Reset();
                itemSelected = null;
                isItemSelected = false;
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;

            WaffleSlab.SetActive(true);
        }
            #endregion
            #region Waffle
            //*** Waffle***
            else if (selectedObject.name.Contains("Waffle"))
            {
                // Waffle pieces reach this branch only after the waffle-maker and slab tests have
                // failed. The name is copied into a local first, because
                // WaffleMaker.instance.Reset takes it while selectedObject is nulled a few lines
                // later.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                scoreDeduction.text = "-" + selectedObject.GetComponent<IngredientDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<IngredientDetails>().price;

                itemSelected = null;
                isItemSelected = false;
                string name = selectedObject.name.ToString();
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                WaffleMaker.instance.Reset(name);                
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
                shouldMove = false;
                canMatchWithCustomers = false;
            }
            #endregion
            #region shake
            //***MilkShake***
            else if (selectedObject.name.Contains("VanilaMilkShake"))
            {
                // Milkshakes are carried copies, so there is no source to reset: only the copy is
                // destroyed and the drag state cleared. The vanilla name is matched without a
                // trailing underscore; the chocolate one is matched with it.
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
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
            else if (selectedObject.name.Contains("ChocolateMilkShake_"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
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
            #endregion
            #region FinalDishHandling
            else if (selectedObject.name.Contains("Item") && itemSelected != null)
            {
                // A plated dish is any remaining name containing "Item" while itemSelected is set.
                // The plate item in itemSelected, not the dragged copy, is emptied: its sprite is
                // cleared, every child layer hidden, and the renderers of the item and its plate
                // switched back on.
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

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;


                // The price is read from the ProductManager on itemSelected. Only after that are
                // the plate and the product reset.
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
            #endregion
        }


        // These two achievement checks run on every call, including when nothing was selected or
        // no branch matched.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);

        #region GPAchievement.discard10DishesIntoTheRecycleBinInOneLevel
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
        #endregion
    }

    /// <summary>
    /// Switches the dust bin's BoxCollider on; DisableDustBinCollider below switches it off.
    /// CheckProduct also enables it directly when the level 15 lesson ends.
    /// </summary>
    public void EnableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = true;
    }
    public void DisableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = false;
    }
    #endregion
    #region CheckProductDelivery

    /// <summary>
    /// Highlights the order icons that the dragged item would satisfy. It walks the active icons
    /// from the last child down to customerDefaultChildCount and enlarges every one whose ID
    /// matches. The returned entry holds the last icon enlarged, which is the lowest index,
    /// together with its unhighlighted scale. With no match, objTransform and isScaleCustomer stay
    /// as a fresh ScaledDeliveryItems has them.
    /// </summary>
    private ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {
        
        ScaledDeliveryItems scaledItems = new ScaledDeliveryItems();
        // A customer with no children past the default ones gets the empty entry back.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {
                // Inactive icons are skipped here; CheckProduct compares them as well.
                if (customer.GetChild(i).gameObject.activeSelf)
                {
                    int childId = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                    // A plated waffle dish carries ProductManager and is compared by productID.
                    // Other items are compared by their ProductDetails ID. For dishes,
                    // originalScale is set to slot 0 for every active icon visited, matching or
                    // not.
                    if (item.GetComponent<ProductManager>())
                    {
                        if (scaledItems != null)
                            scaledItems.originalScale = deliveryItemOrignalScale[0];

                        if (item.GetComponent<ProductManager>().productID == childId)
                        {
                            
                            // Dish icons grow by a factor, capped at the original scale times
                            // scaleOnDrag. With an original of 0.5 and scaleOnDrag 1.2, the first
                            // call gives 0.6, which is already the cap. Later calls compute 0.72
                            // and are clamped back to 0.6, so repeated calls hold the icon at its
                            // cap, and the lower bound keeps it at 0.5 or above.
                            float newScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);
                            float newScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], deliveryItemOrignalScale[0] * scaleOnDrag);

                            customer.GetChild(i).transform.localScale = new Vector3(newScaleX, newScaleY, customer.GetChild(i).transform.localScale.z);
                            scaledItems.objTransform = customer.GetChild(i).transform;
                            scaledItems.originalScale = deliveryItemOrignalScale[0];
                            scaledItems.isScaleCustomer = true;

                        }
                    }
                    else if (item.GetComponent<ProductDetails>())
                    {
                        switch (childId)
                        {
                            // The drink and cupcake icons use slots 1 to 4 of
                            // deliveryItemOrignalScale and an additive cap: the original plus
                            // maxScaledSizeOfDeliveryItem. With an original of 0.3, scaleOnDrag
                            // 1.5 and a cap size of 0.12, the icon computes 0.45 and is clamped to
                            // 0.42.
                            case 368:

                                if (item.GetComponent<ProductDetails>().ID == 368)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[1];

                                    
                                    float newScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    float newScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);

                                    customer.GetChild(i).transform.localScale = new Vector3(newScaleX, newScaleY, customer.GetChild(i).transform.localScale.z);

                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[1];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 369:

                                if (item.GetComponent<ProductDetails>().ID == 369)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[2];

                                    float newScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
                                    float newScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);

                                    customer.GetChild(i).transform.localScale = new Vector3(newScaleX, newScaleY, customer.GetChild(i).transform.localScale.z);
                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[2];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 370:
                                if (item.GetComponent<ProductDetails>().ID == 370)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[3];

                                    float newScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
                                    float newScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);

                                    customer.GetChild(i).transform.localScale = new Vector3(newScaleX, newScaleY, customer.GetChild(i).transform.localScale.z);

                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[3];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 371:
                                // maxScaledSizeOfDeliveryItem is set to 0.12 whenever an active
                                // cupcake icon is visited, even if the dragged item is not a
                                // cupcake. The field keeps that value, so from then on the caps
                                // for 368 to 370 use it too.
                                maxScaledSizeOfDeliveryItem = 0.12f;

                                if (item.GetComponent<ProductDetails>().ID == 371)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[4];

                                    float newScaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[4], deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem);
                                    float newScaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[4], deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem);

                                    customer.GetChild(i).transform.localScale = new Vector3(newScaleX, newScaleY, customer.GetChild(i).transform.localScale.z);

                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[4];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        // The entry is returned whether or not anything was enlarged; only a match fills
        // objTransform and sets isScaleCustomer.
        return scaledItems;
    }    
    #endregion
    #region CheckProduct

    /// <summary>
    /// Matches a handed-over item against the order icons of a customer: the children past
    /// CustomerHandler.customerDefaultChildCount, each carrying the ProductDetails of an ordered
    /// product. A waffle dish from a plate (ProductManager) matches by its productID; the red velvet
    /// hot chocolate (368), the vanilla (369) and chocolate (370) milkshakes and the cupcake (371)
    /// match by their ProductDetails ID. A match bills the customer, updates quests and counters,
    /// removes the icon and sends the customer away once nothing is left to serve. One item serves
    /// one icon. Sets matched, which the callers read right after.
    /// </summary>
    void CheckProduct(Transform customer, Transform item)
    {
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // Walks the order icons from the last one down, so destroying a matched icon does not
            // shift the ones still to be visited.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {
                // matched is only ever set in this method, never cleared, so callers must clear it
                // before calling. If it is already true on entry, no icon is examined and only the
                // scale reset at the end runs.
                if (matched)
                {
                    break;
                }
                // Every icon past the default children must carry ProductDetails, since its ID is
                // read before any other check.
                int no = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                if (item.GetComponent<ProductManager>())
                {
                    if (item.GetComponent<ProductManager>().productID == no)
                    {
                        // The daily quest dish event fires first, then the plate is freed.
                        // ServeOrderedItem then bills the dish's productPrice and XP, before the
                        // icon is destroyed. The icon's own ID, no, is the value ServeOrderedItem
                        // removes from the order list.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                        // Every waffle dish is served on a plate, which is free again.
                        item.parent.GetComponent<PlateDetails>().ResetPlate();

                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY); //Food delivery audio played
                        ServeOrderedItem(customer, no, item.GetComponent<ProductManager>().productPrice, item.GetComponent<ProductManager>().XP);

                        // Serving the dish ends the serve step of the street's lessons: level 1
                        // goes on to collecting the coins, level 5 to the dome plates, and level 15
                        // is over.
                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ServeWaffleToCustomer && OnBoarding.instance.onBoardingPlaying)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ServeWaffleToCustomer);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
                            Global.isLevel_1_OnboardingInWaffleStreetDone = true;
                        }
                        else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragIceCreamDishToCustomer && OnBoarding.instance.onBoardingPlaying)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragIceCreamDishToCustomer);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DomePlate);
                        }
                        else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ServeWaffleToCustomer_level15 && OnBoarding.instance.onBoardingPlaying)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ServeWaffleToCustomer_level15);
                            OnBoarding.instance.onBoardingPlaying = false;
                            OnBoarding.instance.disableTimer = false;
                            dustbin.GetComponent<BoxCollider>().enabled = true;
                            // The customer clock is moved back: startTime becomes the current time
                            // minus timeBeforeOnBoarding minus a further 2. For example, at
                            // Time.time 50 with timeBeforeOnBoarding 30, startTime becomes 18. The
                            // dust bin collider and the timer are switched back on in the same
                            // step.
                            CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
                            Global.isLevel_15_OnboardingInWaffleStreetDone = true;
                        }

                        // The dish is taken off the plate: the plate item is shown again empty,
                        // its layers hidden, and the order icon removed.
                        item.gameObject.SetActive(true);
                        // Every customer's order icons are shrunk back before this customer's
                        // matched icon is destroyed.
                        ResetCustomerOrderScale();
                        for (int j = 0; j < item.childCount; j++)
                        {
                            item.GetChild(j).gameObject.SetActive(false);
                        }
                        item.GetComponent<SpriteRenderer>().sprite = null;
                        Destroy(customer.GetChild(i).transform.gameObject);
                        isItemSelected = false;

                        // The dragged copy gets its saved scale back and is destroyed, exactly as
                        // in HandleDustBin. ProductManager.Reset on the plate item runs last,
                        // after matched is set.
                        if (selectedObject != null)
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        matched = true;
                        item.GetComponent<ProductManager>().Reset();
                    }
                }
                else if (item.GetComponent<ProductDetails>())
                {
                    switch (no)
                    {
                        // Red velvet hot chocolate from a dispenser.
                        case 368:
                            if (item.GetComponent<ProductDetails>().ID == 368)
                            {
                                // Drinks count toward the Beverages daily quest and
                                // totalNoOfDrinksServed before billing. The quest counters grow
                                // only when the player is eligible, online, has
                                // levelCompletedForQuest at 6 or more (0 when unset) and has
                                // finished the quest onboarding. The per-location counter grows
                                // only when this city is the current quest location.
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
                                Global.totalNoOfDrinksServed++;
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalDrinksServed++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.totalDrinksServedInLoc++;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY); //Beverage delivery audio played
                                ServeOrderedItem(customer, no, item.GetComponent<ProductDetails>().price, item.GetComponent<ProductDetails>().XP);
                                Global.itemServed = "red_velvet_hot_chocolate";

                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int j = 0; j < item.childCount; j++)
                                {
                                    // A dish only has its layers hidden, but the drink item's
                                    // children are destroyed.
                                    Destroy(item.GetChild(j).gameObject);
                                }
                                Destroy(customer.GetChild(i).transform.gameObject);
                                isItemSelected = false;

                                if (itemSelected != null)
                                {
                                    // The dispenser the drink came from is reset by its ID through
                                    // the BeverageManager two parents up.
                                    itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
                                    itemSelected.SetActive(true);
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                matched = true;
                            }
                            break;

                        // Milkshakes are taken from the menu, which stays as it is: only the
                        // carried copy is used up.
                        case 369:
                        case 370:
                            if (item.GetComponent<ProductDetails>().ID == no)
                            {
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
                                Global.totalNoOfDrinksServed++;
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalDrinksServed++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.totalDrinksServedInLoc++;
                                }
                                // 369 also raises NoOfVanillaShakesServed; 370 only sets
                                // itemServed.
                                if (no == 369)
                                {
                                    Global.NoOfVanillaShakesServed++;
                                    Global.itemServed = "vanilla_milkshake";
                                }
                                else
                                {
                                    Global.itemServed = "chocolate_milkshake";
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);
                                ServeOrderedItem(customer, no, item.GetComponent<ProductDetails>().price, item.GetComponent<ProductDetails>().XP);

                                ResetCustomerOrderScale();
                                Destroy(customer.GetChild(i).transform.gameObject);
                                isItemSelected = false;
                                itemSelected = null;

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                matched = true;
                            }
                            break;

                        // Cupcake, the street's special item. It is credited only while it is
                        // ordered and its time is not over, and it never touches the outstanding
                        // item count or sends the customer away.
                        case 371:
                            if (item.GetComponent<ProductDetails>().ID == 371)
                            {
                                // The quest event and the special_item_sold analytics event are
                                // sent as soon as the IDs match. This happens before the checks
                                // below decide whether the cupcake is credited.
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
                                MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                if (moveCustomer.customerOrderedSpecialItem != null)
                                {
                                    // Only the first entry of customerOrderedSpecialItem is
                                    // consulted. The served flags are indexed by
                                    // MoveCustomer.customerID, while the bill and XP use
                                    // CustomerID.ID. Both records are written here directly
                                    // instead of going through ServeOrderedItem.
                                    if (moveCustomer.customerOrderedSpecialItem[0].IsOrdered && !moveCustomer.customerOrderedSpecialItem[0].IsTimeOver)
                                    {
                                        moveCustomer.customerOrderedSpecialItem[0].IsServed = true;
                                        CustomerHandler.instance.customerDetails[moveCustomer.customerID].IsServedSpecialItem = true;
                                        CustomerHandler.instance.customerDetailsForTotal[moveCustomer.customerID].IsServedSpecialItem = true;

                                        int cID = customer.GetComponent<CustomerID>().ID;
                                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                        int noOfCoins = item.GetComponent<ProductDetails>().price;
                                        int NoOfExperiencePoint = item.GetComponent<ProductDetails>().XP;
                                        CustomerHandler.instance.customerDetails[cID].BillAmount += noOfCoins;
                                        CustomerHandler.instance.customerDetailsForTotal[cID].BillAmount += noOfCoins;
                                        CustomerHandler.instance.customerDetails[cID].XP += NoOfExperiencePoint;
                                        CustomerHandler.instance.customerDetailsForTotal[cID].XP += NoOfExperiencePoint;
                                        wrongDelivery = false;
                                        Global.NoOfCupCakesServed++;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER); //Appetizers delivery audio played

                                        moveCustomer.DestroySpecialItem();

                                        // These Global values mirror the end of ServeOrderedItem:
                                        // the ordered count comes from the total record, and
                                        // served equals total minus what is left.
                                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered;
                                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[cID].ItemName;
                                        Global.itemServed = "cupcake";
                                    }
                                }

                                // The carried cupcake is used up whether or not it was credited.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int k = 0; k < item.childCount; k++)
                                {
                                    Destroy(item.GetChild(k).gameObject);
                                }
                                isItemSelected = false;

                                if (itemSelected != null)
                                {
                                    // The special item's source is hidden, and its parent's
                                    // SpecialItem2 is reset after the delivery.
                                    itemSelected.SetActive(false);
                                    itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                matched = true;
                            }
                            break;
                    }
                }
            }
        }
        // After any match, every scaled customer gets its original scale back.
        if (matched == true)
        {
            // Every entry of scaleCustomers gets its original X and Y back, with Z fixed at 1, and
            // customerScaledObj is cleared. The order icons of all customers are then shrunk as
            // well.
            for (int i = 0; i < scaleCustomers.Length; i++)
            {
                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                customerScaledObj = null;
            }
            ResetCustomerOrderScale();
        }
    }

    /// <summary>
    /// Bills one ordered item to the customer and takes it off the order. While items remain, the
    /// customer gets back increaseWaitingTime[items left] of patience, capped at the patience the
    /// order started with. Once nothing is left the customer is served: counters, quests, a tip of
    /// 4 when more than half of the patience is left, a voice line, and then either the special
    /// item is offered or the customer leaves.
    /// </summary>
    void ServeOrderedItem(Transform customer, int no, int noOfCoins, int NoOfExperiencePoint)
    {
        // The tip stays 0 unless the order is completed with more than half of its patience left.
        int amountOfTip = 0;
        // cID, read from CustomerID, indexes both customerDetails, the live order, and
        // customerDetailsForTotal, the order as placed. Bill and XP are added to both.
        int cID = customer.GetComponent<CustomerID>().ID;
        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
        CustomerHandler.instance.customerDetails[cID].BillAmount += noOfCoins;
        CustomerHandler.instance.customerDetails[cID].XP += NoOfExperiencePoint;
        CustomerHandler.instance.customerDetailsForTotal[cID].BillAmount += noOfCoins;
        CustomerHandler.instance.customerDetailsForTotal[cID].XP += NoOfExperiencePoint;

        // Example: three items ordered. The first delivery removes its ID, size becomes 2 and
        // WaitingTime grows by increaseWaitingTime[2]. The second uses increaseWaitingTime[1], and
        // the third brings size to 0 so the customer is served. increaseWaitingTime therefore
        // needs an entry at every index from 1 up to the largest order size minus one.
        int size = CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
        if (size > 0)
        {
            // Only the first matching ID is removed, so an order holding the same item twice needs
            // two deliveries.
            for (int j = 0; j < size; j++)
            {
                if (CustomerHandler.instance.customerDetails[cID].ItemID[j] == no)
                {
                    CustomerHandler.instance.customerDetails[cID].ItemID.RemoveAt(j);
                    break;
                }
            }
            size--;

            if (size != 0)
            {
                CustomerHandler.instance.customerDetails[cID].WaitingTime += increaseWaitingTime[size];
                // increaseBy is the same bonus times the customer's decreamentAmount; a bonus of 5
                // with decreamentAmount 0.2 gives 1. The cap that follows keeps WaitingTime at or
                // below the total record, so 50 plus 15 against a total of 60 becomes 60.
                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[size] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                if (CustomerHandler.instance.customerDetails[cID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime)
                    CustomerHandler.instance.customerDetails[cID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime;
            }
            // NumberOfItemOrdered is written only when it was above zero. An order already at zero
            // goes straight on to the served block below.
            CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered = size;
        }

        if (size == 0)
        {
            // On completion, the served-customer count rises, and the quest counters do too under
            // the usual eligibility conditions. A separate counter tracks orders of two or more
            // items, judged by the size of the order as placed.
            Global.totalNoOfCustomersServed++;
            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
            {
                CustomQuestManager.totalCustServed++;
                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                    CustomQuestManager.totalCustServedInLoc++;
                if (CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered >= 2)
                {
                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                        CustomQuestManager.served2orMoreOrderInLoc++;
                    CustomQuestManager.served2orMoreOrder++;
                }
            }
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

            // Tip test: the remaining patience must exceed half the starting patience, computed in
            // float. With a total of 60 and 31 left, 30 < 31 gives a tip of 4; with 30 left there
            // is no tip. With an odd total of 61 the bar is 30.5.
            if ((float)CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[cID].WaitingTime)
            {
                amountOfTip = 4;
                Global.noOfCustomersGaveTipInALevel = Global.noOfCustomersGaveTipInALevel + 1;
                // Once the number of tipping customers in the level reaches the count of
                // customerDetails, the tip-from-everyone flag is set and the missions are checked.
                if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                {
                    Global.isCollectTipFromEveryCustomer = true;
                    MissionSystemManager.instance.CheckMissions();
                }
            }

            CustomerHandler.instance.customerDetails[cID].IsServed = true;
            CustomerHandler.instance.customerDetailsForTotal[cID].IsServed = true;
            CustomerHandler.instance.customerDetails[cID].TipAmount = amountOfTip;
            CustomerHandler.instance.customerDetailsForTotal[cID].TipAmount = amountOfTip;
            Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + amountOfTip;
            Global.noOfCustomersServedInCurrentLevel = Global.noOfCustomersServedInCurrentLevel + 1;

            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, amountOfTip, -1);

            // The within-3 quest counts a customer whose used patience, total minus remaining, is
            // 3 or less; a total of 60 with 58 left gives 2 and counts.
            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone && (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime - CustomerHandler.instance.customerDetails[cID].WaitingTime) <= 3)
            {
                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                    CustomQuestManager.servedWithin3SecInLoc++;
                CustomQuestManager.servedWithin3Sec++;
            }
            // The tip is added to the lifetime total and the per-level total. When it is above
            // zero, the per-level count of paying customers rises as well.
            Global.totalTipsEarned += amountOfTip;

            if (amountOfTip > 0)
            {
                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                {
                    CustomQuestManager.noOfCustGaveTips++;
                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                }
                Global.noOfCustomerWhoPayedTipInALevel = Global.noOfCustomerWhoPayedTipInALevel + 1;
            }
            Global.totalTipRecievedInALevel += amountOfTip;

            // The coin achievements are checked on every completed order, tipped or not.
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
            // About half the time a voice line plays: the happy line (4) for a calm face, the
            // thank-you line (5) for any other.
            if (GameManager.instance.RandomBoolean())
            {
                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                else
                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
            }

            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
            {
                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                {
                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                    CustomQuestManager.totalNoOfAngryCustServed++;
                }
            }

            wrongDelivery = false;

            // A customer offered the cupcake stays and orders it if it has not been ordered yet;
            // any other customer leaves.
            if (moveCustomer.customerOrderedSpecialItem != null)
            {
                SpecialItemDetail specialItem = moveCustomer.customerOrderedSpecialItem[0];
                // The cupcake is spawned when it is not yet ordered and either its time is not
                // over or it has not been served. Only ItemId 371 spawns anything. In this branch
                // the customer's target and isGoing are left unchanged.
                if (!specialItem.IsTimeOver || !specialItem.IsServed)
                {
                    if (!specialItem.IsOrdered)
                    {
                        switch (specialItem.ItemId)
                        {
                            case 371:
                                moveCustomer.InstantiateCupCake();
                                break;

                            default:
                                break;
                        }
                    }
                }
                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                    Global.noOfCustomerServedWearingGlasses++;
            }
            else
            {
                // Random.Range with int bounds excludes the upper bound, so go is 0 or 1 and picks
                // one of the first two entries of customerGoingTarget.
                int go = UnityEngine.Random.Range(0, 2);
                moveCustomer.isGoing = true;

                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                    Global.noOfCustomerServedWearingGlasses++;

                // Each sprite in this customer's sprite handler is moved back to the customer's
                // default sorting layer, indexed by customerNumber.
                for (int z = 0; z < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; z++)
                {
                    GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[z].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                }
                moveCustomer.target = moveCustomer.customerGoingTarget[go];
            }
            // The coin onboarding check runs once per completed order, after the customer has been
            // kept or sent on.
            CheckAllCoinsCollected();

            // delayInDelivery is the patience used; a total of 60 with 45 left gives 15.
            Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime - CustomerHandler.instance.customerDetails[cID].WaitingTime);
            Global.tipAmount = amountOfTip;
        }
        // These Global values are refreshed after every delivery, partial or complete; 4 ordered
        // with 3 left gives totalItemsServed 1.
        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered;
        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
        Global.orderedItemsList = CustomerHandler.instance.customerDetails[cID].ItemName;
    }

    /// <summary>
    /// Order icons past customerDefaultChildCount go back to the size they have when not
    /// highlighted, by the same slots CheckProductDelivery enlarges them from: a waffle dish slot
    /// 0, the hot chocolate 1, the vanilla milkshake 2, the chocolate milkshake 3 and the cupcake 4.
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        // Every entry of Customers is visited, with or without an order; the per-customer overload
        // filters out the ones without.
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            ResetCustomerOrderScale(i);
        }
    }

    /// <summary>
    /// The same reset for one customer; customers with no order, or an empty one, are skipped.
    /// customerID must be a valid index into Customers.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        Transform customer = CustomerHandler.instance.Customers[customerID];
        // A customer whose customerDetail is null or empty is left untouched.
        if (customer.GetComponent<MoveCustomer>().customerDetail != null && customer.GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            for (int j = customer.childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
            {
                float scale;
                // Every icon must carry ProductDetails. Any ID other than 368 to 371 is treated as
                // a waffle dish and gets slot 0.
                switch (customer.GetChild(j).GetComponent<ProductDetails>().ID)
                {
                    case 368:
                        scale = deliveryItemOrignalScale[1];
                        break;
                    case 369:
                        scale = deliveryItemOrignalScale[2];
                        break;
                    case 370:
                        scale = deliveryItemOrignalScale[3];
                        break;
                    case 371:
                        scale = deliveryItemOrignalScale[4];
                        break;
                    default:
                        scale = deliveryItemOrignalScale[0];
                        break;
                }
                // X and Y take the same original value and Z is set to 1, replacing whatever Z the
                // icon had.
                customer.GetChild(j).localScale = new Vector3(scale, scale, 1f);
            }
        }
    }

    /// <summary>
    /// For onboarding: once exactly three coins lie uncollected, the collect-all-coins lesson
    /// starts (until it has been done once).
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            // Despite its name, collectedCoinCount counts the coins that are active and have a
            // placeID other than -1.
            int collectedCoinCount = 0;
            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
                {
                    collectedCoinCount++;
                }
            }

            // Exactly three such coins start the lesson; two or four do not. The onboarding state
            // is raised and the current time stored in timeBeforeOnBoarding. That stored value is
            // what CheckProduct's level 15 branch subtracts when it moves startTime.
            if (collectedCoinCount == 3 && !Global.isCollectAllCoinsOnBoardingDone)
            {
                StartCoroutine(DelayCoinCollect());
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.disableTimer = true;
                OnBoarding.instance.timeBeforeOnBoarding = Time.time;
            }
        }
    }

    /// <summary>
    /// Starts the coin lesson display with a 1 second delay, waits 0.25 seconds of scaled time,
    /// then sets Time.timeScale to 0. From then on everything driven by scaled time is halted,
    /// including any WaitForSeconds still pending.
    /// </summary>
    IEnumerator DelayCoinCollect()
    {
        StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));
        yield return new WaitForSeconds(0.25f);
        Time.timeScale = 0f;
    }
    #endregion
}
