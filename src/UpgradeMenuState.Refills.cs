/*
 * Refills one special item for the current city to its maximum count by paying a cost looked up by
 * upgrade level, then records the spend and refreshes the kitchen, menu and sound state. Each
 * public Refill method follows the same path. It does nothing during onboarding or when the count
 * is already at its maximum. Otherwise it compares GameManager.TG with the cost and either applies
 * the purchase or shows a shortfall popup. A purchase writes shared Global fields before two
 * AnalyticsManager events are sent, and the private dust-bin helpers dispatch on Global.cityID to
 * whichever kitchen manager singleton serves that city.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public partial class UpgradeMenuState : MenuState
{
    /// <summary>
    /// Static auto-properties shared by every UpgradeMenuState instance. Refill methods below
    /// switch them to true after a successful purchase, and nothing in this class sets them back to
    /// false.
    /// </summary>
    public static bool refilledOnceChurros { get; set; }
    public static bool refilledOnceCookies { get; set; }
    public static bool refilledOnceAsianPudding { get; set; }
    public static bool refilledOnceBBQ_KeyLime { get; set; }
    public static bool refilledOnceRamen_Mochi { get; set; }

    /// <summary>
    /// Buys a full refill of the tessaract churros item. The cost is refillCostTessaractChurros
    /// indexed by the upgrade level of productUpgrade[2] for Global.cityID, so that table needs an
    /// entry for every reachable level or the lookup throws IndexOutOfRangeException. Example: with
    /// a table of {5, 8, 12} at level 1, the cost is 8, so a TG of 10 passes the check and drops to
    /// 2.
    /// </summary>
    public void RefillTessaractChurros()
    {
        // A tap while onboarding is playing is ignored completely: nothing is charged and no
        // shortfall popup appears.
        if (!OnBoarding.instance.onBoardingPlaying)
        {
            // A count already at or above the maximum also exits silently. The refill sets the
            // count to the maximum rather than adding to it, so a partly used stack costs the same
            // as an empty one.
            if (Global.TessaractChurrosCount < UpgradeManager.maxTessaractChurros)
            {
                // The comparison is inclusive: when TG equals the cost, the purchase goes through
                // and the subtraction leaves TG at zero.
                if (GameManager.TG >= UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                {
                    // GetComponent is called on this object, so this menu state must sit on the
                    // same GameObject as an InGameState component. If it does not, this line
                    // throws before anything is charged.
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }

                    // The stored count is written first. Fill on the in-game item runs only when
                    // the menu system is in InGameState, so a refill made from another state
                    // changes only the stored count.
                    Global.TessaractChurrosCount = UpgradeManager.maxTessaractChurros;
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }
                    // The cost is looked up again on each line rather than kept in a local. The
                    // charge, the analytics amounts and totalGemsSpent therefore match only while
                    // the upgrade level stays unchanged across these lines.
                    GameManager.TG -= UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();
                    Global.totalGemsSpent += UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    // Sets the shared Global fields that describe this spend: the sink type, a
                    // zero gc amount in string and double form, the cost as both string and
                    // double, the item key and its current upgrade level.
                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    Global.gcSunkDouble = 0;
                    Global.upgradeName = "Loc15_TessaractChurros";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                    // The event name is built as special_item.<city
                    // name>.tessaract_churros.during_gameplay, with the city part coming from
                    // GetCityNameBasedOnID(Global.cityID).
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + ".tessaract_churros.during_gameplay";
                    // Two events go out in order, currency_sunk and then special_item_purchased.
                    // Both are sent after the Global fields above have been assigned.
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);

                    // Closes the in-game refill popup and re-enables the dust bin for the current
                    // city through the helper below.
                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();
                    CheckAchievement();
                    // The churros tray is re-enabled only when a SpaceStreetKitchenManager
                    // instance exists, so a refill runs without a null reference when that kitchen
                    // has no instance.
                    if (SpaceStreetKitchenManager.instance != null)
                        SpaceStreetKitchenManager.instance.tessaractChurrosTray.enabled = true;
                    // Refreshes the treasury display, plays the success sound, and then recomputes
                    // lock and upgrade-item state so the menu reflects the new TG value.
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
                else
                {
                    // Shortfall branch. During gameplay the game is frozen with Time.timeScale = 0
                    // and the listed SFX are muted behind the popup; outside gameplay only the
                    // popup is shown. This method does not restore timeScale.
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    // Shows the localized notEnoughGems popup, with xForLooping reset to 0 and
                    // CitySelectionState.storeID set to 1 beforehand.
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
                    CitySelectionState.instance.storeID = 1;
                    // ctaSource is the productUpgrade[2] product name followed by an underscore,
                    // so a product named Churros gives "Churros_".
                    Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
            }
        }
    }

    /// <summary>
    /// Calls EnableDustBinCollider on the kitchen manager singleton that matches Global.cityID, for
    /// ids 0 to 16. Each call is guarded by a null check, so nothing happens when that kitchen has
    /// no instance. Example: a cityID of 5 reaches AsianKitchenManager, and a cityID of 14 reaches
    /// SpaceStreetKitchenManager.
    /// </summary>
    private void EnableDustBinCollider()
    {
        switch (Global.cityID)
        {
            // Id 0 is served by the base KitchenManager, and every later id uses a type-specific
            // manager.
            case 0:
                if (KitchenManager.instance != null)
                {
                    KitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 1:
                if (PizzaKitchenManager.instance != null)
                {
                    PizzaKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 2:
                if (LorraraKitchenManager.instance != null)
                {
                    LorraraKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 3:
                if (BakeryKitchenManager.instance != null)
                {
                    BakeryKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 4:
                if (SandwichKitchenManager.instance != null)
                {
                    SandwichKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 5:
                if (AsianKitchenManager.instance != null)
                {
                    AsianKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 6:
                if (BBQKitchenManager.instance != null)
                {
                    BBQKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 7:
                if (BreakfastKitchenManager.instance != null)
                {
                    BreakfastKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 8:
                if (WaffleKitchenManager.instance != null)
                {
                    WaffleKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 9:
                if (IcecreamKitchenManager.instance != null)
                {
                    IcecreamKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 10:
                if (BubbleTeaKitchenManager.instance != null)
                {
                    BubbleTeaKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 11:
                if (FishAndChipsKitchenManager.instance != null)
                {
                    FishAndChipsKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 12:
                if (AlpineKitchenManager.instance != null)
                {
                    AlpineKitchenManager.instance.EnableDustBinCollider();
                } 
                break;
            case 13:
                if (TapasKitchenManager.instance != null)
                {
                    TapasKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 14:
                if (SpaceStreetKitchenManager.instance != null)
                {
                    SpaceStreetKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 15:
                if (RamenStreetKitchenManager.instance != null)
                {
                    RamenStreetKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            case 16:
                if (TacoKitchenManager.instance != null)
                {
                    TacoKitchenManager.instance.EnableDustBinCollider();
                }
                break;
            // Ids 17 to 23 have empty cases, as does default, so these ids and any negative or
            // larger value leave the switch without any call.
            case 17:
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                break;
            case 21:
                break;
            case 22:
                break;
            case 23:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Calls DisableDustBinCollider on the kitchen manager singleton for Global.cityID, with the
    /// same null guard on each case. Ids 0 to 14 and 16 each reach one manager; every other id,
    /// including 15, leaves the switch without a call.
    /// </summary>
    private void DisableDustBinCollider()
    {
        switch (Global.cityID)
        {
            case 0:
                if (KitchenManager.instance != null)
                {
                    KitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 1:
                if (PizzaKitchenManager.instance != null)
                {
                    PizzaKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 2:
                if (LorraraKitchenManager.instance != null)
                {
                    LorraraKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 3:
                if (BakeryKitchenManager.instance != null)
                {
                    BakeryKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 4:
                if (SandwichKitchenManager.instance != null)
                {
                    SandwichKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 5:
                if (AsianKitchenManager.instance != null)
                {
                    AsianKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 6:
                if (BBQKitchenManager.instance != null)
                {
                    BBQKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 7:
                if (BreakfastKitchenManager.instance != null)
                {
                    BreakfastKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 8:
                if (WaffleKitchenManager.instance != null)
                {
                    WaffleKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 9:
                if (IcecreamKitchenManager.instance != null)
                {
                    IcecreamKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 10:
                if (BubbleTeaKitchenManager.instance != null)
                {
                    BubbleTeaKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 11:
                if (FishAndChipsKitchenManager.instance != null)
                {
                    FishAndChipsKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 12:
                if (AlpineKitchenManager.instance != null)
                {
                    AlpineKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 13:
                if (TapasKitchenManager.instance != null)
                {
                    TapasKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 14:
                if (SpaceStreetKitchenManager.instance != null)
                {
                    SpaceStreetKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            case 15:
                break;
            case 16:
                if (TacoKitchenManager.instance != null)
                {
                    TacoKitchenManager.instance.DisableDustBinCollider();
                }
                break;
            // Ids 17 to 23 and default are empty, as in EnableDustBinCollider.
            case 17:
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                break;
            case 21:
                break;
            case 22:
                break;
            case 23:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Buys a full cookie refill. It follows the same gate, charge, analytics and refresh steps as
    /// the churros refill. The cost comes from refillCostCookies at the productUpgrade[2] level,
    /// the count is set to maxCountCookies, and the sandwich kitchen's cookies tray is re-enabled.
    /// </summary>
    public void RefillCookies()
    {
        if (!OnBoarding.instance.onBoardingPlaying)
        {
            // An item already at maxCountCookies is not charged; a call in that case does nothing
            // and shows no popup.
            if (Global.CookiesCount < UpgradeManager.maxCountCookies)
            {
                if (GameManager.TG >= UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                {
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }

                    Global.CookiesCount = UpgradeManager.maxCountCookies;
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }

                    // Records the first successful cookie refill. The check skips the write once
                    // the flag is already true, so the result is the same on every later refill.
                    if (!refilledOnceCookies)
                    {
                        refilledOnceCookies = true;
                    }

                    // The cost is deducted only after the count has been raised and the flag set.
                    // Every step in this branch assumes the TG check above passed.
                    GameManager.TG -= UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    Global.gcSunkDouble = 0;
                    Global.upgradeName = "Loc5_Cookies";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                    // The cookie event name uses the sandwich_cookies segment after the city name.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + ".sandwich_cookies.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);
                    // Here the cost is added to totalGemsSpent after both events are sent. The
                    // churros refill adds it before.
                    Global.totalGemsSpent += UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();
                    CheckAchievement();
                    // The cookies tray is touched only when a SandwichKitchenManager instance
                    // exists.
                    if (SandwichKitchenManager.instance != null)
                        SandwichKitchenManager.instance.cookiesTray.enabled = true;
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
                else
                {
                    // Same shortfall handling as the churros refill: it pauses and mutes only
                    // during gameplay, then shows the popup and sets the store and ctaSource
                    // values.
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
                    CitySelectionState.instance.storeID = 1;
                    Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
            }
        }
    }


    /// <summary>
    /// Buys a full Asian pudding refill. The cost comes from refillCostAsianPudding at the
    /// productUpgrade[2] level, the count is set to maxCountPudding, refilledOnceAsianPudding is
    /// set, and the Asian kitchen's pudding tray is re-enabled.
    /// </summary>
    public void RefillPudding()
    {
        if (!OnBoarding.instance.onBoardingPlaying)
        {
            // A pudding count at or above maxCountPudding returns without charging or showing
            // anything.
            if (Global.AsianPuddingCount < UpgradeManager.maxCountPudding)
            {
                if (GameManager.TG >= UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                {
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }

                    Global.AsianPuddingCount = UpgradeManager.maxCountPudding;
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }

                    // Sets refilledOnceAsianPudding on the first successful pudding refill; later
                    // refills leave it true.
                    if (!refilledOnceAsianPudding)
                    {
                        refilledOnceAsianPudding = true;
                    }

                    GameManager.TG -= UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    Global.gcSunkDouble = 0;
                    Global.upgradeName = "Loc6_AsianPudding";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                    // The analytics name ends in asian_pudding.during_gameplay, following the same
                    // city-prefixed pattern as the other refills.
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + ".asian_pudding.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);
                    Global.totalGemsSpent += UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();
                    CheckAchievement();
                    // The pudding tray is enabled only when an AsianKitchenManager instance
                    // exists.
                    if (AsianKitchenManager.instance != null)
                        AsianKitchenManager.instance.puddingTray.enabled = true;
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
                else
                {
                    // The shortfall path freezes time only in InGameState and always shows the
                    // notEnoughGems popup.
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
                    CitySelectionState.instance.storeID = 1;
                    Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
            }
        }
    }

    /// <summary>
    /// Buys a full donut refill. The cost comes from refillCostDonuts at the productUpgrade[2]
    /// level and the count is set to maxCountDonuts. The bakery kitchen's donut tray is re-enabled
    /// before CheckAchievement runs, while the other refills enable their tray after it.
    /// </summary>
    public void RefillDonuts()
    {
        if (!OnBoarding.instance.onBoardingPlaying)
        {
            // A donut count at or above maxCountDonuts ends the call with no charge and no popup.
            if (Global.DonutCount < UpgradeManager.maxCountDonuts)
            {
                if (GameManager.TG >= UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel])
                {
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }

                    Global.DonutCount = UpgradeManager.maxCountDonuts;
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }

                    // Sets the refilledOnceChurros flag on the first successful donut refill.
                    if (!refilledOnceChurros)
                    {
                        refilledOnceChurros = true;
                    }

                    // Deducts refillCostDonuts at the current level. The same entry is reported in
                    // pcSunk, pcSunkDouble and totalGemsSpent below.
                    GameManager.TG -= UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    Global.gcSunkDouble = 0;
                    Global.upgradeName = "Loc4_Donuts";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + ".donuts.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);
                    Global.totalGemsSpent += UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();
                    // The donut tray is enabled only when a BakeryKitchenManager instance exists.
                    if (BakeryKitchenManager.instance != null)
                        BakeryKitchenManager.instance.donutTray.enabled = true;
                    CheckAchievement();
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
                else
                {
                    // Shortfall path, identical in shape to the other refills, with ctaSource
                    // taken from the productUpgrade[2] product name.
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
                    CitySelectionState.instance.storeID = 1;
                    Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
            }
        }
    }

    /// <summary>
    /// Buys a full BBQ key lime pie refill. Unlike the cookie, pudding, donut and churros refills,
    /// the cost, the reported level and the ctaSource all read productUpgrade[0] rather than
    /// productUpgrade[2]. Example: if productUpgrade[0] is at level 2, the cost is
    /// refillCostBBQ_KeyLime[2], regardless of the level of productUpgrade[2].
    /// </summary>
    public void RefillKeyLime()
    {
        if (!OnBoarding.instance.onBoardingPlaying)
        {
            // The count compared and reset here is Global.BBQKeyLimePieCount, capped at
            // maxCountKeyLime.
            if (Global.BBQKeyLimePieCount < UpgradeManager.maxCountKeyLime)
            {
                if (GameManager.TG >= UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel])
                {
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }

                    Global.BBQKeyLimePieCount = UpgradeManager.maxCountKeyLime;
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }

                    // Sets refilledOnceBBQ_KeyLime on the first successful key lime refill.
                    if (!refilledOnceBBQ_KeyLime)
                    {
                        refilledOnceBBQ_KeyLime = true;
                    }
                    
                    // Deducts the productUpgrade[0]-indexed cost; pcSunk, pcSunkDouble and
                    // totalGemsSpent below use that same index.
                    GameManager.TG -= UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();
                    
                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                    Global.gcSunkDouble = 0;
                    Global.upgradeName = "Loc7_BBQKeyLimePie";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + ".donuts.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);
                    Global.totalGemsSpent += UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();
                    CheckAchievement();
                    // The key lime pie tray is enabled only when a BBQKitchenManager instance
                    // exists.
                    if (BBQKitchenManager.instance != null)
                        BBQKitchenManager.instance.KeyLimePieTray.enabled = true;
                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
                else
                {
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
                    CitySelectionState.instance.storeID = 1;
                    // ctaSource uses the productUpgrade[0] product name here, matching the index
                    // used for the cost.
                    Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
            }
        }
    }

    /// <summary>
    /// Buys a full ramen mochi refill. Like the key lime refill, it indexes cost and level with
    /// productUpgrade[0]. The count is set to maxCountMochi, refilledOnceRamen_Mochi is set, and
    /// the ramen street kitchen's mochi tray is re-enabled.
    /// </summary>
    public void RefillRamenMochi()
    {
        if (!OnBoarding.instance.onBoardingPlaying)
        {
            // A mochi count at or above maxCountMochi returns silently.
            if (Global.RamenMochiCount < UpgradeManager.maxCountMochi)
            {
                if (GameManager.TG >= UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel])
                {
                    if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
                    {
                        GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
                    }

                    Global.RamenMochiCount = UpgradeManager.maxCountMochi;
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        SpecialItem2.instance.Fill();
                    }

                    // Sets refilledOnceRamen_Mochi on the first successful mochi refill; the guard
                    // makes repeat refills leave it unchanged.
                    if (!refilledOnceRamen_Mochi)
                    {
                        refilledOnceRamen_Mochi = true;
                    }

                    // Deducts refillCostRamen_Mochi at the productUpgrade[0] level, then triggers
                    // the experience sync before the analytics fields are written.
                    GameManager.TG -= UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                    PlayerExperience.IncreaseXPForSourceAndSync();

                    Global.sinkType = "Special Item Purchase During Gameplay";
                    Global.gcSunk = "0";
                    Global.pcSunk = UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].ToString();
                    Global.pcSunkDouble = UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                    Global.gcSunkDouble = 0;
                    Global.upgradeName = "Loc16_RamenMochi";
                    Global.itemCurrentUpgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                    Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + ".donuts.during_gameplay";
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);
                    Global.totalGemsSpent += UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];

                    InGameState.instance.refillPopup.SetActive(false);
                    EnableDustBinCollider();
                    CheckAchievement();

                    // The mochi tray is enabled only when a RamenStreetKitchenManager instance
                    // exists.
                    if (RamenStreetKitchenManager.instance != null)
                        RamenStreetKitchenManager.instance.mochiTray.enabled = true;

                    MainMenuState.instance.UpdateTreasury();
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
                    CheckLockedItems();
                    UpdateUpgradeItems();
                }
                else
                {
                    // Shortfall path: it pauses and mutes only during gameplay, shows the
                    // notEnoughGems popup, and takes ctaSource from the productUpgrade[0] product
                    // name.
                    if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
                    {
                        Time.timeScale = 0;
                        SoundManager.instance.MuteAllSFXFromList(true);
                    }
                    MainMenuState.instance.xForLooping = 0;
                    MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
                    CitySelectionState.instance.storeID = 1;
                    Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].productName + "_";
                    SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
                }
            }
        }
    }
}
