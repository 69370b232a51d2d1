/*
 * Refreshes the upgrade menu's kitchen-appliance and ingredient slots from the per-city upgrade
 * data in UpgradeManager, chosen by Global.cityID. SetKitchenApplianceAvailabilty switches one
 * appliance slot between a locked view with an unlock-level caption and an unlocked view.
 * UpdateIngredientsUI pairs each ingredient slot with the current city's ingredient upgrade at the
 * same index. It shows either the next level's costs, sprite, info text and XP, or a maxed-out
 * state, and lights up affordable upgrades on the shared availability indicator. Arabic text goes
 * through ArabicFixer, and left-anchored labels become right-anchored; city-specific passes then
 * adjust particular slots.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;

public partial class UpgradeMenuState : MenuState
{
    /// <summary>
    /// applianceID indexes both kitchenUpgradeDetails[0].upgradeDetailsForKitchen and the current
    /// city's applianceUpgrade list, so the two must line up entry for entry. Only the first
    /// kitchenUpgradeDetails entry is used.
    /// </summary>
    void SetKitchenApplianceAvailabilty(int applianceID,bool availability)
    {
        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].itemInfo.SetActive(availability);
        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].itemImage.gameObject.SetActive(availability);
        // The lock icon and unlock caption take the inverse of the info and image state, so
        // exactly one of the two views is visible.
        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].lockImgObj.SetActive(!availability);
        kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].unlockLevelText.gameObject.SetActive(!availability);

        if (!availability)
        {
            // The caption joins the localized "itemUnlockLvl" text, a space and the appliance's
            // unlockLevel; for example, unlockLevel 5 gives "<text> 5". For Arabic, the whole
            // joined string goes through ArabicFixer.Fix.
            if (Global.oldLanguageSelected == "Arabic")
            {
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].unlockLevelText.text = ArabicFixer.Fix(Localization.Get("itemUnlockLvl") + " " + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceID].unlockLevel, false, false);
                // Only a MiddleLeft anchor is changed to MiddleRight, and any other anchor is
                // kept; this method never sets it back.
                if (kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].unlockLevelText.alignment == TextAnchor.MiddleLeft)
                    kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].unlockLevelText.alignment = TextAnchor.MiddleRight;
            }
            else
            {
                kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].unlockLevelText.text = Localization.Get("itemUnlockLvl") + " " + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceID].unlockLevel;
            }
        }
        else
        {
            // On unlock, the caption is emptied as well as hidden.
            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].unlockLevelText.text = string.Empty;
            // Only city 0 has an extra rule. For appliance index 3 and above, the last child of
            // itemInfo is shown while upgradeLevel is 0 and hidden after the first upgrade; other
            // cities change nothing here.
            switch (Global.cityID)
            {
                case 0:
                    if(applianceID >= 3)
                    {
                        if(UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceID].upgradeLevel == 0)
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].itemInfo.transform.GetChild(kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].itemInfo.transform.childCount - 1).gameObject.SetActive(true);
                        else
                            kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].itemInfo.transform.GetChild(kitchenUpgradeDetails[0].upgradeDetailsForKitchen[applianceID].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Rebuilds every ingredient slot for the current city, then runs city-specific tweaks.
    /// Affordable upgrades increase availableIngredients and switch on indicator 1.
    /// </summary>
    public void UpdateIngredientsUI()
    {
        // The loop is bounded by the UI list length, and the city's ingredientUpgrade list is read
        // at the same index i, so it must have at least as many entries.
        for (int i = 0; i < ingredientUpgradeDetails[0].upgradeDetailsForIngredients.Length; i++)
        {
            ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemTransform.gameObject.SetActive(true);

            // The label uses the same Arabic handling as the appliance caption: ArabicFixer, then
            // MiddleLeft changed to MiddleRight.
            if (Global.oldLanguageSelected == "Arabic")
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemLable.text = ArabicFixer.Fix(Localization.Get(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].name), false, false);
                if (ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemLable.alignment == TextAnchor.MiddleLeft)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemLable.alignment = TextAnchor.MiddleRight;
            }
            else
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemLable.text = Localization.Get(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].name);
            }
            IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];

            string name = ingredientUpgrade.ingredientName;

            int currentLevel = ingredientUpgrade.upgradeLevel;
            int maxLevel = ingredientUpgrade.maxUpgradeLevel;

            // A level below maxLevel has a next level, and every cost, sprite and XP lookup in
            // this branch reads index currentLevel + 1. Those arrays therefore need maxLevel + 1
            // entries, because index maxLevel is read when currentLevel is maxLevel - 1.
            if (currentLevel < maxLevel)
            {
                Vector2 coinPosition, goldPosition;

                // A cost of 0 hides that currency's badge. Each badge's x position depends on
                // whether the other currency is present.
                if (ingredientUpgrade.upgradeCostCoins[currentLevel + 1] != 0)
                {
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].coinForUpgrade.text = ingredientUpgrade.upgradeCostCoins[currentLevel + 1].ToString();
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].coinForUpgrade.transform.parent.gameObject.SetActive(true);
                    goldPosition = new Vector2(43.2f, -90.0f);
                }
                else
                {
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].coinForUpgrade.transform.parent.gameObject.SetActive(false);
                    goldPosition = new Vector2(0, -90.0f);
                }

                if (ingredientUpgrade.upgradeCostGolds[currentLevel + 1] != 0)
                {
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].goldForUpgrade.text = ingredientUpgrade.upgradeCostGolds[currentLevel + 1].ToString();
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].goldForUpgrade.transform.parent.gameObject.SetActive(true);
                    coinPosition = new Vector2(-35.0f, -90.0f);
                }
                else
                {
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].goldForUpgrade.transform.parent.gameObject.SetActive(false);
                    coinPosition = new Vector2(0, -90.0f);
                }

                // The preview sprite belongs to the next level, one index ahead of currentLevel.
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemImage.sprite = ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemSprite[currentLevel+1];

                // Worked cases: with coins 100 and gold 5, the coin badge sits at (-35,-90) and
                // the gold badge at (43.2,-90), side by side. With coins 100 and gold 0, the coin
                // badge is centred at (0,-90) and the gold badge is hidden. With coins 0 and gold
                // 5, the gold badge is centred.
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].coinForUpgrade.transform.parent.GetComponent<RectTransform>().localPosition = coinPosition;
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].goldForUpgrade.transform.parent.GetComponent<RectTransform>().localPosition = goldPosition;

                // Affordability is checked only while itemInfo is active. Otherwise the highlight,
                // the animator and the second-to-last child keep their previous state.
                if (ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.activeSelf)
                {
                    // Both next-level costs must be covered: coins against GameManager.TC and gold
                    // against GameManager.TG.
                    if ((ingredientUpgrade.upgradeCostCoins[currentLevel + 1] <= GameManager.TC) && (ingredientUpgrade.upgradeCostGolds[currentLevel + 1] <= GameManager.TG))
                    {
                        // The first affordable ingredient switches indicator 1 on, and this method
                        // has no path that switches it off.
                        if (!availabilityIndicators.indicators[1].activeSelf)
                        {
                            availabilityIndicators.indicators[1].SetActive(true);
                        }
                        // The second-to-last child of itemInfo follows affordability, so this
                        // relies on the order of children in the hierarchy.
                        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 2).gameObject.SetActive(true);
                        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].highLight.SetActive(true);
                        if (ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator != null)
                        {
                            ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator.enabled = true;
                        }
                        // The count grows once per affordable ingredient and is not reset in this
                        // method, so its value also depends on what ran before.
                        availableIngredients++;
                        // The indicator's last child must have a Text component. It is set to "!"
                        // rather than to the count.
                        availabilityIndicators.indicators[1].transform.GetChild(availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                    }
                    else
                    {
                        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 2).gameObject.SetActive(false);
                        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].highLight.SetActive(false);
                        if (ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator != null)
                        {
                            // Rebind resets the Animator's bindings and state before it is
                            // disabled, so the item stops at its bound defaults rather than
                            // mid-animation.
                            ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator.Rebind();
                            ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator.enabled = false;
                        }
                    }

                }
                // City IDs up to totalCitiesImplemented get itemInfoString passed through
                // Localization.LocalizeAndReplaceVal, and higher IDs show the raw string. The info
                // text is indexed by currentLevel, not by the next level.
                if (Global.cityID < Global.totalCitiesImplemented + 1)
                {
                    if (Global.oldLanguageSelected == "Arabic")
                    {
                        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoText.text = ArabicFixer.Fix(Localization.LocalizeAndReplaceVal(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoString[currentLevel]), false, false);
                        if (ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoText.alignment == TextAnchor.MiddleLeft)
                            ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoText.alignment = TextAnchor.MiddleRight;
                    }
                    else
                    {
                        ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoText.text = Localization.LocalizeAndReplaceVal(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoString[currentLevel]);
                    }

                }
                else
                {
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoText.text = ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfoString[currentLevel];
                }
            

                // For example, at currentLevel 1 with xpRewarded[2] = 30, the caption reads "+30".
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].xpText.text = "+" + ingredientUpgrade.xpRewarded[currentLevel+1];

                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].upgradeMaxedOut.SetActive(false);
            }
            else
            {
                // At max level, the sprite for currentLevel itself is shown, so itemSprite needs
                // index maxLevel. itemInfo is hidden and the maxed marker shown, and the highlight
                // and animator are cleared the same way as for an unaffordable item.
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemImage.sprite = ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemSprite[currentLevel];
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.SetActive(false);
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].upgradeMaxedOut.SetActive(true);
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].highLight.SetActive(false);
                if (ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator != null)
                {
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator.Rebind();
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemAnimator.enabled = false;
                }
            }

            // For the level pips, the frames 0..maxLevel-1 are shown and the fills
            // 0..currentLevel-1 switched on. For example, maxLevel 3 and currentLevel 1 gives
            // three frames with one filled. These loops only activate objects, so
            // upgradeLevelIndicator needs at least maxLevel entries.
            for (int j = 0; j < maxLevel; j++)
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].upgradeLevelIndicator[j].transform.parent.gameObject.SetActive(true);

            }

            for (int j = 0; j < currentLevel; j++)
            {
                ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].upgradeLevelIndicator[j].SetActive(true);
            }

        }

        // Each city-specific pass hides the last child of itemInfo for a fixed range of indices
        // once that ingredient's upgradeLevel is nonzero; none of them re-show it. City 7 covers
        // indices 3 to 5.
        if (Global.cityID == 7)
        {
            for (int i = 3; i <= 5; i++)
            {
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                if (ingredientUpgrade.upgradeLevel != 0)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
            }
        }

        else if (Global.cityID == 8)
        {
            // City 8 covers indices 3 to 8 inclusive, so both the UI list and the data list need
            // at least 9 entries.
            for (int i = 3; i <= 8; i++)
            {
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                if (ingredientUpgrade.upgradeLevel != 0)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
            }
        }

        // This is a plain if rather than part of the else-if chain. Because cityID holds one
        // value, at most one block still runs. City 9 covers indices 4 to 9.
        if (Global.cityID == 9)
        {
            for (int i = 4; i <= 9; i++)
            {
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                if (ingredientUpgrade.upgradeLevel != 0)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
            }

            // Only indices 1, 3, 5 and 7 are scaled; every other index skips to the next pass.
            for (int i = 1; i <= 7; i++)
            {
                if (i == 1 || i == 5 || i == 7 || i == 3)
                {
                    IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                    // Scale grows with the level: 0 gives 0.7, 1 gives 0.8, 2 gives 0.9 and 3
                    // gives 1.0. Any other level keeps the 0.7 default.
                    float currentScale = 0.7f;
                    switch (ingredientUpgrade.upgradeLevel)
                    {
                        case 0:
                            currentScale = 0.7f;
                            break;
                        case 1:
                            currentScale = 0.8f;
                            break;
                        case 2:
                            currentScale = 0.9f;
                            break;
                        case 3:
                            currentScale = 1.0f;
                            break;

                    }

                    // Only x and y take the scale, and z stays 1. For example, level 2 gives (0.9,
                    // 0.9, 1).
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemImage.rectTransform.localScale = new Vector3(currentScale, currentScale, 1.0f);

                }
                else
                {
                    continue;
                }
            }
        }
        else if (Global.cityID == 10)
        {
            // City 10 covers indices 3 to 7.
            for (int i = 3; i <= 7; i++)
            {
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                if (ingredientUpgrade.upgradeLevel != 0)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
            }
        }
        else if (Global.cityID == 11)
        {
            // City 11 covers indices 1 to 4.
            for (int i = 1; i <= 4; i++)
            {
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                if (ingredientUpgrade.upgradeLevel != 0)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
            }
        }
        else if (Global.cityID == 12)
        {
            // City 12 covers indices 4 to 8, so both lists need at least 9 entries.
            for (int i = 4; i <= 8; i++)
            {
                IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
                if (ingredientUpgrade.upgradeLevel != 0)
                    ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.GetChild(ingredientUpgradeDetails[0].upgradeDetailsForIngredients[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
            }
        }
    }
}
