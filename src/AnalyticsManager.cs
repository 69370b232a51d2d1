using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's analytics hub. Screens and kitchens report what happened through
/// SendAnalyticsEvent and the two Send* helpers; every call is kept, in order, in sentEvents, and
/// events and user properties go on to Swrve through SwrveManager.
/// </summary>
public class AnalyticsManager : MonoBehaviour
{
    public static AnalyticsManager instance = null;

    /// <summary>
    /// Read by FirebaseAnalyticsEvents.Start to decide whether Firebase is set up at all.
    /// </summary>
    public static bool enableFirebaseAnalytics = true;

    /// <summary>
    /// The events the game reports. The parameters of an event are read from the Param classes
    /// when it is sent.
    /// </summary>
    public enum AnalyticsEventName
    {
        currency_sourced,
        currency_sunk,
        special_item_purchased,
        special_item_sold,
        store_iap_cta_tapped,
        iap_dia_double_verification_failed,
        iap_dia_double_verification_succesful,
        iap_dia_iap_tapped,
        iap_dia_transaction_failed,
        iap_dia_transaction_initated,
        iap_dia_transaction_no_response,
        iap_dia_transaction_process_concluded,
        iap_dia_transaction_user_cancelled,
        iap_gp_double_verification_failed,
        iap_gp_double_verification_succesful,
        iap_gp_transaction_failed,
        iap_gp_transaction_initated,
        iap_purchased_usd_1,
        iap_purchased_usd_10,
        iap_purchased_usd_100,
        iap_purchased_usd_20,
        iap_purchased_usd_3,
        iap_purchased_usd_5,
        iap_purchased_usd_50,
        pitch_action_taken,
        location_stat_screen_shown,
        mission_cleared,
        missions_and_achievements_shown,
        quest_ftue_first_quest_completed,
        quest_ftue_introduction,
        quest_ftue_weekly_reward_qualified,
        quest_reward_claimed,
        quest_ui_list_opened,
        quest_weekly_reward_claimed,
        exp_register_player,
        ftue_l1_achievement_reward_claimed,
        ftue_l1_achievements_opened,
        ftue_l1_coffee_prompt_shown,
        ftue_l1_coffee_served,
        ftue_l1_first_prompt,
        ftue_l1_first_upgrade_done,
        ftue_l1_first_upgrade_prompt1,
        ftue_l1_mix_done,
        ftue_l1_nonLinear_levelUp,
        ftue_l1_nonLinear_mission,
        ftue_l1_nonLinear_sauce_burnt_completed,
        ftue_l1_pasta_placed,
        ftue_l1_sauce_placed,
        ftue_l1_second_prompt,
        ftue_l1_second_upgrade_done,
        ftue_l1_served_to_customer,
        ftue_l1_tip_picked_up,
        ftue_l1_white_sauce_pasta_prompt,
        ftue_l1_whitesaucepasta_done,
        ftue_l2_add_some_tomato_sauce_done,
        ftue_l2_collect_tip_done,
        ftue_l2_nonLinear_pizzaBurned,
        ftue_l2_pizza2_drag_to_empty_slot_done,
        ftue_l2_pizza2_drag_to_empty_slot_dragStart,
        ftue_l2_pizza2_serve_to_customer_done,
        ftue_l2_pizza2_serve_to_customer_dragStart,
        ftue_l2_pizza_baking2_done,
        ftue_l2_pizza_baking3_done,
        ftue_l2_pizza_baking_done,
        ftue_l2_pizza_serve_to_customer_done,
        ftue_l2_pizza_serve_to_customer_dragStart,
        ftue_l2_pizzaservetocustomer3_done,
        ftue_l2_put_it_in_the_oven2_done,
        ftue_l2_put_it_in_the_oven2_dragStart,
        ftue_l2_put_it_in_the_oven3_done,
        ftue_l2_put_it_in_the_oven3_dragStart,
        ftue_l2_put_it_in_the_oven_done,
        ftue_l2_put_it_in_the_oven_dragStart,
        ftue_l2_put_some_cheese2_done,
        ftue_l2_put_some_cheese3_done,
        ftue_l2_put_some_cheese_done,
        ftue_l2_start_making_chicken_wings_done,
        ftue_l2_tap_on_pizzaBase2_done,
        ftue_l2_tap_on_pizzaBase3_done,
        ftue_l2_taponpizzabase_done
    }

    /// <summary>
    /// Everything sent so far, one line per call: "event:name", "adjust:name" or
    /// "swrve_user:property=value".
    /// </summary>
    public List<string> sentEvents = new List<string>();

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
    }

    /// <summary>
    /// Currency spent goes to Swrve as a purchase of currencySunkNameForSwrve, currency earned as
    /// currency given, with the amounts the Param3 carriers read.
    /// </summary>
    public void SendAnalyticsEvent(AnalyticsEventName eventName)
    {
        sentEvents.Add("event:" + eventName);
        SwrveManager swrve = SwrveManager.GetInstance();
        swrve.LogEvent(eventName.ToString());
        if (eventName == AnalyticsEventName.currency_sunk)
        {
            if (Global.gcSunkDouble > 0)
                swrve.LogPurchase(Global.currencySunkNameForSwrve, SwrveCurrency.Coin, (int)Global.gcSunkDouble, 1);
            if (Global.pcSunkDouble > 0)
                swrve.LogPurchase(Global.currencySunkNameForSwrve, SwrveCurrency.Gem, (int)Global.pcSunkDouble, 1);
        }
        else if (eventName == AnalyticsEventName.currency_sourced)
        {
            if (Global.gcSourcedDouble > 0)
                swrve.LogCurrencyGiven(SwrveCurrency.Coin, Global.gcSourcedDouble);
            if (Global.pcSourcedDouble > 0)
                swrve.LogCurrencyGiven(SwrveCurrency.Gem, Global.pcSourcedDouble);
        }
    }

    /// <summary>
    /// Reports an event that is tracked for attribution (the IAP spend bands).
    /// </summary>
    public void SendAdjustCustomEvents(AnalyticsEventName eventName, Dictionary<string, string> callbackParameters, bool isRevenueEvent)
    {
        string line = "adjust:" + eventName;
        if (callbackParameters != null)
        {
            foreach (KeyValuePair<string, string> pair in callbackParameters)
            {
                line += " " + pair.Key + "=" + pair.Value;
            }
        }
        sentEvents.Add(line);
    }

    public void SendSwrveUserProperties(SwrveUserProperties property, string value)
    {
        sentEvents.Add("swrve_user:" + property + "=" + value);
        SwrveManager.GetInstance().SetUserProperties(new Dictionary<string, string> { { property.ToString(), value } });
    }

    /// <summary>
    /// The street name used in analytics names, e.g. "pasta_street" for city 0.
    /// </summary>
    public string GetCityNameBasedOnID(int cityID)
    {
        switch (cityID)
        {
            case 0: return "pasta_street";
            case 1: return "pizza_street";
            case 2: return "tex_mex_street";
            case 3: return "bakers_street";
            case 4: return "sandwich_street";
            case 5: return "oriental_street";
            case 6: return "bbq_street";
            case 7: return "breakfast_street";
            case 8: return "waffle_street";
            case 9: return "ice_cream_street";
            case 10: return "bubble_tea_street";
            case 11: return "fish_and_chips_street";
            case 12: return "bratwurst_street";
            case 13: return "tapas_street";
            case 14: return "space_street";
            case 15: return "ramen_street";
            case 16: return "taco_street";
        }
        return "city_" + cityID;
    }
}
