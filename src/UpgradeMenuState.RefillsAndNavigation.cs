/*
 * Spends the premium balance GameManager.TG to refill eight special items to their maximum counts,
 * refreshes the upgrade screen's availability markers, and handles the screen's back and next
 * buttons. Each Refill method takes the same path. It does nothing while onboarding plays or when
 * the item is already full. It shows a not-enough-gems popup when TG is below the price for the
 * item's current upgrade level. Otherwise it sets the count to its maximum, deducts the price,
 * writes analytics fields into Global and sends two events, then refreshes achievements, treasury,
 * locked items and upgrade items. The refill methods share the static counts in Global and the
 * price tables in UpgradeManager, and each successful refill ends in UpdateUpgradeItems, which
 * recounts what can be bought.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UpgradeMenuState : MenuState
{

	/// <summary>
	/// Buys a full refill of Global.TacoFlanCount. The price comes from
	/// UpgradeManager.refillCostTaco_Flan, indexed by the upgradeLevel of product slot 0 for the
	/// current city. For example, at upgradeLevel 2 the price is refillCostTaco_Flan[2], so the
	/// table needs an entry for every level that slot can reach. The count is set to maxCountFlan
	/// rather than raised, so the price is the same whether one item or all of them were used.
	/// </summary>
	public void RefillTacoFlan()
	{
		// While the onboarding tutorial plays, the call is ignored entirely: no sound, no popup
		// and no charge.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A count already at or above the maximum ends the method silently, so a full item
            // can't be bought again.
            if (Global.TacoFlanCount < UpgradeManager.maxCountFlan)
            {
                // Only a balance strictly below the price takes the refusal path; a balance equal
                // to the price passes and leaves TG at 0.
                if (GameManager.TG < UpgradeManager.refillCostTaco_Flan [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel])
                {
                    // Gameplay is frozen only when this runs inside a level, where the popup would
                    // otherwise cover a running game; Time.timeScale 0 stops all time-scaled
                    // updates, and this method does not set it back.
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    // xForLooping is reset before the text popup opens with the localized
                    // not-enough-gems message, and storeID is set to 1, leaving that context in
                    // shared state for whatever handles the popup next.
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource takes the name of product slot 0, the same slot the price came
                    // from, followed by an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].productName + "_";

                    // The disabled-tap sound marks the refusal; the success path plays the
                    // purchase sound instead.
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
                else
                {
                    // The refill prompt is reached through GetComponent on this GameObject, while
                    // the refill popup further down goes through InGameState.instance; on success
                    // both are hidden.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // Assigning the maximum instead of adding keeps the count within its bound
                    // however many were left.
                    Global.TacoFlanCount = UpgradeManager.maxCountFlan;

                    // The on-screen SpecialItem2 is filled only while a level is running; from a
                    // menu only the stored count changes.
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }
                    // This method only ever turns the refilled-once flag on.
                    if (!refilledOnceTaco_Flan)
                        refilledOnceTaco_Flan = true;
                    // The same table lookup is repeated for the deduction, the logged price and
                    // the running total, so all three agree as long as the slot's upgrade level
                    // does not change during the call.
                    GameManager.TG -= UpgradeManager.refillCostTaco_Flan [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];
                    // Experience is raised and synced once per successful refill.
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    // Analytics context is written into static Global fields before the two events
                    // are sent: the gc fields are zeroed and the pc fields carry the price, once
                    // as text and once as a double.
                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostTaco_Flan [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostTaco_Flan [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    // upgradeName and itemCurrentUpgradeLevel tie the purchase to this item and to
                    // the level of the slot that set its price.
                    Global.upgradeName = "Loc17_TacoFlan";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel;
                    // The sink name is built from the city name AnalyticsManager returns for
                    // Global.cityID, placed between a fixed prefix and a fixed suffix.
                    Global.currencySunkNameForSwrve = "special_item." +  AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".donuts.during_gameplay";
                    // currency_sunk is sent before special_item_purchased, and each is sent once
                    // per purchase.
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The lifetime total of premium currency spent grows by the same price that
                    // was deducted.
                    Global.totalGemsSpent += UpgradeManager.refillCostTaco_Flan [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];

                    // The refill popup is closed and EnableDustBinCollider is called only on this
                    // success path, after the charge.
                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();

                    // Every custom achievement is re-checked once the balance and spending total
                    // have changed.
                    CheckAchievement();
                    // Only the Taco/Flan refill turns on the kitchen's flanTray, and the null
                    // check lets the refill run when no TacoKitchenManager instance exists.
                    if (TacoKitchenManager.instance != null)
                        TacoKitchenManager.instance.flanTray.enabled = true;
                    // The treasury display is refreshed after TG changed, then the success sound
                    // plays.
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    // Locked items and upgrade items are refreshed last, after the balance and
                    // count have their new values.
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.BreakfastDanishPastryCount to maxCountDanishPastry in the same way as
	/// RefillTacoFlan. The price is read from refillCostDanishPastry at the level of product slot 0
	/// as well, so both items' prices follow that one slot's upgrade level. Unlike the Taco/Flan
	/// refill it enables no kitchen tray.
	/// </summary>
	public void RefillDanishPastry()
	{
		// Onboarding blocks the purchase here too, with no feedback.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A refill is only offered below maxCountDanishPastry.
            if (Global.BreakfastDanishPastryCount < UpgradeManager.maxCountDanishPastry)
            {
                // Example: with TG at 4 and a price of 5 at the current level, the refusal popup
                // shows and nothing is charged; with TG at 5 the purchase goes through and TG
                // becomes 0.
                if (GameManager.TG < UpgradeManager.refillCostDanishPastry [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // As in the other refills, time stays frozen after this method returns.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;
                    // ctaSource again uses slot 0's product name, matching the slot that priced
                    // the item.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // The refill prompt found through GetComponent is hidden only if it is
                    // currently active.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // The count jumps straight to its maximum.
                    Global.BreakfastDanishPastryCount = UpgradeManager.maxCountDanishPastry;

                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // SpecialItem2 is filled only inside a level.
                        SpecialItem2.instance.Fill();
                    }
                    if (!refilledOnceDanishPastry)
                        refilledOnceDanishPastry = true;
                    // The price is looked up again from slot 0's current level when it is
                    // deducted.
                    GameManager.TG -= UpgradeManager.refillCostDanishPastry [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostDanishPastry [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostDanishPastry [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc8_DanishPastry";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel;
                    // The sink name uses a danish_pastry segment between the city name and the
                    // during_gameplay suffix.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".danish_pastry.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The spending total grows by the same looked-up price.
                    Global.totalGemsSpent += UpgradeManager.refillCostDanishPastry [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    // The order of EnableDustBinCollider, the achievement check and the refreshes
                    // matches the Taco/Flan refill, minus the flan tray.
                    EnableDustBinCollider();

                    CheckAchievement();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade screen is rebuilt from the new balance and count.
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.CupCakeCount to maxCountCupcake. The price, the logged level and ctaSource
	/// all come from product slot 3, and refillCostCupcake is indexed by that slot's upgradeLevel.
	/// </summary>
	public void RefillCupCake()
	{
		// Nothing happens while onboarding plays.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A full cupcake count ends the call with no sound.
            if (Global.CupCakeCount < UpgradeManager.maxCountCupcake)
            {
                // Slot 3's upgradeLevel must be a valid index into refillCostCupcake, since each
                // use below repeats this lookup.
                if (GameManager.TG < UpgradeManager.refillCostCupcake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Freezing time only inside a level keeps menu animations running when the
                        // popup opens from a menu.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource uses slot 3's product name plus an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].productName + "_";

                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // The refill prompt is hidden if it is showing.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // Assigning the maximum leaves the count exactly at maxCountCupcake.
                    Global.CupCakeCount = UpgradeManager.maxCountCupcake;

                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Only a running level refills the on-screen SpecialItem2.
                        SpecialItem2.instance.Fill();
                    }
                    // Only refilledOnceCupcake is set by this method.
                    if (!refilledOnceCupcake)
                        refilledOnceCupcake = true;
                    // Deducted after the count is filled and before the analytics fields are
                    // written.
                    GameManager.TG -= UpgradeManager.refillCostCupcake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostCupcake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostCupcake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc9_Cupcake";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel;
                    // The cupcake segment sits between the city name and the during_gameplay
                    // suffix in the sink name.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".cupcake.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The running spend total matches the deducted price.
                    Global.totalGemsSpent += UpgradeManager.refillCostCupcake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    // The dust bin collider comes back only after a paid refill.
                    EnableDustBinCollider();

                    CheckAchievement();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade items are recounted so the availability markers reflect the new
                    // balance.
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.CakePopCount to maxCountCakePop, priced from refillCostCakePop at the level
	/// of product slot 3, the same slot the cupcake refill reads, so both prices move together when
	/// that slot is upgraded.
	/// </summary>
	public void RefillCakePop()
	{
		// Onboarding makes the call a no-op.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A refill is only possible below maxCountCakePop.
            if (Global.CakePopCount < UpgradeManager.maxCountCakePop)
            {
                // A balance below slot 3's price leads to the refusal popup.
                if (GameManager.TG < UpgradeManager.refillCostCakePop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Time stays frozen after this method returns, as in every refill.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource records slot 3's product name and an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].productName + "_";

                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // Hides the refill prompt if active.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // The count is set to its cap, not incremented.
                    Global.CakePopCount = UpgradeManager.maxCountCakePop;


                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // SpecialItem2 is filled only during a level.
                        SpecialItem2.instance.Fill();
                    }
                    if (!refilledOnceCakePop)
                        refilledOnceCakePop = true;
                    // The same slot 3 lookup gives the amount taken from TG.
                    GameManager.TG -= UpgradeManager.refillCostCakePop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostCakePop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostCakePop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc10_CakePop";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel;
                    // The sink name uses a cake_pop segment.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".cake_pop.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The spending total rises by the deducted price.
                    Global.totalGemsSpent += UpgradeManager.refillCostCakePop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    // Here the achievement check runs before EnableDustBinCollider, the reverse of
                    // the first three refills.
                    CheckAchievement();
                    EnableDustBinCollider();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade screen is rebuilt last.
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.BubbleTeaFortuneCookiesCount to maxCountFortuneCookie, priced from
	/// refillBubbleTeaFortuneCookies at the level of product slot 5, which also names the ctaSource
	/// and the logged level.
	/// </summary>
	public void RefillFortuneCookies()
	{
		// Ignored while onboarding plays.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A full count ends the call silently.
            if (Global.BubbleTeaFortuneCookiesCount < UpgradeManager.maxCountFortuneCookie)
            {
                // Slot 5's upgradeLevel selects the price; a balance below it takes the refusal
                // path.
                if (GameManager.TG < UpgradeManager.refillBubbleTeaFortuneCookies [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Time is frozen only inside a level and is not restored here.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }

                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource records slot 5's product name and an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].productName + "_";

                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // Hides the refill prompt if active.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // The count jumps straight to its maximum.
                    Global.BubbleTeaFortuneCookiesCount = UpgradeManager.maxCountFortuneCookie;



                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Fills the on-screen item only inside a level.
                        SpecialItem2.instance.Fill();
                    }
                    // Only ever sets refilledOnceFortuneCookies to true.
                    if (!refilledOnceFortuneCookies)
                        refilledOnceFortuneCookies = true;
                    // Deducted with the same slot 5 lookup used for the check.
                    GameManager.TG -= UpgradeManager.refillBubbleTeaFortuneCookies [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillBubbleTeaFortuneCookies [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillBubbleTeaFortuneCookies [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc11_FortuneCookies";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].upgradeLevel;
                    // The sink name uses a bubble_tea_fortune_cookies segment.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".bubble_tea_fortune_cookies.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The spending total grows by the deducted price.
                    Global.totalGemsSpent += UpgradeManager.refillBubbleTeaFortuneCookies [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [5].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    // The achievement check comes before the collider and the refreshes.
                    CheckAchievement();
                    EnableDustBinCollider();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade items are recounted last.
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.FishAndChipsCherryTratCount to maxCountCherryTrat, priced from
	/// refillCostCherryTrat at the level of product slot 2.
	/// </summary>
	public void RefillCherryBakewellTarts()
	{
		// Nothing happens during onboarding.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A refill is only offered below maxCountCherryTrat.
            if (Global.FishAndChipsCherryTratCount < UpgradeManager.maxCountCherryTrat)
            {
                // Slot 2's upgradeLevel selects the price from refillCostCherryTrat.
                if (GameManager.TG < UpgradeManager.refillCostCherryTrat [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Freezes gameplay only when called inside a level.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource uses slot 2's product name and an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].productName + "_";

                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // Hides the refill prompt if active.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // The count is set to its cap.
                    Global.FishAndChipsCherryTratCount = UpgradeManager.maxCountCherryTrat;

                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // SpecialItem2 is filled only inside a level.
                        SpecialItem2.instance.Fill();
                    }
                    if (!refilledOnceFortuneCookies)
                        refilledOnceFortuneCookies = true;
                    // The slot 2 price is deducted from TG.
                    GameManager.TG -= UpgradeManager.refillCostCherryTrat [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostCherryTrat [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostCherryTrat [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc12_CherryTart";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel;
                    // The sink name uses a fish_and_chips_cherry_bakewell_tarts segment.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".fish_and_chips_cherry_bakewell_tarts.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The spending total grows by the deducted price.
                    Global.totalGemsSpent += UpgradeManager.refillCostCherryTrat [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    CheckAchievement();
                    // The collider comes back only after a paid refill.
                    EnableDustBinCollider();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade screen is rebuilt from the new balance.
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.AlpineBlackForestCakeCount to maxBlackForestCake, priced from
	/// refillCostBlackForestCake at the level of product slot 2, the slot the cherry tart refill
	/// also reads.
	/// </summary>
	public void RefillBlackForestCake()
	{
		// Ignored while onboarding plays.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A full count ends the call silently.
            if (Global.AlpineBlackForestCakeCount < UpgradeManager.maxBlackForestCake)
            {
                // A balance below slot 2's price leads to the refusal popup.
                if (GameManager.TG < UpgradeManager.refillCostBlackForestCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Time is frozen only inside a level and stays frozen after return.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource records slot 2's product name and an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].productName + "_";

                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // Hides the refill prompt if active.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // The count is set straight to maxBlackForestCake.
                    Global.AlpineBlackForestCakeCount = UpgradeManager.maxBlackForestCake;

                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // SpecialItem2 is filled only inside a level.
                        SpecialItem2.instance.Fill();
                    }
                    // Only ever sets refilledOnceBlackForestCake to true.
                    if (!refilledOnceBlackForestCake)
                        refilledOnceBlackForestCake = true;
                    // Deducts the same slot 2 price used for the check.
                    GameManager.TG -= UpgradeManager.refillCostBlackForestCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostBlackForestCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostBlackForestCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc13_BlackForestCake";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel;
                    // The sink name uses an alpine_black_forest_cake segment.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".alpine_black_forest_cake.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The spending total grows by the deducted price.
                    Global.totalGemsSpent += UpgradeManager.refillCostBlackForestCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    // Achievements are checked before the collider and the refreshes.
                    CheckAchievement();
                    EnableDustBinCollider();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade items are recounted last.
                    UpdateUpgradeItems();
                }
            }
		}
	}

	/// <summary>
	/// Refills Global.TapasTresLechesCakeCount to maxTresLechesCake, priced from
	/// refillCostTresLechesCake at the level of product slot 4.
	/// </summary>
	public void RefillTresLechesCake()
	{
		// Nothing happens during onboarding.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
            // A refill is only offered below maxTresLechesCake.
            if (Global.TapasTresLechesCakeCount < UpgradeManager.maxTresLechesCake)
            {
                // Slot 4's upgradeLevel selects the price from refillCostTresLechesCake.
                if (GameManager.TG < UpgradeManager.refillCostTresLechesCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel])
                {
                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // Freezes gameplay only inside a level and leaves it frozen after return.
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true, 0);
                    CitySelectionState.instance.storeID = 1;

                    // ctaSource uses slot 4's product name and an underscore.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].productName + "_";

                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                } else
                {
                    // Hides the refill prompt if active.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }
                    // The count is set straight to its maximum.
                    Global.TapasTresLechesCakeCount = UpgradeManager.maxTresLechesCake;

                    if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    {
                        // SpecialItem2 is filled only during a level.
                        SpecialItem2.instance.Fill();
                    }
                    if (!refilledOnceTresLechesCake)
                        refilledOnceTresLechesCake = true;
                    // Deducts the slot 4 price from TG.
                    GameManager.TG -= UpgradeManager.refillCostTresLechesCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostTresLechesCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostTresLechesCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel];
                    Global.gcSunkDouble = 0d;
                    Global.upgradeName = "Loc14_TresLechesCake";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel;
                    // The sink name uses a tapas_tres_leches_cake segment.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID (Global.cityID) + ".tapas_tres_leches_cake.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // The spending total grows by the deducted price.
                    Global.totalGemsSpent += UpgradeManager.refillCostTresLechesCake [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    // Achievements are checked before the collider and the refreshes.
                    CheckAchievement();
                    EnableDustBinCollider();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

                    CheckLockedItems();
                    // The upgrade items are recounted last.
                    UpdateUpgradeItems();
                }
            }
		}
	}


	/// <summary>
	/// Brings the game's own achievements up to date after a purchase on this screen, as the
	/// kitchens re-check them after a dish is thrown away: each one re-reads its counter, progress
	/// never goes back, and one that reaches its target is unlocked.
	/// </summary>
	void CheckAchievement()
	{
		// Enum.GetValues yields every declared value of CustomAchievementsIDs, so an id added to
		// the enum is checked here with no other change.
		foreach (CustomAchievementsIDs id in System.Enum.GetValues(typeof(CustomAchievementsIDs)))
		{
			CustomAchievementsManager.instance.CheckAchievements(id);
		}
	}

	/// <summary>
	/// Recounts what can be bought and shows or hides the availability markers. Both counters are
	/// zeroed first, and the three Update*UI calls run before the counters are read, so the checks
	/// below use whatever counts those calls leave. indicators[0] stands for kitchen items and
	/// indicators[1] for ingredients, so the array needs at least two entries.
	/// </summary>
	public void UpdateUpgradeItems()
	{
        availableIngredients = availableKitchenItems = 0;

        UpdateApplianceUI();
        UpdateIngredientsUI();
        UpdateProductsUI();
        // CalculateUpgradeAffected runs after the UI passes and before the markers are set.
        UpgradeManager.CalculateUpgradeAffected();
        // Any nonzero count shows the marker, and zero hides it.
        if (availableIngredients == 0)
        {
            availabilityIndicators.indicators[1].SetActive(false);
        } else
        {
            availabilityIndicators.indicators[1].SetActive(true);
        }
        if (availableKitchenItems == 0)
        {
            availabilityIndicators.indicators[0].SetActive(false);
        } else
        {
            availabilityIndicators.indicators[0].SetActive(true);
        }

        // Markers from index 2 onward are driven only outside the upgrade menu itself, and only
        // when the array has more than two entries.
        if (MenuSystem.instance.CurrentStateID != StateID.UpgradeMenuState && availabilityIndicators.indicators.Length > 2)
		{
			// Example: 1 kitchen item and 0 ingredients give a total of 1, so every extra marker
			// is shown with "!"; 0 and 0 hide them all.
			int total = availableKitchenItems + availableIngredients;
			for (int i = 2; i < availabilityIndicators.indicators.Length; i++)
			{
                if (total == 0)
                {
                    availabilityIndicators.indicators[i].SetActive(false);
                } else
                {
                    availabilityIndicators.indicators[i].SetActive(true);
                    // The last child of each extra marker must carry a Text component, which gets
                    // "!" rather than the count.
                    availabilityIndicators.indicators[i].transform.GetChild(availabilityIndicators.indicators[i].transform.childCount - 1).GetComponent<Text>().text = "!";
                }
			}
		}

	}


	/// <summary>
	/// Delegates to the shared static handler with this screen, so this screen's backID decides
	/// where the player goes.
	/// </summary>
	public void OnClickBackButton()
	{
		LeaveForBackScreen(this);
	}

	/// <summary>
	/// The back button of an upgrade screen, this one's and the exterior screen's: unless a tutorial step
	/// plays or a level-up is on, it closes the popups and leaves the screen for its backID.
	/// </summary>
	public static void LeaveForBackScreen(MenuState screen)
	{
		// During onboarding the back button does nothing at all.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
			// During a level-up the button is refused with the disabled sound, and nothing else
			// changes.
			if (Global.isPlayerLevelUp)
			{
				SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
				return;
			}
			// Any open notification popup is closed and its title and body emptied, so no old text
			// stays in it.
			if (MainMenuState.instance.notificationPopUp.activeInHierarchy)
			{
				MainMenuState.instance.notificationPopUp.SetActive(false);
				MainMenuState.instance.notificationText.text = string.Empty;
				MainMenuState.instance.notificationTitleText.text = string.Empty;
			}
			// The text popup, such as the not-enough-gems message, is closed and emptied the same
			// way.
			if (MainMenuState.instance.textPopUp.activeInHierarchy)
			{
				MainMenuState.instance.textPopUp.SetActive(false);
				MainMenuState.instance.popupText.text = string.Empty;
			}
			
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
			// The screen's backID is the destination, passed with false as the second argument,
			// the same form the next button uses.
			MenuSystem.instance.changeState(screen.backID, false);
		}
	}
	

	/// <summary>
	/// Sends the player to level selection, first placing the teleport effect over the truck of the
	/// level to play next. It uses the same onboarding, level-up and popup handling as
	/// LeaveForBackScreen.
	/// </summary>
	public void OnClickNextButton()
	{
		// Onboarding blocks the next button entirely.
		if (!OnBoarding.instance.onBoardingPlaying)
		{
			// A level-up refuses the button with the disabled sound.
			if (Global.isPlayerLevelUp)
			{
				SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
				return;
			}
			// Open popups are closed and emptied before the screen changes.
			if (MainMenuState.instance.notificationPopUp.activeInHierarchy)
			{
				MainMenuState.instance.notificationPopUp.SetActive(false);
				MainMenuState.instance.notificationText.text = string.Empty;
				MainMenuState.instance.notificationTitleText.text = string.Empty;
			}
			if (MainMenuState.instance.textPopUp.activeInHierarchy)
			{
				MainMenuState.instance.textPopUp.SetActive(false);
				MainMenuState.instance.popupText.text = string.Empty;
			}
            // When the city's challenge is both enabled and unlocked, the effect goes to the
            // challenge truck indexed by challangeCurrentLevelNo for this city; both per-city
            // arrays must have an entry for Global.cityID.
            if(Global.isChallengeEnabled[Global.cityID] && Global.isChallangeUnlocked[Global.cityID])
            {
                // The effect sits 26 units above the truck in local space; assigning a Vector2 to
                // localPosition sets z to 0.
                levelSelectionScript.teleportEffect.transform.localPosition = new Vector2(levelSelectionScript.challengeLevelDetails[Global.challangeCurrentLevelNo[Global.cityID]].truckObj.transform.localPosition.x, levelSelectionScript.challengeLevelDetails[Global.challangeCurrentLevelNo[Global.cityID]].truckObj.transform.localPosition.y + 26);
            }
            else if( (Global.cityID == 14 && CitySelectionState.levelCompleted != 30) || (Global.cityID != 14 && CitySelectionState.levelCompleted != Global.totalLevelsPerCity[Global.cityID]) )
            {
                // Reached only while levels remain: city 14 counts as complete at 30 levels, and
                // every other city at totalLevelsPerCity. Example: with totalLevelsPerCity[3] = 20
                // and levelCompleted at 20, city 3 leaves the effect where it was.
                levelSelectionScript.teleportEffect.transform.localPosition = new Vector2(levelSelectionScript.levelDetails[Global.currentLevelNo[Global.cityID]].truckObj.transform.localPosition.x, levelSelectionScript.levelDetails[Global.currentLevelNo[Global.cityID]].truckObj.transform.localPosition.y + 26);
            }
            // The tap sound and the change to level selection run whether or not the effect was
            // moved.
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
            MenuSystem.instance.changeState(StateID.LevelSelectionState, false);
        }
    }
}
