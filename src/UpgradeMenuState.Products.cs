/*
 * Refreshes each product row for the city in Global.cityID, reading levels and prices from
 * UpgradeManager.productUpgradePerCity and writing labels, cost badges, sprites, texts and level
 * pips into productUpgradeDetails[0]. A per-city cap held in num picks between a next-upgrade view
 * and a maxed-out view. A row is highlighted when its prices fit within GameManager.TC and
 * GameManager.TG, or, for one chosen slot per city, when its unlock or refill price fits; each
 * highlight adds one to availableIngredients and shows availabilityIndicators.indicators[1] with
 * "!". After the loop, city-specific passes adjust refill and info children. Row i and product i
 * must describe the same product.
 */
using System.Runtime.CompilerServices;
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

public partial class UpgradeMenuState : MenuState
{
    /// <summary>
    /// Needs productUpgradeDetails[0] wired to scene objects and
    /// UpgradeManager.productUpgradePerCity filled for Global.cityID before it runs. Each call
    /// rewrites texts, sprites, badge positions and most highlights for every row. It only switches
    /// row objects, level pips and the availability indicator on and never off, so whatever an
    /// earlier call or an earlier city left active on those objects stays active.
    /// </summary>
    public void UpdateProductsUI()
    {
        // The loop length comes from the detail rows, while the product lookup further down
        // indexes the city's upgrade list with the same i. If the detail array is longer than that
        // list, the lookup throws IndexOutOfRangeException partway through, leaving earlier rows
        // updated and later ones untouched.
        for (int i = 0; i < this.productUpgradeDetails[0].upgradeDetailsForProduct.Length; i++)
        {
            // City 0 is the only city that filters rows here. Rows whose id is 8, 9 or 10 are
            // skipped rather than switched off, so if they were already active from an earlier
            // call or from the scene they stay active.
            if (Global.cityID == 0)
            {
                // The filter tests the row's id field, not its position i, so moving rows around
                // in the array keeps the same rows out as long as their ids stay the same.
                int id = this.productUpgradeDetails[0].upgradeDetailsForProduct[i].id;
                if (id != 10 && id != 8 && id != 9)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemTransform.gameObject.SetActive(true);
                }
            }
            else
            {
                // Every other city turns on all rows, including any whose id is 8, 9 or 10, so the
                // id filter has no effect outside city 0.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemTransform.gameObject.SetActive(true);
            }
            // The language test is an exact, case-sensitive string compare of
            // Global.oldLanguageSelected against "Arabic". Any other value, including a different
            // spelling or letter case, takes the plain path below without reshaping or alignment
            // changes.
            if (Global.oldLanguageSelected == "Arabic")
            {
                // The label is looked up by the row's name key and then passed through
                // ArabicFixer.Fix with both flags false, so the displayed letters are joined and
                // ordered for right-to-left reading by the ArabicSupport library rather than shown
                // as raw code points.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemLable.text = ArabicFixer.Fix(Localization.Get(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].name), false, false);
                // Only a label anchored MiddleLeft is flipped to MiddleRight; any other anchor is
                // left alone. The non-Arabic branch never touches alignment, so switching back to
                // a left-to-right language does not restore MiddleLeft within this method.
                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemLable.alignment == TextAnchor.MiddleLeft)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemLable.alignment = TextAnchor.MiddleRight;
                }
            }
            else
            {
                // Non-Arabic text is the plain result of Localization.Get on the row's name key,
                // with no reshaping and no alignment change.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemLable.text = Localization.Get(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].name);
            }
            // Product i of the current city holds the level together with the cost, experience and
            // limit data that drive row i. The rest of the pass only reads from this object and
            // never writes to it, so calling the method twice with no change in between gives the
            // same texts.
            ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i];
            // upgradeLevel serves as an index (costs, sprite and experience at upgradeLevel + 1 in
            // the upgrade view, sprite and info string at upgradeLevel) and as the count of filled
            // pips, so it must be zero or more for every array read below to stay in range.
            int upgradeLevel = productUpgrade.upgradeLevel;
            // maxUpgradeLevel only decides how many pip frames are shown at the end of the pass.
            // The choice between the upgrade view and the maxed-out view uses num instead, so the
            // two limits are independent of each other.
            int maxUpgradeLevel = productUpgrade.maxUpgradeLevel;
            // num is the level at which a row counts as maxed out in this view. Each city from 1
            // to 16 lowers it to 2 for one slot and keeps 3 for the rest; city 0 and any other id
            // keep 3 everywhere. Example: city 8, slot 3 gets 2, so a product there at level 2
            // shows the maxed-out view, while slot 0 at level 2 still offers its level-3 upgrade.
            int num;
            // Cities 1 to 5 each lower the cap on slot 2. In every city from 1 to 16 the lowered
            // slot is the same slot that the two switch statements further down test for unlock
            // and refill prices.
            if (Global.cityID == 1)
            {
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 2)
            {
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 3)
            {
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 4)
            {
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 5)
            {
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 6)
            {
                // Cities 6 and 7 move the lowered cap to slot 0. Example: city 6, slot 0 at level
                // 1 still shows an upgrade, at level 2 it is maxed out.
                if (i != 0)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 7)
            {
                if (i != 0)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 8)
            {
                // Cities 8 and 9 lower the cap on slot 3, which only matters if the city has at
                // least four rows.
                if (i != 3)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 9)
            {
                if (i != 3)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 10)
            {
                // City 10 lowers the cap on slot 5, so the lowered cap only comes into play when
                // the city has six or more rows.
                if (i != 5)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 11)
            {
                // Cities 11 and 12 return to slot 2 for the lowered cap.
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 12)
            {
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 13)
            {
                // City 13 lowers the cap on slot 4.
                if (i != 4)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 14)
            {
                // City 14 lowers the cap on slot 2.
                if (i != 2)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 15)
            {
                // Cities 15 and 16 lower the cap on slot 0, the same slot as cities 6 and 7.
                if (i != 0)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else if (Global.cityID == 16)
            {
                if (i != 0)
                {
                    num = 3;
                }
                else
                {
                    num = 2;
                }
            }
            else
            {
                // Any id not listed above, city 0 included, caps every slot at 3. Example: city 0,
                // slot 5 at level 2 still shows its level-3 upgrade, even though the switches
                // below give slot 5 of city 0 its own unlock and refill checks.
                num = 3;
            }
            // For city 2 the info block of row 2 is repositioned on every pass of the loop,
            // whatever i is; each pass reads the same child and writes the same value. Child 1 of
            // row 2's itemInfo goes to y -36 when child 4 of row 2's item object is active and to
            // y -64 when it is not, with x -42 in both cases.
            if (Global.cityID == 2)
            {
                // GetChild(4) needs row 2's item object to have at least five children, and
                // GetChild(1) needs itemInfo to have at least two; fewer children make Unity throw
                // an out-of-bounds exception here.
                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[2].itemTransform.transform.GetChild(4).gameObject.activeSelf)
                {
                    // A Vector3 built from two numbers has z 0 and converts to the Vector2
                    // anchoredPosition by dropping z, so only x and y matter.
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[2].itemInfo.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector3(-42f, -36f);
                }
                else
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[2].itemInfo.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector3(-42f, -64f);
                }
            }
            // A row shows its next upgrade while its level is below num; otherwise it takes the
            // maxed-out branch. Every array read at upgradeLevel + 1 here needs that index to
            // exist. With num at 3 the highest level in this branch is 2, so those cost, sprite
            // and experience arrays need at least four entries; slots capped at 2 need at least
            // three.
            if (upgradeLevel < num)
            {
                // localPosition is chosen from the coin cost but is applied to the gold badge
                // further down, and localPosition2 is chosen from the gold cost and applied to the
                // coin badge. The effect is that each badge centres itself at x 0 when the other
                // badge is hidden.
                Vector2 localPosition;
                // A next-level cost of zero means that currency is not charged, so its badge is
                // hidden instead of showing 0. Example: at level 0 with upgradeCostCoins[1] 0 and
                // upgradeCostGolds[1] 5, the coin badge hides, the gold badge shows 5 and moves to
                // x 0 because no coin cost exists.
                if (productUpgrade.upgradeCostCoins[upgradeLevel + 1] != 0)
                {
                    // The number goes into the coin Text, while the Text's parent is what gets
                    // shown or hidden, so the parent object holds the whole coin badge.
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].coinForUpgrade.text = productUpgrade.upgradeCostCoins[upgradeLevel + 1].ToString();
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].coinForUpgrade.transform.parent.gameObject.SetActive(true);
                    // With both costs present the badges sit side by side at y -90: the coin badge
                    // at x -35 and the gold badge at x 43.2.
                    localPosition = new Vector2(43.2f, -90f);
                }
                else
                {
                    // Hiding the parent removes the whole coin badge; its Text keeps whatever
                    // number it held from an earlier call.
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].coinForUpgrade.transform.parent.gameObject.SetActive(false);
                    // No coin cost, so the gold badge is centred at x 0.
                    localPosition = new Vector2(0f, -90f);
                }
                Vector2 localPosition2;
                // The gold cost for the next level decides both whether the gold badge shows and
                // where the coin badge sits.
                if (productUpgrade.upgradeCostGolds[upgradeLevel + 1] != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].goldForUpgrade.text = productUpgrade.upgradeCostGolds[upgradeLevel + 1].ToString();
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].goldForUpgrade.transform.parent.gameObject.SetActive(true);
                    // -35 is the coin badge's x when a gold badge sits beside it.
                    localPosition2 = new Vector2(-35f, -90f);
                }
                else
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].goldForUpgrade.transform.parent.gameObject.SetActive(false);
                    // No gold cost, so the coin badge is centred at x 0.
                    localPosition2 = new Vector2(0f, -90f);
                }
                // The sprite shows the look of the next level, not the current one; the maxed-out
                // branch shows itemSprite[upgradeLevel] instead. Example: a row at level 1 here
                // shows itemSprite[2].
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemImage.sprite = this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemSprite[upgradeLevel + 1];
                // localPosition is set here, not anchoredPosition; the Vector2 converts with z 0.
                // Badges hidden above still receive a position, so they appear in the right place
                // if a later call shows them.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].coinForUpgrade.transform.parent.GetComponent<RectTransform>().localPosition = localPosition2;
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].goldForUpgrade.transform.parent.GetComponent<RectTransform>().localPosition = localPosition;
                // With the row's info panel active, the highlight depends on whether both
                // next-level costs fit. With it inactive, only the one slot each city checks in
                // the switch below is considered, against its first gold cost or a refill price,
                // and the other rows keep whatever highlight they had.
                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.activeSelf)
                {
                    // Both costs must fit, inclusively: the coin cost against GameManager.TC and
                    // the gold cost against GameManager.TG. A zero cost passes its half whenever
                    // the compared value is zero or more. Example: costs 100 coins and 0 gold with
                    // TC 100 pass; with TC 99 they fail.
                    if (productUpgrade.upgradeCostCoins[upgradeLevel + 1] <= GameManager.TC && productUpgrade.upgradeCostGolds[upgradeLevel + 1] <= GameManager.TG)
                    {
                        // indicators[1] is only switched on here, never off. The activeInHierarchy
                        // check skips a redundant SetActive, but if a parent of the indicator is
                        // inactive the check stays false and SetActive(true) is simply repeated
                        // without any visible change.
                        if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                        {
                            this.availabilityIndicators.indicators[1].SetActive(true);
                        }
                        // The child second from last under itemInfo is this row's affordability
                        // mark. The index counts from the end, so adding a child after it or
                        // reordering children changes which object is toggled, and itemInfo with
                        // fewer than two children throws.
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 2).gameObject.SetActive(true);
                        // highLight and the animator are switched on together so the row's glow
                        // and its animation start in the same call.
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                        // itemAnimator is optional per row; the null check lets rows without an
                        // animator still be highlighted and counted.
                        if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                        {
                            this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                        }
                        // availableIngredients grows by one for each row highlighted in this call
                        // and is never reset in this method, so its value also includes highlights
                        // from earlier calls unless something else clears it first.
                        this.availableIngredients++;
                        // The last child of indicators[1] must carry a UI Text; without one
                        // GetComponent returns null and setting text throws. The label is always
                        // written as "!", not as the count held in availableIngredients.
                        this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                    }
                    else
                    {
                        // A row whose costs don't both fit loses its mark, highlight and
                        // animation, so a row that was affordable in an earlier call is cleared
                        // here.
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 2).gameObject.SetActive(false);
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                        if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                        {
                            // Rebind before disabling returns the animated properties to their
                            // default values, so the row does not stay frozen on a mid-animation
                            // frame once the Animator stops updating it.
                            this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                            this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                        }
                    }
                }
                else
                {
                    // Reached only while itemInfo is inactive. Each case tests one slot: the slot
                    // whose cap was lowered above, except city 0, which tests slot 5. A slot
                    // passes when its first gold cost, upgradeCostGolds[0], fits in
                    // GameManager.TG, or, when its count or unlock flag is zero, when the refill
                    // price for its current level fits.
                    switch (Global.cityID)
                    {
                        case 0:
                            // City 0 checks slot 5 using Global.SI_2_Count and the refillCostSI2
                            // table indexed by this product's own level.
                            if (i == 5)
                            {
                                // || short-circuits, so the refill table is read only when
                                // upgradeCostGolds[0] exceeds TG and the count is zero. Example:
                                // upgradeCostGolds[0] 30, TG 20, SI_2_Count 0 and a refill price
                                // of 15 at the current level: the first part fails, the refill
                                // part passes and the slot is highlighted.
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.SI_2_Count == 0 && GameManager.TG >= UpgradeManager.refillCostSI2[productUpgrade.upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    // On this path the mark is the last child of unlockLevelText
                                    // rather than a child of itemInfo, which is inactive here; it
                                    // needs unlockLevelText to have at least one child.
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    // The counter and indicator change exactly as on the
                                    // affordable-upgrade path, so both paths add to the same total
                                    // and share the same "!" label.
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    // Failing the test clears the mark under unlockLevelText along
                                    // with the highlight and the animator.
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 1:
                            // City 1 checks slot 2 with Global.ChocolateTruffleUnlocked and
                            // refillCostChoclateTruffle.
                            if (i == 2)
                            {
                                // The refill index comes from a fresh lookup of product 2 in the
                                // city's list, which is the same entry as productUpgrade because i
                                // is 2 here, so the level is the same one read at the top of the
                                // loop.
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.ChocolateTruffleUnlocked == 0 && GameManager.TG >= UpgradeManager.refillCostChoclateTruffle[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 2:
                            // City 2 checks slot 2; a zero Global.ChurrosUnlocked opens the refill
                            // test against refillCostChurros at slot 2's level.
                            if (i == 2)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.ChurrosUnlocked == 0 && GameManager.TG >= UpgradeManager.refillCostChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 3:
                            // City 3 checks slot 2, gated by Global.DonutUnlocked and priced from
                            // refillCostDonuts.
                            if (i == 2)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.DonutUnlocked == 0 && GameManager.TG >= UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 4:
                            // City 4 checks slot 2, gated by Global.CookiesUnlocked and priced
                            // from refillCostCookies.
                            if (i == 2)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.CookiesUnlocked == 0 && GameManager.TG >= UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 5:
                            // City 5 checks slot 2 against a count, Global.AsianPuddingCount,
                            // instead of an unlock flag, priced from refillCostAsianPudding.
                            if (i == 2)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.AsianPuddingCount == 0 && GameManager.TG >= UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 6:
                            // City 6 moves the test to slot 0, with Global.BBQKeyLimeCount and
                            // refillCostBBQ_KeyLime indexed by slot 0's level.
                            if (i == 0)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.BBQKeyLimeCount == 0 && GameManager.TG >= UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 7:
                            // City 7 is the only case that acts on a second slot: slot 1, once
                            // past level 0, hides the last child of its itemInfo, even though
                            // itemInfo itself is inactive on this path. Slot 1 gets no highlight
                            // test here.
                            if (i == 1 && productUpgrade.upgradeLevel != 0)
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                            }
                            if (i == 0)
                            {
                                // Slot 0 hides the same child once it is past level 0 and
                                // Global.BreakfastDanishPastryUnlock is non-zero; the highlight
                                // test after it runs either way.
                                if (productUpgrade.upgradeLevel != 0 && Global.BreakfastDanishPastryUnlock != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                // Slot 0's highlight test uses Global.BreakfastDanishPastryCount
                                // and refillCostDanishPastry indexed by slot 0's level.
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.BreakfastDanishPastryCount == 0 && GameManager.TG >= UpgradeManager.refillCostDanishPastry[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 8:
                            if (i == 3)
                            {
                                // City 8, slot 3: the last child of itemInfo is hidden once the
                                // level is non-zero and Global.CupCakeUnlocked is set; the
                                // post-loop pass for city 8 then decides that child again with its
                                // own rule.
                                if (productUpgrade.upgradeLevel != 0 && Global.CupCakeUnlocked != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                // The refill branch of the test uses Global.CupCakeCount and
                                // refillCostCupcake at slot 3's level.
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.CupCakeCount == 0 && GameManager.TG >= UpgradeManager.refillCostCupcake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 9:
                            if (i == 3)
                            {
                                // City 9, slot 3: Global.CakePopUnlock gates the hide step, while
                                // Global.CakePopCount and refillCostCakePop gate the refill branch
                                // of the highlight test.
                                if (productUpgrade.upgradeLevel != 0 && Global.CakePopUnlock != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.CakePopCount == 0 && GameManager.TG >= UpgradeManager.refillCostCakePop[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 10:
                            if (i == 5)
                            {
                                // City 10, slot 5: the hide step reads
                                // Global.BubbleTeaFortuneCookiesUnlock, and the refill branch
                                // reads Global.BubbleTeaFortuneCookiesCount and the
                                // refillBubbleTeaFortuneCookies table at slot 5's level.
                                if (productUpgrade.upgradeLevel != 0 && Global.BubbleTeaFortuneCookiesUnlock != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.BubbleTeaFortuneCookiesCount == 0 && GameManager.TG >= UpgradeManager.refillBubbleTeaFortuneCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 11:
                            if (i == 2)
                            {
                                // City 11, slot 2: the hide step reads
                                // Global.BubbleTeaFortuneCookiesUnlock, the same flag as in city
                                // 10, while the refill branch below reads
                                // Global.FishAndChipsCherryTratCount.
                                if (productUpgrade.upgradeLevel != 0 && Global.BubbleTeaFortuneCookiesUnlock != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                // The refill price comes from refillCostCherryTrat at slot 2's
                                // level.
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.FishAndChipsCherryTratCount == 0 && GameManager.TG >= UpgradeManager.refillCostCherryTrat[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 12:
                            if (i == 2)
                            {
                                // City 12, slot 2: Global.AlpineBlackForestCakeUnlocked gates the
                                // hide step, and Global.AlpineBlackForestCakeCount with
                                // refillCostBlackForestCake gates the refill branch.
                                if (productUpgrade.upgradeLevel != 0 && Global.AlpineBlackForestCakeUnlocked != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.AlpineBlackForestCakeCount == 0 && GameManager.TG >= UpgradeManager.refillCostBlackForestCake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 13:
                            if (i == 4)
                            {
                                // City 13, slot 4: Global.IsTapasTresLechesCakeUnlock for the hide
                                // step, Global.TapasTresLechesCakeCount and
                                // refillCostTresLechesCake for the refill branch.
                                if (productUpgrade.upgradeLevel != 0 && Global.IsTapasTresLechesCakeUnlock != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.TapasTresLechesCakeCount == 0 && GameManager.TG >= UpgradeManager.refillCostTresLechesCake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 14:
                            if (i == 2)
                            {
                                // City 14, slot 2: Global.TessaractChurrosUnlocked for the hide
                                // step, Global.TessaractChurrosCount and
                                // refillCostTessaractChurros for the refill branch.
                                if (productUpgrade.upgradeLevel != 0 && Global.TessaractChurrosUnlocked != 0)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                                }
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.TessaractChurrosCount == 0 && GameManager.TG >= UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 15:
                            // City 15, slot 0: no hide step, only the gold-or-refill test with
                            // Global.RamenMochiCount and refillCostRamen_Mochi.
                            if (i == 0)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.RamenMochiCount == 0 && GameManager.TG >= UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                        case 16:
                            // City 16, slot 0 has the same shape as city 15, using
                            // Global.TacoFlanCount and refillCostTaco_Flan. Ids outside 0 to 16
                            // match no case and leave every row's highlight as it was.
                            if (i == 0)
                            {
                                if (productUpgrade.upgradeCostGolds[0] <= GameManager.TG || (Global.TacoFlanCount == 0 && GameManager.TG >= UpgradeManager.refillCostTaco_Flan[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel]))
                                {
                                    if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                    {
                                        this.availabilityIndicators.indicators[1].SetActive(true);
                                    }
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(true);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                    }
                                    this.availableIngredients++;
                                    this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                                }
                                else
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].unlockLevelText.transform.childCount - 1).gameObject.SetActive(false);
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                    if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                    {
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                    }
                                }
                            }
                            break;
                    }
                }
                // Info text is localized only while cityID is at most totalCitiesImplemented;
                // higher ids show the stored itemInfoString entry unprocessed. Example: with
                // totalCitiesImplemented at 10, city 10 is localized and city 11 is not.
                if (Global.cityID < Global.totalCitiesImplemented + 1)
                {
                    if (Global.oldLanguageSelected == "Arabic")
                    {
                        // itemInfoString is indexed by the current level, not the next one, so it
                        // needs an entry for each level that reaches this branch; the
                        // LocalizeAndReplaceVal result is reshaped for Arabic just as the label
                        // was.
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoText.text = ArabicFixer.Fix(Localization.LocalizeAndReplaceVal(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoString[upgradeLevel]), false, false);
                        // As with the label, only a MiddleLeft anchor becomes MiddleRight, and
                        // nothing here turns it back.
                        if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoText.alignment == TextAnchor.MiddleLeft)
                        {
                            this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoText.alignment = TextAnchor.MiddleRight;
                        }
                    }
                    else
                    {
                        // Same lookup for other languages, with no reshaping.
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoText.text = Localization.LocalizeAndReplaceVal(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoString[upgradeLevel]);
                    }
                }
                else
                {
                    // Ids past the implemented range bypass Localization for every language,
                    // Arabic included.
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoText.text = this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfoString[upgradeLevel];
                }
                // The experience shown is the reward for the next level with a leading plus.
                // Example: level 0 and xpRewarded[1] of 25 give "+25".
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].xpText.text = "+" + productUpgrade.xpRewarded[upgradeLevel + 1].ToString();
                // The maxed-out marker is hidden, but itemInfo is not switched back on here, so a
                // row whose itemInfo was hidden by an earlier maxed-out pass stays on the
                // hidden-info path.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].upgradeMaxedOut.SetActive(false);
            }
            else
            {
                // Maxed-out rows show the sprite of the level they are at. Example: a slot capped
                // at 3 at level 3 shows itemSprite[3]; a slot capped at 2 at level 2 shows
                // itemSprite[2].
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemImage.sprite = this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemSprite[upgradeLevel];
                // itemInfo is hidden here, and the upgrade view tests itemInfo.activeSelf, so this
                // state carries into later calls for the same row.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemInfo.SetActive(false);
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].upgradeMaxedOut.SetActive(true);
                // Highlight and animation are cleared first so that only an affordable refill in
                // the switch below turns them back on.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                }
                // Only the same one slot per city is examined for a refill; other maxed-out rows
                // stay unhighlighted. The test needs the refill badge, the parent of gemForRefill,
                // to be active and the refill price at the current level to fit in GameManager.TG;
                // unlike the earlier switch there is no count or unlock check.
                switch (Global.cityID)
                {
                    case 0:
                        if (i == 5)
                        {
                            // City 0, slot 5 is priced from refillCostSI2. Example: with the badge
                            // active, a price of 12 and TG 12, the test passes because the compare
                            // is inclusive.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostSI2[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                // The refill mark is the last child of the refill badge, a third
                                // place for a mark besides itemInfo and unlockLevelText.
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                // A refill-ready row counts toward availableIngredients just like
                                // an affordable upgrade.
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                // An inactive refill badge or a price above TG clears the refill
                                // mark together with the highlight and animation.
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 1:
                        if (i == 2)
                        {
                            // City 1, slot 2: refill price from refillCostChoclateTruffle at slot
                            // 2's level.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostChoclateTruffle[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 2:
                        if (i == 2)
                        {
                            // City 2, slot 2: refill price from refillCostChurros.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 3:
                        if (i == 2)
                        {
                            // City 3, slot 2: refill price from refillCostDonuts.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 4:
                        if (i == 2)
                        {
                            // City 4, slot 2: refill price from refillCostCookies.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 5:
                        if (i == 2)
                        {
                            // City 5, slot 2: refill price from refillCostAsianPudding.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 6:
                        if (i == 0)
                        {
                            // City 6, slot 0: refill price from refillCostBBQ_KeyLime at slot 0's
                            // level.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 7:
                        if (i == 0)
                        {
                            // City 7 checks only slot 0 here, priced from refillCostDanishPastry;
                            // the slot 1 hide step of the other switch has no counterpart in this
                            // one.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostDanishPastry[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 8:
                        if (i == 3)
                        {
                            // City 8, slot 3: refill price from refillCostCupcake.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostCupcake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 9:
                        if (i == 3)
                        {
                            // City 9, slot 3: refill price from refillCostCakePop, the same table
                            // used for the refill badge text after the loop.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostCakePop[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 10:
                        if (i == 5)
                        {
                            // City 10, slot 5: refill price from refillBubbleTeaFortuneCookies.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillBubbleTeaFortuneCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 11:
                        if (i == 2)
                        {
                            // City 11, slot 2: refill price from refillCostCherryTrat.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostCherryTrat[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 12:
                        if (i == 2)
                        {
                            // City 12, slot 2: refill price from refillCostBlackForestCake.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostBlackForestCake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 13:
                        if (i == 4)
                        {
                            // City 13, slot 4: refill price from refillCostTresLechesCake.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostTresLechesCake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 14:
                        if (i == 2)
                        {
                            // City 14, slot 2: refill price from refillCostTessaractChurros.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 15:
                        if (i == 0)
                        {
                            // City 15, slot 0: refill price from refillCostRamen_Mochi.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                    case 16:
                        if (i == 0)
                        {
                            // City 16, slot 0: refill price from refillCostTaco_Flan; other ids
                            // match no case and get no refill check.
                            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.gameObject.activeSelf && GameManager.TG >= UpgradeManager.refillCostTaco_Flan[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel])
                            {
                                if (!this.availabilityIndicators.indicators[1].activeInHierarchy)
                                {
                                    this.availabilityIndicators.indicators[1].SetActive(true);
                                }
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(true);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(true);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = true;
                                }
                                this.availableIngredients++;
                                this.availabilityIndicators.indicators[1].transform.GetChild(this.availabilityIndicators.indicators[1].transform.childCount - 1).GetComponent<Text>().text = "!";
                            }
                            else
                            {
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[i].gemForRefill.transform.parent.childCount - 1).gameObject.SetActive(false);
                                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].highLight.SetActive(false);
                                if (this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator != null)
                                {
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.Rebind();
                                    this.productUpgradeDetails[0].upgradeDetailsForProduct[i].itemAnimator.enabled = false;
                                }
                            }
                        }
                        break;
                }
            }
            // Pip frames are shown for every level the data allows, then pips are lit for the
            // levels reached. Example: maxUpgradeLevel 3 and upgradeLevel 1 show three frames with
            // only the first lit. upgradeLevelIndicator needs at least maxUpgradeLevel entries,
            // and upgradeLevel must not exceed its length.
            for (int j = 0; j < maxUpgradeLevel; j++)
            {
                // Each pip's parent acts as its frame; switching the parent on shows the empty
                // slot even while the pip itself is off.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].upgradeLevelIndicator[j].transform.parent.gameObject.SetActive(true);
            }
            // Nothing here turns a pip off, so a pip lit for a higher level in an earlier call
            // stays lit.
            for (int k = 0; k < upgradeLevel; k++)
            {
                this.productUpgradeDetails[0].upgradeDetailsForProduct[i].upgradeLevelIndicator[k].SetActive(true);
            }
        }
        // The per-city passes below run after every row has been handled, so they override
        // whatever the loop set on the objects they touch.
        if (Global.cityID == 9)
        {
            // City 9's refill button on row 3 is shown once Global.CakePopCount is zero or below
            // and Global.CakePopUnlock is non-zero; this pass never hides it.
            if (Global.CakePopCount <= 0 && Global.CakePopUnlock != 0)
            {
                // Transform.Find looks the button up by the name "Refill Button" under row 3's
                // item object; a renamed or missing child makes Find return null, and the chained
                // gameObject access then throws.
                this.productUpgradeDetails[0].upgradeDetailsForProduct[3].itemTransform.Find("Refill Button").gameObject.SetActive(true);
            }
            // The info text's parent is placed according to whether the button is now active: y
            // -32 with the button, y -55 without, and x -55 in both cases.
            if (this.productUpgradeDetails[0].upgradeDetailsForProduct[3].itemTransform.Find("Refill Button").gameObject.activeSelf)
            {
                this.productUpgradeDetails[0].upgradeDetailsForProduct[3].itemInfoText.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(-55f, -32f);
            }
            else
            {
                this.productUpgradeDetails[0].upgradeDetailsForProduct[3].itemInfoText.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(-55f, -55f);
            }
            // The refill badge shows refillCostCakePop at product 3's current level. Example: at
            // level 2 it shows refillCostCakePop[2] as text.
            this.productUpgradeDetails[0].upgradeDetailsForProduct[3].gemForRefill.text = UpgradeManager.refillCostCakePop[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].ToString();
        }
        // City 7 repeats the hide rules from the hidden-info switch for slots 0 and 1, here
        // regardless of whether itemInfo is active or the row is maxed out.
        if (Global.cityID == 7)
        {
            for (int l = 0; l < 2; l++)
            {
                ProductUpgrade productUpgrade2 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[l];
                if (l == 1 && productUpgrade2.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[l].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[l].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
                // Slot 0 also needs Global.BreakfastDanishPastryUnlock to be non-zero before its
                // last itemInfo child is hidden.
                if (l == 0 && productUpgrade2.upgradeLevel != 0 && Global.BreakfastDanishPastryUnlock != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[l].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[l].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID == 8)
        {
            // City 8 covers slots 0 to 3, so its list needs at least four products; slot 0 is
            // fetched but no rule applies to it.
            for (int m = 0; m <= 3; m++)
            {
                ProductUpgrade productUpgrade3 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[m];
                // Slots 1 and 2 hide the last child of itemInfo once they are past level 0.
                if (m == 1 || m == 2)
                {
                    if (productUpgrade3.upgradeLevel != 0)
                    {
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[m].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[m].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                }
                if (m == 3)
                {
                    // Slot 3's last child is hidden when the product is past level 0, or when
                    // Global.CupCakeUnlocked is set and Global.latestLevelUnlocked[8] is below the
                    // product's unlockLevel. Example: level 0, unlocked, latest 4 and unlockLevel
                    // 6 hide it; latest 6 shows it.
                    if ((Global.CupCakeUnlocked != 0 && Global.latestLevelUnlocked[8] < productUpgrade3.unlockLevel) || productUpgrade3.upgradeLevel != 0)
                    {
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[m].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[m].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                    }
                    else
                    {
                        // This is the only step in the post-loop passes that switches a last
                        // itemInfo child back on.
                        this.productUpgradeDetails[0].upgradeDetailsForProduct[m].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[m].itemInfo.transform.childCount - 1).gameObject.SetActive(true);
                    }
                }
            }
        }
        else if (Global.cityID == 9)
        {
            // Cities 9 to 14 and 16 hide the last child of itemInfo on each listed slot past level
            // 0. Slot ranges: 0–3 for city 9, 0–5 for 10, 0–2 for 11, 12 and 14, 0–4 for 13 and
            // slot 0 alone for 16; each city's list must be at least that long.
            for (int n = 0; n <= 3; n++)
            {
                ProductUpgrade productUpgrade4 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[n];
                if (productUpgrade4.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[n].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[n].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID == 10)
        {
            // City 10 reads six products, so its list needs at least six entries.
            for (int num2 = 0; num2 <= 5; num2++)
            {
                ProductUpgrade productUpgrade5 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[num2];
                if (productUpgrade5.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[num2].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[num2].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID == 11)
        {
            // City 11 reads slots 0 to 2.
            for (int num3 = 0; num3 <= 2; num3++)
            {
                ProductUpgrade productUpgrade6 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[num3];
                if (productUpgrade6.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[num3].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[num3].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID == 12)
        {
            // City 12 reads slots 0 to 2.
            for (int num4 = 0; num4 <= 2; num4++)
            {
                ProductUpgrade productUpgrade7 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[num4];
                if (productUpgrade7.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[num4].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[num4].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID == 13)
        {
            // City 13 reads five products, slots 0 to 4.
            for (int num5 = 0; num5 <= 4; num5++)
            {
                ProductUpgrade productUpgrade8 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[num5];
                if (productUpgrade8.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[num5].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[num5].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID == 14)
        {
            // City 14 reads slots 0 to 2.
            for (int num6 = 0; num6 <= 2; num6++)
            {
                ProductUpgrade productUpgrade9 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[num6];
                if (productUpgrade9.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[num6].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[num6].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
        else if (Global.cityID != 15 && Global.cityID == 16)
        {
            // The loop visits slot 0 alone.
            for (int num7 = 0; num7 <= 0; num7++)
            {
                ProductUpgrade productUpgrade10 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[num7];
                if (productUpgrade10.upgradeLevel != 0)
                {
                    this.productUpgradeDetails[0].upgradeDetailsForProduct[num7].itemInfo.transform.GetChild(this.productUpgradeDetails[0].upgradeDetailsForProduct[num7].itemInfo.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
    }
}
