/*
 * Refreshes the appliance upgrade screen for the current city (Global.cityID) from that city's
 * ApplianceUpgrade data. Each row in kitchenUpgradeDetails[0] is paired with the data entry at the
 * same index. The row's level is compared with a per-city cap to choose between a next-upgrade
 * view (costs, sprite, texts, xp, affordability highlight) and a maxed view, and then its level
 * pips are drawn. Next the grid is resized around the active rows, and the city's auto-cooker
 * purchase notice is handled through AutoCookerCost and SetUIForAutoCooker. Last, the shared badge
 * is updated from the static availableKitchenItems counter, and an active auto-cooker panel is
 * moved to the front of its siblings.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UpgradeMenuState : MenuState
{
    /// <summary>
    /// Layout container of the appliance rows. While isUpgradeAppliance is false, UpdateApplianceUI
    /// sets its width from the number of active children and shifts it sideways to keep the visible
    /// rows in place.
    /// </summary>
    public RectTransform appliancesGrid;
    /// <summary>
    /// Base position for the grid. Only its x component is read: it is the starting point from
    /// which the shift for inactive children is subtracted, so it must hold the grid's position
    /// with every row showing.
    /// </summary>
    private Vector3 appliancesGridPos;
    /// <summary>
    /// Only indicators[0] is used here. It is switched on by any affordable appliance row and
    /// hidden when the shared counter is still zero. The text of its last child is rewritten on
    /// each refresh.
    /// </summary>
    public AvailabilityIndicators availabilityIndicators;
    /// <summary>
    /// Only element 0 is read in this file. Its upgradeDetailsForKitchen array is walked by index
    /// and paired with UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade at
    /// the same index. The two arrays must therefore be in the same order, and the data array must
    /// be at least as long as the details array.
    /// </summary>
    public KitchenUpgradeDetails[] kitchenUpgradeDetails;
    /// <summary>
    /// Starts false. While it stays false, every refresh recomputes the grid's width and x
    /// position. When it is true, the grid's size and position are left untouched.
    /// </summary>
    private bool isUpgradeAppliance = false;
    /// <summary>
    /// Auto-cooker panel for city 0. It is moved to the front of its siblings when active. Cities 2
    /// to 16 reach their panels through the component fields declared below.
    /// </summary>
    public GameObject autoCookerPanel;
    /// <summary>
    /// One notification icon per auto-cooker or auto-oven. An icon is switched on when that city's
    /// cooker is unlocked, not purchased and its cost fits the gold total. It is switched off once
    /// the cooker is purchased. Cities 9, 10, 12 and 13 have no icon here and only add to the
    /// counter.
    /// </summary>
    public GameObject pastaAutoCookerNotifyIcon;
    public GameObject texMexAutoCookerNotifyIcon;
    public GameObject asianAutoCookerNotifyIcon;
    public GameObject bbqAutoOvenNotifyIcon;
    public GameObject breakFastAutoCookerNotifyIcon;
    public GameObject spaceStreetAutoCookerNotifyIcon;
    public GameObject RamenStreetAutoCookerNotifyIcon;
    public GameObject TacoStreetAutoCookerNotifyIcon;
    /// <summary>
    /// Components that own each city's auto-cooker or auto-oven panel. Only their panel objects are
    /// read, to reorder the active one. Because each check tests the city id first, only the
    /// current city's component is dereferenced.
    /// </summary>
    public AutoCookerTexMex autoCookerTexMex;
    public AutoCookerAsianCafe autoCookerAsian;
    public AutoOvenBBQ autoOvenBBQ;
    public AutoCookerBreakFast autoCookerBreakFast;
    public AutoCookerIceCream autoCookerIceCream;
    public AutoCookerBubbleTea autoCookerBubbleTea;
    public AutoCookerAlpine autoCookerAlpine;
    public AutoCookerTapas autoCookerTapas;
    public AutoCookerSpaceStreet autoCookerSpaceStreet;
    public AutoOvenRamenStreet autoOvenRamenStreet;
    public AutoCookerTaco autoCookerTacoStreet;
    /// <summary>
    /// Static counter shared by every instance, counting affordable upgrades behind the badge.
    /// Within this method it is only incremented and compared with zero, never reset, so its value
    /// carries over from earlier refreshes.
    /// </summary>
    private static int availableKitchenItems;

    /// <summary>
    /// Update ui elements for appliances upgrade screen.
    /// </summary>
    public void UpdateApplianceUI()
    {
        // update individual upgrade panels
        for (int i = 0;
                i < kitchenUpgradeDetails[0].upgradeDetailsForKitchen.Length;
                i++)
        {
            //set appliance lable
            if (Global.oldLanguageSelected == "Arabic")
            {
                // For Arabic, the localized name goes through ArabicFixer.Fix before display, and
                // a MiddleLeft label is switched to MiddleRight. The non-Arabic branch never sets
                // alignment, so nothing in this method returns a flipped label to left alignment.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemLable.text = ArabicSupport.ArabicFixer.Fix(Localization.Get(kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].name), false, false);
                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemLable.alignment == TextAnchor.MiddleLeft)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemLable.alignment = TextAnchor.MiddleRight;
                }
            }
            else
            {
                // Other languages show the localized name as returned, looked up by the row's name
                // string.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemLable.text = Localization.Get(kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].name);
            }
            // Every row visited is switched on before its state is filled in, whatever its level.
            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemTransform.gameObject.SetActive(true);
            // Data for the same index in the current city. upgradeLevel is the current level and
            // picks entries from the cost, sprite, text and xp arrays. maxUpgradeLevel only sizes
            // the level pips drawn at the end of the loop.
            ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
            int upgradeLevel = applianceUpgrade.upgradeLevel;
            int maxUpgradeLevel = applianceUpgrade.maxUpgradeLevel;

            // This cap decides between the next-upgrade view and the maxed view; maxUpgradeLevel
            // is not used for that choice. City 0 caps rows 0 and 4 at 2, city 3 caps rows 0 and
            // 1, city 9 caps row 2, and city 10 caps row 5. Every other city and row gets 3.
            int maxUpgradeLevelPerCity = 0;

            // This branch is taken only when cityID is 0. Row indexes 0 and 4 stop at level 2.
            if (Global.cityID == 0 && Global.cityID != 3)
            {
                if (i == 0 || i == 4)
                {
                    maxUpgradeLevelPerCity = 2;
                }
                else
                {
                    maxUpgradeLevelPerCity = 3;
                }
            }
            else if (Global.cityID == 3)
            {
                // City 3 stops rows 0 and 1 at level 2.
                if (i == 0 || i == 1)
                {
                    maxUpgradeLevelPerCity = 2;
                }
                else
                {
                    maxUpgradeLevelPerCity = 3;
                }
            }
            else if (Global.cityID == 9)
            {
                // City 9 stops only row 2 at level 2.
                if (i == 2)
                {
                    maxUpgradeLevelPerCity = 2;
                }
                else
                {
                    maxUpgradeLevelPerCity = 3;
                }
            }
            else if (Global.cityID == 10)
            {
                // City 10 stops only row 5 at level 2.
                if (i == 5)
                {
                    maxUpgradeLevelPerCity = 2;
                }
                else
                {
                    maxUpgradeLevelPerCity = 3;
                }
            }
            else if (Global.cityID == 11)
            {
                // Cities 11, 12 and 13, like the final else, cap every row at 3.
                maxUpgradeLevelPerCity = 3;
            }
            //alpine cafe
            else if (Global.cityID == 12)
            {
                maxUpgradeLevelPerCity = 3;
            }
            //Tapas Resto
            else if (Global.cityID == 13)
            {
                maxUpgradeLevelPerCity = 3;
            }
            else
            {
                maxUpgradeLevelPerCity = 3;
            }

            // Example: with a cap of 3 and upgradeLevel 2, the next-upgrade view reads index 3 of
            // the cost, sprite and xp arrays. At level 3 the maxed view is shown instead. Those
            // arrays therefore need at least cap + 1 entries.
            if (upgradeLevel < maxUpgradeLevelPerCity)
            {
                // Each currency label's position depends on whether the other currency is present,
                // so both positions are decided before either is applied.
                Vector2 goldTxtPos;
                Vector2 coinTxtPos;

                //set cost text
                //coins
                if (applianceUpgrade.upgradeCostCoins[upgradeLevel + 1] != 0)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].coinForUpgrade.text =
                        applianceUpgrade.upgradeCostCoins[upgradeLevel + 1].ToString();
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].coinForUpgrade.transform.parent.gameObject.SetActive(true);
                    goldTxtPos = new Vector2(43.2f, -90);
                }
                else
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].coinForUpgrade.transform.parent.gameObject.SetActive(false);
                    goldTxtPos = new Vector2(0, -90);
                }

                //gold
                if (applianceUpgrade.upgradeCostGolds[upgradeLevel + 1] != 0)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].goldForUpgrade.text =
                        applianceUpgrade.upgradeCostGolds[upgradeLevel + 1].ToString();
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].goldForUpgrade.transform.parent.gameObject.SetActive(true);
                    coinTxtPos = new Vector2(-35, -90);
                }
                else
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].goldForUpgrade.transform.parent.gameObject.SetActive(false);
                    coinTxtPos = new Vector2(0, -90);
                }

                //set appliance sprite
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemImage.sprite =
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemSprite[upgradeLevel + 1];

                //set coin and gold position
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].coinForUpgrade.transform.parent.GetComponent<RectTransform>().localPosition = coinTxtPos;
                // Positions go to the parent of each label, the same object shown or hidden above.
                // The sprite just assigned belongs to the next level, so the row previews the
                // upgraded appliance.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].goldForUpgrade.transform.parent.GetComponent<RectTransform>().localPosition = goldTxtPos;

                //set availability indicator
                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.activeSelf)
                {
                    // A row is affordable when both next-level costs fit the coin total TC and the
                    // gold total TG. A zero cost always fits, so a coin-only upgrade depends on
                    // coins alone.
                    if (applianceUpgrade.upgradeCostCoins[upgradeLevel + 1] <= GameManager.TC && applianceUpgrade.upgradeCostGolds[upgradeLevel + 1] <= GameManager.TG)
                    {
                        // Any affordable row turns the shared badge on. The badge is hidden again
                        // below if the counter is still zero.
                        if (!availabilityIndicators.indicators[0].activeSelf)
                        {
                            availabilityIndicators.indicators[0].SetActive(true);
                        }
                        // The second-to-last child of the info panel is the row's affordable
                        // marker. It is switched on here and off in the else branch, so that
                        // panel's child order must stay fixed.
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 2).gameObject.SetActive(true);
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].highLight.SetActive(true);
                        // The animator is optional per row; every use of it is null-checked.
                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator != null)
                        {
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator.enabled = true;
                        }
                        // Decides whether this affordable row adds to the shared counter. Cities
                        // 1, 3, 4, 8 and 11 always count it. Most other cities skip listed row ids
                        // once their auto-cooker is both unlocked and enabled, though the row
                        // stays highlighted. A city with no case counts nothing.
                        switch (Global.cityID)
                        {
                            case 0:
                                if (Global.isAutoCookerUnlockedForPasta)
                                {
                                    if (Global.isAutoCookerEnabledForPasta)
                                    {
                                        // Example: in city 0 with the cooker unlocked and enabled,
                                        // rows with id 1 or 5 are not counted. With the cooker
                                        // locked or disabled, every affordable row counts.
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 1:
                                availableKitchenItems++;
                                break;
                            case 2:
                                // City 2 follows the same pattern but leaves out ids 1, 5 and 6.
                                if (Global.isAutoCookerUnlockedForLorrara)
                                {
                                    if (Global.isAutoCookerEnabledForLorrara)
                                    {
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 6)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 3:
                                availableKitchenItems++;
                                break;
                            case 4:
                                availableKitchenItems++;
                                break;
                            case 5:
                                // City 5 also leaves out ids 1, 5 and 6 when its cooker is
                                // unlocked and enabled.
                                if (Global.isAutoCookerUnlockedForAsian)
                                {
                                    if (Global.isAutoCookerEnabledForAsian)
                                    {
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 6)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 6:
                                // For the row with id 5, the child named "Faster Text" is hidden
                                // at level 1 and shown at any other level. Find expects that child
                                // to exist under the info panel.
                                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id == 5)
                                {
                                    if (applianceUpgrade.upgradeLevel == 1)
                                    {
                                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.Find("Faster Text").gameObject.SetActive(false);
                                    }
                                    else
                                    {
                                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.Find("Faster Text").gameObject.SetActive(true);
                                    }
                                }
                                // Only the enabled flag is tested here, with no unlocked check.
                                // When it is set, the id 5 row is not counted.
                                if (Global.isAutoOvenEnabledForBBQ)
                                {
                                    if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5)
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 7:
                                // City 7 leaves out ids 1, 5 and 7 when its cooker is unlocked and
                                // enabled.
                                if (Global.isAutoCookerUnlockedForBreakFast)
                                {
                                    if (Global.isAutoCookerEnabledForBreakfast)
                                    {
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 7)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 8:
                                availableKitchenItems++;
                                break;
                            case 9:
                                // City 9 uses the same exclusions as city 7: ids 1, 5 and 7.
                                if (Global.isAutoCookerUnlockedForIceCream)
                                {
                                    if (Global.isAutoCookerEnabledForIceCream)
                                    {
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 7)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 10:
                                if (Global.isAutoCookerUnlockedForBubbleTea)
                                {
                                    if (Global.isAutoCookerEnabledForBubbleTea)
                                    {
                                        // City 10 leaves out only id 3.
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 3)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 11:
                                availableKitchenItems++;
                                break;
                            case 12:
                                if (Global.isAutoCookerUnlockedForAlpine)
                                {
                                    if (Global.isAutoCookerEnabledForAlpine)
                                    {
                                        // City 12, like city 13 below, leaves out only id 1.
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 13:
                                if (Global.isAutoCookerUnlockedForTapas)
                                {
                                    if (Global.isAutoCookerEnabledForTapas)
                                    {
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 14:
                                // City 14 leaves out ids 1, 5 and 6.
                                if (Global.isAutoCookerUnlockedForSpaceStreet)
                                {
                                    if (Global.isAutoCookerEnabledForSpaceStreet)
                                    {
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 6)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 15:
                                // Same handling as city 6: "Faster Text" is toggled for id 5, and
                                // the Ramen enabled flag excludes that row.
                                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id == 5)
                                {
                                    if (applianceUpgrade.upgradeLevel == 1)
                                    {
                                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.Find("Faster Text").gameObject.SetActive(false);
                                    }
                                    else
                                    {
                                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.Find("Faster Text").gameObject.SetActive(true);
                                    }
                                }
                                if (Global.isAutoOvenEnabledForRamen)
                                {
                                    if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5)
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                            case 16:
                                if (Global.isAutoCookerUnlockedForTaco)
                                {
                                    if (Global.IsAutoCookerEnabledForTacoStreet)
                                    {
                                        // City 16 leaves out ids 1, 5 and 6 when its cooker is
                                        // unlocked and enabled.
                                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 1 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 5 && kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].id != 6)
                                        {
                                            availableKitchenItems++;
                                        }
                                    }
                                    else
                                    {
                                        availableKitchenItems++;
                                    }
                                }
                                else
                                {
                                    availableKitchenItems++;
                                }
                                break;
                        }
                        // If nothing has been counted yet, including a row just skipped by the
                        // switch, the badge turned on above is hidden again.
                        if (availableKitchenItems == 0)
                        {
                            availabilityIndicators.indicators[0].SetActive(false);
                        }
                        // The count is written into the badge's last child. After the loop that
                        // same text is set to "!", so the label shows "!" when the method returns.
                        availabilityIndicators.indicators[0].transform.GetChild(availabilityIndicators.indicators[0].transform.childCount - 1).
                            GetComponent<Text>().text = availableKitchenItems.ToString();
                    }
                    else
                    {
                        // Unaffordable rows lose the marker and the highlight. Rebind returns the
                        // animator to its default state before it is disabled, so the appliance is
                        // not left frozen mid-animation.
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 2).gameObject.SetActive(false);
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].highLight.SetActive(false);
                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator != null)
                        {
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator.Rebind();
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator.enabled = false;
                        }
                    }
                }

                // Cities below totalCitiesImplemented + 1 get info and description texts localized
                // through LocalizeAndReplaceVal. Any other city shows the raw array strings. Both
                // texts are indexed by the current level, while costs and xp use the next level.
                if (Global.cityID < Global.totalCitiesImplemented + 1)
                {
                    //set appliance info
                    if (Global.oldLanguageSelected == "Arabic")
                    {
                        // For Arabic, both texts go through ArabicFixer.Fix, and any MiddleLeft
                        // text is flipped to MiddleRight, as with the label.
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.text = ArabicSupport.ArabicFixer.Fix(Localization.LocalizeAndReplaceVal(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoString[upgradeLevel]), false, false);
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.text = ArabicSupport.ArabicFixer.Fix(Localization.LocalizeAndReplaceVal(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescription[upgradeLevel]), false, false);
                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.alignment == TextAnchor.MiddleLeft)
                        {
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.alignment = TextAnchor.MiddleRight;
                        }
                        if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.alignment == TextAnchor.MiddleLeft)
                        {
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.alignment = TextAnchor.MiddleRight;
                        }
                    }
                    else
                    {
                        // Other languages show the localized strings unchanged.
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.text = Localization.LocalizeAndReplaceVal(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoString[upgradeLevel]);
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.text = Localization.LocalizeAndReplaceVal(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescription[upgradeLevel]);
                    }
                }
                else
                {
                    // No localization: the strings from the arrays are shown exactly as stored.
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.text = kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoString[upgradeLevel];
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.text = kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescription[upgradeLevel];
                }
                // An empty description or info string hides the parent box of that text, so the
                // row shows only the boxes that have content. A non-empty string shows its box
                // again.
                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.text == string.Empty)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemDescriptionText.transform.parent.gameObject.SetActive(true);
                }
                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.text == string.Empty)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfoText.transform.parent.gameObject.SetActive(true);
                }
                //set xp
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].xpText.text =
                    "+" + applianceUpgrade.xpRewarded[upgradeLevel + 1].ToString();
                // The xp shown is the reward for the next level, prefixed with "+". The maxed
                // badge is hidden because this row still has an upgrade left.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].upgradeMaxedOut.SetActive(false);
            }
            else
            {
                // Maxed view: the sprite for the current level, the info panel hidden, the maxed
                // badge shown, and highlight and animation stopped. With its info panel off, this
                // row is skipped by the affordability check on later refreshes.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemImage.sprite =
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemSprite[upgradeLevel];
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.SetActive(false);
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].upgradeMaxedOut.SetActive(true);
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].highLight.SetActive(false);
                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator != null)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator.Rebind();
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemAnimator.enabled = false;
                }
            }
            //Update upgrade indicators
            for (int j = 0; j < maxUpgradeLevel; j++)
            {
                // Shows one pip slot per level up to the data's maxUpgradeLevel, which can exceed
                // the per-city cap. Example: maxUpgradeLevel 3 and upgradeLevel 1 give three slots
                // with the first filled.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].upgradeLevelIndicator[j]
                    .transform.parent.gameObject.SetActive(true);
            }
            for (int j = 0; j < upgradeLevel; j++)
            {
                // Fills the first upgradeLevel pips. Neither loop switches any pip off, so these
                // loops never clear a pip shown on an earlier refresh.
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].upgradeLevelIndicator[j].SetActive(true);
            }
        }

        //update appliance grid if fixed option is not selected.
        if (!isUpgradeAppliance)
        {
            // Counts the active direct children of the grid. Every inactive child is treated as a
            // locked item.
            int childCount = appliancesGrid.transform.childCount;
            int activeItemCount = 0;
            for (int i = 0; i < childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    activeItemCount++;
                }
            }
            int lockItemCount = childCount - activeItemCount;

            // Each slot is 210 wide, and the shift per locked item is half of that, 105 under
            // integer division. Example: 8 children with 6 active leave 2 locked, so the grid
            // moves 210 left of appliancesGridPos.x and gets a width of 1260.
            int adjustLockBoxAmount = 210;
            float gridXPos = appliancesGridPos.x - (lockItemCount * (adjustLockBoxAmount / 2));
            float gridWidth = activeItemCount * adjustLockBoxAmount;

            // Height is fixed at 300. Only x is recomputed; the current y and z are kept.
            appliancesGrid.sizeDelta = new Vector2(gridWidth, 300);
            appliancesGrid.localPosition = new Vector3(gridXPos, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
        }

        //*****AutoCooker******

        switch (Global.cityID)
        {
            // Auto-cooker handling for the current city. Once the cooker is unlocked: if it is
            // unpurchased and its cost fits the gold total TG, the icon is shown and the counter
            // rises; if it is purchased, the icon is hidden. An unpurchased cooker costing more
            // than TG leaves the icon as it was. SetUIForAutoCooker then receives the enabled
            // flag.
            case 0:
                if (Global.isAutoCookerUnlockedForPasta)
                {
                    // The cooker cost is compared with gold only; coins are not checked.
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchased)
                    {
                        if (cost <= GameManager.TG)
                        {
                            pastaAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        pastaAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForPasta);
                }
                break;
            // City 2 uses the Lorrara flags with the TexMex icon, following the same pattern.
            case 2:
                if (Global.isAutoCookerUnlockedForLorrara)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForLorrara)
                    {
                        if (cost <= GameManager.TG)
                        {
                            texMexAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        texMexAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForLorrara);
                }
                break;
            case 5:
                if (Global.isAutoCookerUnlockedForAsian)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForAsian)
                    {
                        if (cost <= GameManager.TG)
                        {
                            asianAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        asianAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForAsian);
                }
                break;
            case 6:
                // City 6 uses the auto-oven flags, but the cost still comes from AutoCookerCost.
                if (Global.isAutoOvenUnlockedForBBQ)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoOvenPurchasedForBBQ)
                    {
                        if (cost <= GameManager.TG)
                        {
                            bbqAutoOvenNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        bbqAutoOvenNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoOvenEnabledForBBQ);
                }
                break;
            case 7:
                // For city 7, rows 5 to 7 with at least one upgrade hide the last child of their
                // info panel before the cooker check. The loop indexes both the data and the
                // details arrays, so both need these rows.
                for (int i = 5; i <= 7; i++)
                {
                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
                    if (applianceUpgrade.upgradeLevel != 0)
                    {
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                }
                if (Global.isAutoCookerUnlockedForBreakFast)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForBreakFast)
                    {
                        if (cost <= GameManager.TG)
                        {
                            breakFastAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        breakFastAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForBreakfast);
                }
                break;
            case 8:
                // City 8 has no auto-cooker branch. Only row 4's last info child is hidden once
                // that row has been upgraded.
                int index = 4;
                ApplianceUpgrade au = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[index];
                if (au.upgradeLevel != 0)
                {
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[index].itemInfo.transform.GetChild(
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[index].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
                break;
            case 9:
                // City 9 does the same for rows 2 and 3.
                for (int i = 2; i <= 3; i++)
                {
                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
                    if (applianceUpgrade.upgradeLevel != 0)
                    {
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                }
                if (Global.isAutoCookerUnlockedForIceCream)
                {
                    int cost = AutoCookerCost();
                    // Cities 9, 10, 12 and 13 count an affordable unpurchased cooker but show no
                    // icon from this method.
                    if (!Global.isAutoCookerPurchasedForIceCream)
                    {
                        if (cost <= GameManager.TG)
                        {
                            availableKitchenItems++;
                        }
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForIceCream);
                }
                break;
            case 10:
                // City 10 hides that child on rows 0 to 4 once they are upgraded.
                for (int i = 0; i <= 4; i++)
                {
                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
                    if (applianceUpgrade.upgradeLevel != 0)
                    {
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                }
                if (Global.isAutoCookerUnlockedForBubbleTea)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForBubbleTea)
                    {
                        if (cost <= GameManager.TG)
                        {
                            availableKitchenItems++;
                        }
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForBubbleTea);
                }
                break;
            case 12:
                // City 12 hides that child on rows 0 to 5 once they are upgraded.
                for (int i = 0; i <= 5; i++)
                {
                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
                    if (applianceUpgrade.upgradeLevel != 0)
                    {
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                }
                if (Global.isAutoCookerUnlockedForAlpine)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForAlpine)
                    {
                        if (cost <= GameManager.TG)
                        {
                            availableKitchenItems++;
                        }
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForAlpine);
                }
                break;
            case 13:
                // City 13 hides that child on rows 0 to 11, so both arrays need at least 12
                // entries for this city.
                for (int i = 0; i <= 11; i++)
                {
                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
                    if (applianceUpgrade.upgradeLevel != 0)
                    {
                        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.GetChild(
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                }
                if (Global.isAutoCookerUnlockedForTapas)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForTapas)
                    {
                        if (cost <= GameManager.TG)
                        {
                            availableKitchenItems++;
                        }
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForTapas);
                }
                break;
            case 14:
                if (Global.isAutoCookerUnlockedForSpaceStreet)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForSpaceStreet)
                    {
                        if (cost <= GameManager.TG)
                        {
                            spaceStreetAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        spaceStreetAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoCookerEnabledForSpaceStreet);
                }
                break;
            case 15:
                // City 15 checks the auto-oven unlock and purchase flags for Ramen, but the
                // enabled flag it passes on is the Ramen oven flag.
                if (Global.isAutoOvenUnlockedForRamenStreet)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoOvenPurchasedForRamen)
                    {
                        if (cost <= GameManager.TG)
                        {
                            RamenStreetAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        RamenStreetAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.isAutoOvenEnabledForRamen);
                }
                break;
            case 16:
                if (Global.isAutoCookerUnlockedForTaco)
                {
                    int cost = AutoCookerCost();
                    if (!Global.isAutoCookerPurchasedForTaco)
                    {
                        if (cost <= GameManager.TG)
                        {
                            TacoStreetAutoCookerNotifyIcon.SetActive(true);
                            availableKitchenItems++;
                        }
                    }
                    else
                    {
                        TacoStreetAutoCookerNotifyIcon.SetActive(false);
                    }
                    SetUIForAutoCooker(Global.IsAutoCookerEnabledForTacoStreet);
                }
                break;
        }
        // Final check on the shared counter, which now includes any auto-cooker increment. A zero
        // count hides the badge.
        if (availableKitchenItems == 0)
        {
            availabilityIndicators.indicators[0].SetActive(false);
        }
        // Whatever count was written during the loop, the badge text ends as "!".
        availabilityIndicators.indicators[0].transform.GetChild(availabilityIndicators.indicators[0].transform.childCount - 1).
            GetComponent<Text>().text = "!";

        // For the current city, an active auto-cooker panel becomes the first child of its parent.
        // That places it first in any layout ordering and draws it behind later siblings. Each
        // check tests the city id first, so other cities' components are never read.
        if (Global.cityID == 0 && autoCookerPanel.activeSelf)
        {
            autoCookerPanel.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 2 && autoCookerTexMex.autoCookerPanelTexMex.activeSelf)
        {
            autoCookerTexMex.autoCookerPanelTexMex.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 5 && autoCookerAsian.autoCookerPanelAsian.activeSelf)
        {
            autoCookerAsian.autoCookerPanelAsian.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 6 && autoOvenBBQ.autoOvenPanel.activeSelf)
        {
            autoOvenBBQ.autoOvenPanel.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 7 && autoCookerBreakFast.autoCookerPanelBreakFast.activeSelf)
        {
            autoCookerBreakFast.autoCookerPanelBreakFast.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 9 && autoCookerIceCream.autoCookerPanelIceCream.activeSelf)
        {
            autoCookerIceCream.autoCookerPanelIceCream.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 10 && autoCookerBubbleTea.autoCookerPanelBubbleTea.activeSelf)
        {
            autoCookerBubbleTea.autoCookerPanelBubbleTea.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 12 && autoCookerAlpine.autoCookerPanelAlpine.activeSelf)
        {
            autoCookerAlpine.autoCookerPanelAlpine.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 13 && autoCookerTapas.autoCookerPanelTapas.activeSelf)
        {
            autoCookerTapas.autoCookerPanelTapas.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 14 && autoCookerSpaceStreet.autoCookerPanelSpaceStreet.activeSelf)
        {
            autoCookerSpaceStreet.autoCookerPanelSpaceStreet.transform.SetAsFirstSibling();
        }

        if (Global.cityID == 15 && autoOvenRamenStreet.autoCookerPanelRamenStreet.activeSelf)
        {
            autoOvenRamenStreet.autoCookerPanelRamenStreet.transform.SetAsFirstSibling();
        }
        if (Global.cityID == 16 && autoCookerTacoStreet.autoCookerPanelTaco.activeSelf)
        {
            autoCookerTacoStreet.autoCookerPanelTaco.transform.SetAsFirstSibling();
        }
    }
}
