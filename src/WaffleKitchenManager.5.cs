using UnityEngine;
using UnityEngine.UI;

public partial class WaffleKitchenManager : MonoBehaviour
{
    #region IngredientActions
    /// <summary>
    /// Re-enables the picker prefab for the given ingredient type, choosing it by that ingredient's
    /// current upgrade level in the current city. Ids not listed in the switch do nothing.
    /// </summary>
    public void RestIngridientChunkAfterUsed(int id)
    {
        switch (id)
        {
            case (int)IngridientType.Chocolate:
                // Chocolate syrup's upgrade level is stored at index 1 of the city's ingredient
                // upgrade array.
                chocolateSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].SetActive(true);
                break;
            case (int)IngridientType.Blueberry:
                // Blueberry syrup's upgrade level is stored at index 8.
                blueberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].SetActive(true);
                break;
            case (int)IngridientType.MappleSyrup:
                // Maple syrup's upgrade level is stored at index 6.
                mappleSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].SetActive(true);
                break;
            case (int)IngridientType.Strawberry:
                // Strawberry syrup's upgrade level is stored at index 5. Fruit strawberry uses
                // index 3 instead.
                strawberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].SetActive(true);

                break;
            case (int)IngridientType.IceCream:
                // Ice cream's upgrade level is stored at index 7.
                icecreamPickerOn_icecream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].SetActive(true);

                break;
        }
    }
    #endregion
    #region CustomerActions
    /// <summary>
    /// Discards the dragged object. The branch is chosen by substring matches on its name, so the
    /// order of the else-if chain matters. "IngredientWaffle" must be tested before "Waffle".
    /// "Slab" must be tested before "Waffle", so a slab whose name also contains "Waffle" gets the
    /// slab reset. "SpecialItem2" must be tested before the final "Item" catch-all. Moving a branch
    /// sends items to the wrong reset.
    /// </summary>
    public void HandleDustBin()
    {
        // With nothing selected, only the achievement checks at the end run.
        if (selectedObject != null)
        {
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
            #region IceCream_And_FruitsCheck

            //***Fruits***
            if (selectedObject.name.Contains("StrawBerry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) || selectedObject.name.Contains("Banana_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) || selectedObject.name.Contains("Blackberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
            {
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                // The component ID is replaced below by the upgrade-array index for the fruit
                // named in the object's name.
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

                // The fruit name test above includes the current upgrade level, so a fruit named
                // with any other level falls through to later branches.
                IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[id];

                // Zero or negative coins at discard time qualifies for the discard-while-broke
                // achievement. Every branch repeats this check.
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
                // This is an assignment, not an addition, so coinsLost holds the price of the most
                // recent discard only.
                GameManager.coinsLost = iu.price[iu.upgradeLevel];

                // The object is set to the stored drag scale before Destroy. Afterwards scaleX and
                // scaleY are cleared and doScale is raised, so the next drag starts from zero.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            //***Syrups***
            else if (selectedObject.name.Contains("ChocolateSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Contains("StrawberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) || selectedObject.name.Contains("MapleSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel) || selectedObject.name.Contains("BlueberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel))
            {
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                // The original ID is kept because RestIngridientChunkAfterUsed switches on
                // IngridientType values. The remapped id below is an upgrade-array index, which is
                // a different numbering.
                int id = selectedObject.GetComponent<IngredientDetails>().ID;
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
                
                // Restores the syrup picker after the held syrup is destroyed. This uses origId,
                // not id.
                RestIngridientChunkAfterUsed(origId);
                
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }
            //***Wafflemaker***
            else if (selectedObject.name.Contains("IngredientWaffle"))
            {
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                // Waffle-maker ingredients carry their own price instead of a price looked up from
                // the upgrade tables.
                scoreDeduction.text = "-" + selectedObject.GetComponent<IngredientDetails>().price;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");
                GameManager.coinsLost = selectedObject.GetComponent<IngredientDetails>().price;

                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);

                // The storage slot's collider is turned back on so the slot can be picked again.
                // When no storage ingredient is recorded, this is skipped.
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
                selectedObject.GetComponent<SpriteRenderer>().sprite = null;

                // Ice cream has a fixed upgrade index of 7 instead of one taken from the
                // component.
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
                // Passes the IngridientType value, which the reset switch expects, not the upgrade
                // index.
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

                // Resets the dispenser that produced this drink, found through the held item's
                // grandparent, before the held item is cleared.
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
                // Clearing this flag stops the dropped item from being matched against customer
                // orders.
                canMatchWithCustomers = false;
            }
            //***SpecialItem2***
            else if (selectedObject.name.Contains("SpecialItem2"))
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

                // The special-item holder is hidden and its station is reset. In the beverage
                // branch, the holder is shown again instead.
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
                if (GameManager.coinsCollected <= 0)
                {
                    Global.isDishDumpInDustbinWhileEarningZero = true;

                    #region GPAchievement.discardAnyDishWhileYouHave0CoinsInALevel
                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
                    #endregion
                }
                Global.discardDishesIntoDustbinInALevel++;

                // For slabs, the price comes from ProductManager rather than from
                // IngredientDetails or ProductDetails.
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

            // The slab source is shown again so a new slab can be taken.
            WaffleSlab.SetActive(true);
        }
            #endregion
            #region Waffle
            //*** Waffle***
            else if (selectedObject.name.Contains("Waffle"))
            {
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
                // The name is copied before Destroy so that WaffleMaker can reset the slot named
                // by it.
                string name = selectedObject.name.ToString();
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                // WaffleMaker resets the slot identified by the discarded waffle's name.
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
                // Unlike the other branches, milkshakes are destroyed without first applying the
                // stored drag scale.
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
                // The plate's dish sprite and all its topping children are cleared, while the
                // plate and its parent stay visible for reuse.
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


                // The price is read from the held plate item, not from the dragged copy.
                scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager>().productPrice;
                scoreDeductionAnimator.SetTrigger("DeductTrigger");

                GameManager.coinsLost = itemSelected.GetComponent<ProductManager>().productPrice;

                // The plate is reset before its product data, and both happen before the reference
                // is dropped.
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


        // These checks run on every call, including calls where nothing was selected or no branch
        // matched.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);

        #region GPAchievement.discard10DishesIntoTheRecycleBinInOneLevel
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
        #endregion
    }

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
    /// Enlarges the customer's order icon that matches the dragged item, as a highlight. Only
    /// children added after the customer's default children, and only active ones, are checked,
    /// scanning from the last child down. The result is never null. isScaleCustomer stays false
    /// when nothing matches. If several icons match, the last one scanned is the one reported.
    /// </summary>
    private ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {
        
        ScaledDeliveryItems scaledItems = new ScaledDeliveryItems();
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // The loop stops at index customerDefaultChildCount, so default children are never
            // scaled.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {
                if (customer.GetChild(i).gameObject.activeSelf)
                {
                    int childId = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                    // Items carrying a ProductManager are compared by productID, and their
                    // highlight uses original scale slot 0.
                    if (item.GetComponent<ProductManager>())
                    {
                        if (scaledItems != null)
                            scaledItems.originalScale = deliveryItemOrignalScale[0];

                        if (item.GetComponent<ProductManager>().productID == childId)
                        {
                            
                            // The scale grows multiplicatively per call and is capped at the
                            // original scale times scaleOnDrag. For example, with an original
                            // scale of 0.5 and scaleOnDrag of 1.2, one call gives 0.6, and later
                            // calls stay at 0.6.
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
                            case 368:

                                if (item.GetComponent<ProductDetails>().ID == 368)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[1];

                                    
                                    // Here the cap is additive. For example, with an original
                                    // scale of 0.5 and a maxScaledSizeOfDeliveryItem of 0.12, the
                                    // scale stops at 0.62.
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
                                // This writes to the field, not to a local, so once a 371 order is
                                // scanned, later caps for 368 to 370 also use 0.12.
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
        return scaledItems;
    }    
    #endregion
}
