/*
 * Runs two time-limited store offers, a Thanksgiving event open for four days and a Cyber Monday
 * event open for one day. A single MonoBehaviour shows their popups, menu buttons and HUD icons
 * and routes their purchases. Each event's trigger check counts days since a fixed start instant,
 * using server time when online and the device clock otherwise. The same check hides the UI of an
 * expired event, sets the Global over flag and opens the event-over popup, and Start and the
 * once-a-second polling coroutines rely on that side effect. SetActiveOfferID turns payer type and
 * elapsed days into Global.ActiveOfferID, which then picks the pack amounts shown, the price slots
 * read and the pack bought. Auto-show methods set per-tier Global flags so each tier opens at most
 * once, and a cooldown coroutine re-enables the Thanksgiving button when the cooldown lapses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using System;
using System.Globalization;
using TopicsAndProperties.Constants;

public class ThanksGivingEvent : MonoBehaviour
{
    /// <summary>
    /// Parsed with Convert.ToDateTime under the invariant culture. The offer window is counted from
    /// this instant in days, so changing it moves every day-based tier and the end of the event.
    /// </summary>
    public static string thanksGivingStartDate = "11/22/2017 11:00:00";
    /// <summary>
    /// Start instant of the second event, parsed the same invariant-culture way; its window is open
    /// only while less than one whole day has passed since it.
    /// </summary>
    private string cyberMondayStartDate = "11/27/2017 11:00:00";

    /// <summary>
    /// Shown only with the Thanksgiving popup; opening the Cyber Monday popup, closing either popup
    /// and the event teardown all hide it.
    /// </summary>
    public GameObject thanksGivingEventDecorations;
    public GameObject thanksGivingBG;
    public GameObject thanksGivingOfferPopUp;
    public Text thanksGivingOfferPackCoinValue;
    public Text thanksGivingOfferPackGemValue;
    public Text thanksGivingOfferPackCoinPrice;
    public Text thanksGivingOfferPackGemPrice;
    public Text thanksGivingOfferPackCoinExtraValue;
    public Text thanksGivingOfferPackGemExtraValue;
    public GameObject cyberMondayOfferPopUp;
    public Text cyberMondayOfferPackCoinValue;
    public Text cyberMondayOfferPackGemValue;
    public Text cyberMondayOfferPackCoinPrice;
    public Text cyberMondayOfferPackGemPrice;
    public Text cyberMondayOfferPackCoinExtraValue;
    public Text cyberMondayOfferPackGemExtraValue;

    /// <summary>
    /// Pack slots shared by the purchase calls and the price arrays: coin packs use 0 to 6 and gem
    /// packs use 7 to 13. A gem constant minus 7 gives the gem pack index, e.g. TENDOLLAR_GEMPACK
    /// 10 − 7 = 3, the same index as TENDOLLAR_COINPACK. The numeric value, not the declaration
    /// order, sets the slot, so FIFTY is at 5 and HUNDRED at 6.
    /// </summary>
    public const int ONEDOLLAR_COINPACK = 0;
    public const int THREEDOLLAR_COINPACK = 1;
    public const int FIVEDOLLAR_COINPACK = 2;
    public const int TENDOLLAR_COINPACK = 3;
    public const int TWENTYDOLLAR_COINPACK = 4;
    public const int HUNDREDDOLLAR_COINPACK = 6;
    public const int FIFTYDOLLAR_COINPACK = 5;
    public const int ONEDOLLAR_GEMPACK = 7;
    public const int THREEDOLLAR_GEMPACK = 8;
    public const int FIVEOLLAR_GEMPACK = 9;
    public const int TENDOLLAR_GEMPACK = 10;
    public const int TWENTYDOLLAR_GEMPACK = 11;
    public const int HUNDREDDOLLAR_GEMPACK = 13;
    public const int FIFTYDOLLAR_GEMPACK = 12;

    /// <summary>
    /// Compared against TotalHours since Global.ThanksGivingOfferCoolDownStartTime in
    /// CoolDownTimer; a change of day-of-month can end the cooldown sooner.
    /// </summary>
    private const int COOLDOWN_PERIOD = 3; //3 hours

    /// <summary>
    /// Spinners switched on while the matching popup waits for localized prices, and switched off
    /// once the prices are written.
    /// </summary>
    public GameObject[] thanksGivingPriceLoadingIndicator;
    public GameObject[] cyberMondayPriceLoadingIndicator;
    public GameObject thanksGivingOfferButton;
    public GameObject cyberMondayOfferButton;
    public GameObject menuHUDCoinOffer;
    public GameObject menuHUDGemOffer;
    public IAPMenuUIElements iAPMenuUIElements;
    /// <summary>
    /// Shared by both events; its title is set to the ended-event string of whichever event has
    /// just expired.
    /// </summary>
    public GameObject eventOverPopUp;
    public GameObject loadingScreen;
    public UnityEngine.UI.Text eventOverPopUpTitle;
    /// <summary>
    /// True while the popup being opened came from an auto-show path. The Display methods read it
    /// to pick the pitch ID and to skip the tap sound, and closing either popup clears it.
    /// </summary>
    private bool isAutoPopUpShown;
    /// <summary>
    /// Scratch flags rewritten by CheckForAutoEnableThanksgivingPopUp on every call; at most one is
    /// true, naming the day tier that may still be auto-shown.
    /// </summary>
    private bool isShowThanksgivingPopUpAfter24Hours;
    private bool isShowThanksgivingPopUpAfter48Hours;
    private bool isShowThanksgivingPopUpAfter72Hours;

    /// <summary>
    /// Kept in PlayerPrefs so it survives restarts, and reads as 5 while the key has never been
    /// written; the Thanksgiving button stays hidden once it is 0 or below.
    /// </summary>
    public static int LimitFor20DollarIAPPurchase
    {
        get
        {
            return PlayerPrefs.GetInt("LimitFor20DollarIAPPurchase", 5);
        }
        set
        {
            PlayerPrefs.SetInt("LimitFor20DollarIAPPurchase", value);
        }
    }

    /// <summary>
    /// Both events can be live at once, each with its own button setup and polling coroutine. The
    /// coroutines start only if the trigger holds at this moment.
    /// </summary>
    void Start()
    {
        if (IsTriggerConditionReachedForThanksGivingEvent())
        {
            SetThanksGivingOfferButton();
            StartCoroutine(CheckThanksGivingOver());
        }
        if (IsTriggerConditionReachedForCyberMondayEvent())
        {
            SetCyberMondayOfferButton();
            StartCoroutine(CheckCyberMondayOver());
        }

        // Restarts the countdown whenever the Global cooldown flag is already on when this
        // component starts.
        if (Global.IsThanksGivingOfferCooldownPeriodOn)
        {
            StartCoroutine(CoolDownTimer());
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Thanksgiving takes priority, and its branch also requires the server flag, even though the
    /// trigger check alone can pass on the auto-shown flags. Cyber Monday gets ID 4 only when that
    /// branch fails. When neither branch applies, the previous ActiveOfferID is left unchanged.
    /// </summary>
    public void SetActiveOfferID()
    {
        if (IsTriggerConditionReachedForThanksGivingEvent() && Global.isThanksGivingEnabledOnServer)
        {
            switch (InAppPurchaseScript.typeOfPayer)
            {
                // Non-payers move through tiers by server time only: under 1 day gives 2, from 1
                // up to 2 days gives 1, and 2 or more gives 0. For example, 1.5 days after the
                // start gives ID 1, which means coin and gem pack slot 1.
                case TypeOfPayer.NonPayer:
                    DateTime contentStartDateTime = Convert.ToDateTime(thanksGivingStartDate, CultureInfo.InvariantCulture);
                    TimeSpan dateDiff = SessionHandler.instance.currentTimeFromServer - contentStartDateTime;
                    if (dateDiff.TotalDays >= 2)
                    {
                        Global.ActiveOfferID = 0;
                    }
                    else if (dateDiff.TotalDays >= 1 && dateDiff.TotalDays < 2)
                    {
                        Global.ActiveOfferID = 1;
                    }
                    else
                    {
                        Global.ActiveOfferID = 2;
                    }
                    break;
                // Any paying player gets ID 3, whatever the elapsed days; payer types not listed
                // leave the ID unchanged.
                case TypeOfPayer.Payer:
                case TypeOfPayer.OfferConvertedPayer:
                    Global.ActiveOfferID = 3;
                    break;
            }

        }
        else if (IsTriggerConditionReachedForCyberMondayEvent())
        {
            Global.ActiveOfferID = 4;
        }
    }

    /// <summary>
    /// Returns true while the window is open and PL is at least 4, or while offline with the popup
    /// already auto-shown. Whenever it finds the window closed, it also tears down the event UI, so
    /// callers that poll it get the teardown as well.
    /// </summary>
    public bool IsTriggerConditionReachedForThanksGivingEvent()
    {
        // Entered when the server enables the event or any auto-show flag is set, so a player who
        // has already seen the popup keeps access if the server flag later turns off.
        if (Global.isThanksGivingEnabledOnServer || IsThanksgivingPopUpAutoShownOnce())
        {
            if (!Global.IsThanksGivingOfferOver)
            {
                DateTime contentStartDateTime = Convert.ToDateTime(thanksGivingStartDate, CultureInfo.InvariantCulture);
                TimeSpan dateDiff;
                // Online checks use server time; offline checks fall back to the device clock,
                // which can read differently.
                if (MenuSystem.CheckInternetConnection())
                    dateDiff = SessionHandler.instance.currentTimeFromServer - contentStartDateTime;
                else
                    dateDiff = DateTime.Now - contentStartDateTime;

                // The window is strictly between 0 and 4 days: 3.9 days passes, exactly 4.0 does
                // not. Inside the window, a player below PL 4 gets false without reaching the
                // teardown below.
                if (dateDiff.TotalDays > 0 && dateDiff.TotalDays < 4)
                {
                    if (PlayerExperience.PL >= 4)
                    {
                        return true;
                    }
                }
                else if (!Global.IsThanksGivingOfferOver && Global.isThanksGivingEnabledOnServer)
                {
                    // Outside (0, 4), a value under 4 means the clock reads at or before the
                    // start; offline, that is still allowed for a player who was already
                    // auto-shown the popup.
                    if (!MenuSystem.CheckInternetConnection() && IsThanksgivingPopUpAutoShownOnce() && dateDiff.TotalDays < 4)
                    {
                        return true;
                    }
                    // This teardown runs on every call that reaches here, including online calls
                    // before the start, but only the check below marks the event over.
                    thanksGivingOfferPopUp.SetActive(false);
                    thanksGivingEventDecorations.SetActive(false);
                    thanksGivingOfferButton.SetActive(false);
                    menuHUDCoinOffer.SetActive(false);
                    menuHUDGemOffer.SetActive(false);
                    for (int i = 0; i < iAPMenuUIElements.coinPackExtraLabel.Length; i++)
                    {
                        iAPMenuUIElements.coinPackExtraLabel[i].SetActive(false);
                    }
                    for (int i = 0; i < iAPMenuUIElements.gemPackExtraLabel.Length; i++)
                    {
                        iAPMenuUIElements.gemPackExtraLabel[i].SetActive(false);
                    }
                    // Ending needs server time, so the device clock alone never sets
                    // IsThanksGivingOfferOver; offline, the UI is only hidden.
                    if (MenuSystem.CheckInternetConnection() && dateDiff.TotalDays >= 4)
                    {
                        // While this flag stays set, the outer check returns false at once, so the
                        // teardown and the event-over popup are not repeated.
                        Global.IsThanksGivingOfferOver = true;
                        // The ended notice goes only to players who were auto-shown the offer at
                        // some tier.
                        if (IsThanksgivingPopUpAutoShownOnce())
                        {
                            //Event Over PopUp Enable
                            if (Global.oldLanguageSelected == "Arabic")
                            {
                                // ArabicFixer reshapes the string for right-to-left display. A
                                // left-anchored title is flipped to the right, and other
                                // alignments are kept.
                                eventOverPopUpTitle.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("thanksgivingEventEndedTitle"), false, false);
                                if (eventOverPopUpTitle.alignment == TextAnchor.MiddleLeft)
                                {
                                    eventOverPopUpTitle.alignment = TextAnchor.MiddleRight;
                                }
                            }
                            else
                            {
                                eventOverPopUpTitle.text = Localization.Get("thanksgivingEventEndedTitle");
                            }
                            thanksGivingBG.SetActive(true);
                            eventOverPopUp.SetActive(true);
                            iAPMenuUIElements.thanksGivingDecoration.SetActive(false);

                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Any one of the four auto-show flags counts, which keeps the event open to a player who has
    /// seen the popup at any tier.
    /// </summary>
    public bool IsThanksgivingPopUpAutoShownOnce()
    {
        if (Global.IsThanksGivingOfferAutoShownOnce || Global.IsThanksGivingOfferAutoShownOnceAfter24Hours ||
            Global.IsThanksGivingOfferAutoShownOnceAfter48Hours || Global.IsThanksGivingOfferAutoShownOnceAfter72Hours)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Same shape as the Thanksgiving check, with a window strictly between 0 and 1 day and a
    /// single auto-show flag; its fallback branch does not require the server flag.
    /// </summary>
    public bool IsTriggerConditionReachedForCyberMondayEvent()
    {
        if (Global.isCyberMondayEnabledOnServer || Global.IsCyberMondayOfferAutoShownOnce)
        {
            if (!Global.IsCyberMondayOfferOver)
            {
                DateTime contentStartDateTime = Convert.ToDateTime(cyberMondayStartDate, CultureInfo.InvariantCulture);
                TimeSpan dateDiff;
                if (MenuSystem.CheckInternetConnection())
                    dateDiff = SessionHandler.instance.currentTimeFromServer - contentStartDateTime;
                else
                    dateDiff = DateTime.Now - contentStartDateTime;

                if (dateDiff.TotalDays > 0 && dateDiff.TotalDays < 1)
                {
                    if (PlayerExperience.PL >= 4)
                    {
                        return true;
                    }
                }
                else
                {
                    // As with Thanksgiving, days < 1 outside the window means days ≤ 0, which is
                    // allowed offline after an auto-show.
                    if (!MenuSystem.CheckInternetConnection() && Global.IsCyberMondayOfferAutoShownOnce && dateDiff.TotalDays < 1)
                    {
                        return true;
                    }
                    // Teardown waits until the Thanksgiving event is over, because the HUD icons
                    // and extra-value labels are shared with it and hiding them earlier would hide
                    // a running Thanksgiving offer.
                    if (Global.IsThanksGivingOfferOver)
                    {
                        for (int i = 0; i < iAPMenuUIElements.coinPackExtraLabel.Length; i++)
                        {
                            iAPMenuUIElements.coinPackExtraLabel[i].SetActive(false);
                        }
                        for (int i = 0; i < iAPMenuUIElements.gemPackExtraLabel.Length; i++)
                        {
                            iAPMenuUIElements.gemPackExtraLabel[i].SetActive(false);
                        }
                        cyberMondayOfferPopUp.SetActive(false);
                        cyberMondayOfferButton.SetActive(false);
                        menuHUDCoinOffer.SetActive(false);
                        menuHUDGemOffer.SetActive(false);
                        if (MenuSystem.CheckInternetConnection() && dateDiff.TotalDays >= 1)
                        {
                            Global.IsCyberMondayOfferOver = true;
                            if (Global.IsCyberMondayOfferAutoShownOnce)
                            {
                                //Event Over PopUp Enable
                                if (Global.oldLanguageSelected == "Arabic")
                                {
                                    eventOverPopUpTitle.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("cyberMondayEventEndedTitle"), false, false);
                                    if (eventOverPopUpTitle.alignment == TextAnchor.MiddleLeft)
                                    {
                                        eventOverPopUpTitle.alignment = TextAnchor.MiddleRight;
                                    }
                                }
                                else
                                {
                                    eventOverPopUpTitle.text = Localization.Get("cyberMondayEventEndedTitle");
                                }
                                // thanksGivingBG is the backdrop for both events' popups.
                                thanksGivingBG.SetActive(true);
                                eventOverPopUp.SetActive(true);
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Fills the pack amounts for the tier just computed: non-payer IDs 0, 1 and 2 read pack slots
    /// 0, 1 and 3, and payers read slot 4. The regular and extra-value labels get the same number,
    /// formatted by "N0" with group separators and no decimals.
    /// </summary>
    private void SetThanksGivingPopUpUI()
    {
        SetActiveOfferID();
        switch (InAppPurchaseScript.typeOfPayer)
        {
            case TypeOfPayer.NonPayer:
                switch (Global.ActiveOfferID)
                {
                    case 0:
                        thanksGivingOfferPackCoinValue.text = InAppPurchaseScript.purchaseValueForCoinPack[0].coins.ToString("N0");
                        thanksGivingOfferPackCoinExtraValue.text = InAppPurchaseScript.purchaseValueForCoinPack[0].coins.ToString("N0");
                        thanksGivingOfferPackGemValue.text = InAppPurchaseScript.purchaseValueForGemPack[0].gems.ToString("N0");
                        thanksGivingOfferPackGemExtraValue.text = InAppPurchaseScript.purchaseValueForGemPack[0].gems.ToString("N0");
                        break;
                    case 1:
                        thanksGivingOfferPackCoinValue.text = InAppPurchaseScript.purchaseValueForCoinPack[1].coins.ToString("N0");
                        thanksGivingOfferPackCoinExtraValue.text = InAppPurchaseScript.purchaseValueForCoinPack[1].coins.ToString("N0");
                        thanksGivingOfferPackGemValue.text = InAppPurchaseScript.purchaseValueForGemPack[1].gems.ToString("N0");
                        thanksGivingOfferPackGemExtraValue.text = InAppPurchaseScript.purchaseValueForGemPack[1].gems.ToString("N0");
                        break;
                    case 2:
                        thanksGivingOfferPackCoinValue.text = InAppPurchaseScript.purchaseValueForCoinPack[3].coins.ToString("N0");
                        thanksGivingOfferPackCoinExtraValue.text = InAppPurchaseScript.purchaseValueForCoinPack[3].coins.ToString("N0");
                        thanksGivingOfferPackGemValue.text = InAppPurchaseScript.purchaseValueForGemPack[3].gems.ToString("N0");
                        thanksGivingOfferPackGemExtraValue.text = InAppPurchaseScript.purchaseValueForGemPack[3].gems.ToString("N0");
                        break;
                }
                break;
            case TypeOfPayer.OfferConvertedPayer:
            case TypeOfPayer.Payer:
                thanksGivingOfferPackCoinValue.text = InAppPurchaseScript.purchaseValueForCoinPack[4].coins.ToString("N0");
                thanksGivingOfferPackCoinExtraValue.text = InAppPurchaseScript.purchaseValueForCoinPack[4].coins.ToString("N0");
                thanksGivingOfferPackGemValue.text = InAppPurchaseScript.purchaseValueForGemPack[4].gems.ToString("N0");
                thanksGivingOfferPackGemExtraValue.text = InAppPurchaseScript.purchaseValueForGemPack[4].gems.ToString("N0");

                break;
        }
        // Prices are written later by the coroutine because they may not be loaded yet; each call
        // starts a new coroutine, so repeated opens can leave several waiting at once.
        StartCoroutine(CheckIAPPriceLocalisedForThanksGiving());
    }

    /// <summary>
    /// Cyber Monday always uses pack slot 6 for both coins and gems.
    /// </summary>
    private void SetCyberMondayPopUpUI()
    {
        SetActiveOfferID();
        cyberMondayOfferPackCoinValue.text = InAppPurchaseScript.purchaseValueForCoinPack[6].coins.ToString("N0");
        cyberMondayOfferPackCoinExtraValue.text = InAppPurchaseScript.purchaseValueForCoinPack[6].coins.ToString("N0");
        cyberMondayOfferPackGemValue.text = InAppPurchaseScript.purchaseValueForGemPack[6].gems.ToString("N0");
        cyberMondayOfferPackGemExtraValue.text = InAppPurchaseScript.purchaseValueForGemPack[6].gems.ToString("N0");
        StartCoroutine(CheckIAPPriceLocalisedForCyberMonday());
    }

    /// <summary>
    /// Shows the spinners, waits for prices, then writes the coin and gem prices for the current
    /// tier. Online it reads the store price array and offline the store menu's price labels; both
    /// use coin slots 0 to 6 and gem slots 7 to 13.
    /// </summary>
    IEnumerator CheckIAPPriceLocalisedForThanksGiving()
    {
        for (int i = 0; i < thanksGivingPriceLoadingIndicator.Length; i++)
        {
            thanksGivingPriceLoadingIndicator[i].SetActive(true);
        }
        if (MenuSystem.CheckInternetConnection())
        {
            // Checks each frame until slot 0 no longer holds the text "null"; only that slot is
            // checked, and the other slots are read as they stand afterwards.
            yield return new WaitUntil(() => InAppPurchaseScript.localizedPriceValue[0] != "null");
            switch (InAppPurchaseScript.typeOfPayer)
            {

                case TypeOfPayer.NonPayer:
                    // Recomputed after the wait, because the day tier may have changed while
                    // prices were loading.
                    SetActiveOfferID();
                    switch (Global.ActiveOfferID)
                    {
                        case 0:
                            thanksGivingOfferPackCoinPrice.text = InAppPurchaseScript.localizedPriceValue[0];
                            // 13 − 6 = 7, the same slot as ONEDOLLAR_GEMPACK, which pairs with
                            // coin slot 0.
                            thanksGivingOfferPackGemPrice.text = InAppPurchaseScript.localizedPriceValue[HUNDREDDOLLAR_GEMPACK - 6];
                            break;
                        case 1:
                            thanksGivingOfferPackCoinPrice.text = InAppPurchaseScript.localizedPriceValue[1];
                            thanksGivingOfferPackGemPrice.text = InAppPurchaseScript.localizedPriceValue[THREEDOLLAR_GEMPACK];
                            break;
                        case 2:
                            thanksGivingOfferPackCoinPrice.text = InAppPurchaseScript.localizedPriceValue[3];
                            thanksGivingOfferPackGemPrice.text = InAppPurchaseScript.localizedPriceValue[TENDOLLAR_GEMPACK];
                            break;
                    }
                    break;
                case TypeOfPayer.OfferConvertedPayer:
                case TypeOfPayer.Payer:
                    thanksGivingOfferPackCoinPrice.text = InAppPurchaseScript.localizedPriceValue[4];
                    thanksGivingOfferPackGemPrice.text = InAppPurchaseScript.localizedPriceValue[TWENTYDOLLAR_GEMPACK];
                    break;
            }
            for (int i = 0; i < thanksGivingPriceLoadingIndicator.Length; i++)
            {
                thanksGivingPriceLoadingIndicator[i].SetActive(false);
            }
        }
        else
        {
            // The offline branch mirrors the online one slot for slot, reading the text of the
            // store menu's labels.
            yield return new WaitUntil(() => iAPMenuUIElements.priceLabel[0].text != "null");
            switch (InAppPurchaseScript.typeOfPayer)
            {

                case TypeOfPayer.NonPayer:
                    SetActiveOfferID();
                    switch (Global.ActiveOfferID)
                    {
                        case 0:
                            thanksGivingOfferPackCoinPrice.text = iAPMenuUIElements.priceLabel[0].text;
                            thanksGivingOfferPackGemPrice.text = iAPMenuUIElements.priceLabel[HUNDREDDOLLAR_GEMPACK - 6].text;
                            break;
                        case 1:
                            thanksGivingOfferPackCoinPrice.text = iAPMenuUIElements.priceLabel[1].text;
                            thanksGivingOfferPackGemPrice.text = iAPMenuUIElements.priceLabel[THREEDOLLAR_GEMPACK].text;
                            break;
                        case 2:
                            thanksGivingOfferPackCoinPrice.text = iAPMenuUIElements.priceLabel[3].text;
                            thanksGivingOfferPackGemPrice.text = iAPMenuUIElements.priceLabel[TENDOLLAR_GEMPACK].text;
                            break;
                    }
                    break;
                case TypeOfPayer.OfferConvertedPayer:
                case TypeOfPayer.Payer:
                    thanksGivingOfferPackCoinPrice.text = iAPMenuUIElements.priceLabel[4].text;
                    thanksGivingOfferPackGemPrice.text = iAPMenuUIElements.priceLabel[TWENTYDOLLAR_GEMPACK].text;
                    break;
            }
            for (int i = 0; i < thanksGivingPriceLoadingIndicator.Length; i++)
            {
                thanksGivingPriceLoadingIndicator[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reads coin slot 6 and gem slot 13 from the same two sources, waiting on slot 6 rather than
    /// slot 0.
    /// </summary>
    IEnumerator CheckIAPPriceLocalisedForCyberMonday()
    {
        for (int i = 0; i < cyberMondayPriceLoadingIndicator.Length; i++)
        {
            cyberMondayPriceLoadingIndicator[i].SetActive(true);
        }
        if (MenuSystem.CheckInternetConnection())
        {
            yield return new WaitUntil(() => InAppPurchaseScript.localizedPriceValue[6] != "null");
            cyberMondayOfferPackCoinPrice.text = InAppPurchaseScript.localizedPriceValue[6];
            cyberMondayOfferPackGemPrice.text = InAppPurchaseScript.localizedPriceValue[HUNDREDDOLLAR_GEMPACK];
            for (int i = 0; i < cyberMondayPriceLoadingIndicator.Length; i++)
            {
                cyberMondayPriceLoadingIndicator[i].SetActive(false);
            }
        }
        else
        {
            yield return new WaitUntil(() => iAPMenuUIElements.priceLabel[6].text != "null");
            cyberMondayOfferPackCoinPrice.text = iAPMenuUIElements.priceLabel[6].text;
            cyberMondayOfferPackGemPrice.text = iAPMenuUIElements.priceLabel[HUNDREDDOLLAR_GEMPACK].text;
            for (int i = 0; i < cyberMondayPriceLoadingIndicator.Length; i++)
            {
                cyberMondayPriceLoadingIndicator[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// The button and HUD icons show only when all four conditions hold; if any fails, every
    /// extra-value label on the store packs is hidden as well.
    /// </summary>
    public void SetThanksGivingOfferButton()
    {
        if (!Global.IsThanksGivingOfferCooldownPeriodOn && IsThanksgivingPopUpAutoShownOnce() && !Global.IsThanksGivingOfferOver && LimitFor20DollarIAPPurchase > 0)
        {
            thanksGivingOfferButton.SetActive(true);
            menuHUDCoinOffer.SetActive(true);
            menuHUDGemOffer.SetActive(true);
        }
        else
        {
            thanksGivingOfferButton.SetActive(false);
            menuHUDCoinOffer.SetActive(false);
            menuHUDGemOffer.SetActive(false);
            for (int i = 0; i < iAPMenuUIElements.coinPackExtraLabel.Length; i++)
            {
                iAPMenuUIElements.coinPackExtraLabel[i].SetActive(false);
            }
            for (int i = 0; i < iAPMenuUIElements.gemPackExtraLabel.Length; i++)
            {
                iAPMenuUIElements.gemPackExtraLabel[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Calls the trigger check, so it can also run that check's teardown.
    /// </summary>
    public void SetCyberMondayOfferButton()
    {
        if (IsTriggerConditionReachedForCyberMondayEvent() && Global.IsCyberMondayOfferAutoShownOnce && !Global.IsCyberMondayOfferOver)
        {
            cyberMondayOfferButton.SetActive(true);
            menuHUDCoinOffer.SetActive(true);
            menuHUDGemOffer.SetActive(true);
        }
        else
        {
            cyberMondayOfferButton.SetActive(false);
            menuHUDCoinOffer.SetActive(false);
            menuHUDGemOffer.SetActive(false);
        }
    }

    /// <summary>
    /// Callers must set isAutoPopUpShown before calling. The auto flag outranks the
    /// not-enough-currency pitch, and only a plain tap plays the button sound. Opening this popup
    /// closes the Cyber Monday one.
    /// </summary>
    public void DisplayThanksGivingPopUp()
    {
        if (!isAutoPopUpShown && !MainMenuState.instance.isNotEnoughCurrencyPitch)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
            Global.pitchID = "Special Offer Cta";
        }
        else if (isAutoPopUpShown)
        {
            Global.pitchID = "Auto Popup Pitch";
        }
        else
        {
            Global.pitchID = "Not Enough Currency Pitch";
        }
        thanksGivingOfferPopUp.SetActive(true);
        thanksGivingBG.SetActive(true);
        thanksGivingEventDecorations.SetActive(true);
        cyberMondayOfferPopUp.SetActive(false);
        SetThanksGivingPopUpUI();
    }

    /// <summary>
    /// Clears the auto flag, so a later open counts as a tap unless an auto-show sets the flag
    /// again.
    /// </summary>
    public void DisableThanksGivingPopUp()
    {
        isAutoPopUpShown = false;
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        thanksGivingOfferPopUp.SetActive(false);
        thanksGivingBG.SetActive(false);
        thanksGivingEventDecorations.SetActive(false);
    }

    public void DisableCyberMondayPopUp()
    {
        isAutoPopUpShown = false;
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        thanksGivingBG.SetActive(false);
        thanksGivingEventDecorations.SetActive(false);
        cyberMondayOfferPopUp.SetActive(false);
    }

    /// <summary>
    /// Uses thanksGivingBG as the backdrop but hides the Thanksgiving popup and decorations.
    /// </summary>
    public void DisplayCyberMondayPopUp()
    {
        if (!isAutoPopUpShown)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
            Global.pitchID = "Special Offer Cta";
        }
        else
        {
            Global.pitchID = "Auto Popup Pitch";
        }
        thanksGivingOfferPopUp.SetActive(false);
        thanksGivingBG.SetActive(true);
        thanksGivingEventDecorations.SetActive(false);
        cyberMondayOfferPopUp.SetActive(true);
        SetCyberMondayPopUpUI();
    }

    /// <summary>
    /// Resets all three flags, then sets at most one by the server-time day bucket: [1, 2) sets
    /// 24h, [2, 3) sets 48h and 3 or more sets 72h, each only while that tier's Global flag is
    /// unset. For example, 2.5 days sets only the 48h flag. Under 1 day, none is set.
    /// </summary>
    private void CheckForAutoEnableThanksgivingPopUp()
    {
        isShowThanksgivingPopUpAfter24Hours = false;
        isShowThanksgivingPopUpAfter48Hours = false;
        isShowThanksgivingPopUpAfter72Hours = false;
        DateTime contentStartDateTime = Convert.ToDateTime(thanksGivingStartDate, CultureInfo.InvariantCulture);
        TimeSpan dateDiff = SessionHandler.instance.currentTimeFromServer - contentStartDateTime;
        if (dateDiff.TotalDays >= 1 && dateDiff.TotalDays < 2)
        {
            if (!Global.IsThanksGivingOfferAutoShownOnceAfter24Hours)
            {
                isShowThanksgivingPopUpAfter24Hours = true;
            }
        }
        else if (dateDiff.TotalDays >= 2 && dateDiff.TotalDays < 3)
        {
            if (!Global.IsThanksGivingOfferAutoShownOnceAfter48Hours)
            {
                isShowThanksgivingPopUpAfter48Hours = true;
            }
        }
        else if (dateDiff.TotalDays >= 3)
        {
            if (!Global.IsThanksGivingOfferAutoShownOnceAfter72Hours)
            {
                isShowThanksgivingPopUpAfter72Hours = true;
            }
        }
    }

    /// <summary>
    /// First auto-show, with no day tier, skipped while onboarding plays. isAutoPopUpShown is set
    /// before DisplayThanksGivingPopUp so the pitch is recorded as auto. The Global flag is set
    /// before SetThanksGivingOfferButton so that the button can appear.
    /// </summary>
    public void AutoEnableThanksgivingOfferPopUp()
    {
        if (IsTriggerConditionReachedForThanksGivingEvent() && !OnBoarding.instance.onBoardingPlaying && !Global.IsThanksGivingOfferAutoShownOnce)
        {
            Global.IsThanksGivingOfferAutoShownOnce = true;
            isAutoPopUpShown = true;
            DisplayThanksGivingPopUp();
            SetThanksGivingOfferButton();
        }
        else
        {
            isAutoPopUpShown = false;
        }
    }
    /// <summary>
    /// Fires only in the [1, 2) day bucket and at most once, guarded by its Global flag; the bucket
    /// comes from CheckForAutoEnableThanksgivingPopUp, which must run first.
    /// </summary>
    public void AutoEnableThanksgivingOfferPopUpAfter24Hours()
    {
        CheckForAutoEnableThanksgivingPopUp();
        if (IsTriggerConditionReachedForThanksGivingEvent() && !OnBoarding.instance.onBoardingPlaying && !Global.IsThanksGivingOfferAutoShownOnceAfter24Hours && isShowThanksgivingPopUpAfter24Hours)
        {
            Global.IsThanksGivingOfferAutoShownOnceAfter24Hours = true;
            isAutoPopUpShown = true;
            DisplayThanksGivingPopUp();
            SetThanksGivingOfferButton();
        }
        else
        {
            isAutoPopUpShown = false;
        }
    }
    /// <summary>
    /// Same sequence for the [2, 3) day bucket.
    /// </summary>
    public void AutoEnableThanksgivingOfferPopUpAfter48Hours()
    {
        CheckForAutoEnableThanksgivingPopUp();
        if (IsTriggerConditionReachedForThanksGivingEvent() && !OnBoarding.instance.onBoardingPlaying && !Global.IsThanksGivingOfferAutoShownOnceAfter48Hours && isShowThanksgivingPopUpAfter48Hours)
        {
            Global.IsThanksGivingOfferAutoShownOnceAfter48Hours = true;
            isAutoPopUpShown = true;
            DisplayThanksGivingPopUp();
            SetThanksGivingOfferButton();
        }
        else
        {
            isAutoPopUpShown = false;
        }
    }

    /// <summary>
    /// Same sequence for 3 or more days, which the trigger check bounds below 4.
    /// </summary>
    public void AutoEnableThanksgivingOfferPopUpAfter72Hours()
    {
        CheckForAutoEnableThanksgivingPopUp();
        if (IsTriggerConditionReachedForThanksGivingEvent() && !OnBoarding.instance.onBoardingPlaying && !Global.IsThanksGivingOfferAutoShownOnceAfter72Hours && isShowThanksgivingPopUpAfter72Hours)
        {
            Global.IsThanksGivingOfferAutoShownOnceAfter72Hours = true;
            isAutoPopUpShown = true;
            DisplayThanksGivingPopUp();
            SetThanksGivingOfferButton();
        }
        else
        {
            isAutoPopUpShown = false;
        }
    }

    /// <summary>
    /// The single Cyber Monday auto-show, gated the same way as the first Thanksgiving one.
    /// </summary>
    public void AutoEnableCyberMondayOfferPopUp()
    {
        if (IsTriggerConditionReachedForCyberMondayEvent() && !OnBoarding.instance.onBoardingPlaying && !Global.IsCyberMondayOfferAutoShownOnce)
        {
            Global.IsCyberMondayOfferAutoShownOnce = true;
            isAutoPopUpShown = true;
            DisplayCyberMondayPopUp();
            SetCyberMondayOfferButton();
        }
        else
        {
            isAutoPopUpShown = false;
        }
    }

    /// <summary>
    /// Polls once a second while the Global cooldown flag is on, and does nothing while offline.
    /// The start time is parsed with the current culture, unlike the event start dates. The
    /// cooldown ends after 3 hours or when the server's day-of-month is greater than the start's:
    /// 23:00 to 00:30 the next day ends it after 1.5 hours. From a month's last day to the 1st, the
    /// day difference is negative, so only the 3-hour rule applies.
    /// </summary>
    IEnumerator CoolDownTimer()
    {
        while (Global.IsThanksGivingOfferCooldownPeriodOn)
        {
            if (MenuSystem.CheckInternetConnection())
            {
                DateTime cooldownStartTime = Convert.ToDateTime(Global.ThanksGivingOfferCoolDownStartTime);
                TimeSpan dateDiff = SessionHandler.instance.currentTimeFromServer - cooldownStartTime;
                int dateDiffDay = SessionHandler.instance.currentTimeFromServer.Day - cooldownStartTime.Day;
                if (dateDiff.TotalHours >= COOLDOWN_PERIOD || dateDiffDay > 0)
                {
                    // Clearing the flag makes the while condition false, so the loop exits after
                    // the current one-second wait; the button is refreshed right away.
                    Global.IsThanksGivingOfferCooldownPeriodOn = false;
                    SetThanksGivingOfferButton();
                    StopCoroutine(CoolDownTimer());
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }
    //Checks whether offer is Active or not
    IEnumerator CheckThanksGivingOver()
    {
        // Loops only for the trigger check's side effects; polling stops once it returns false,
        // whether because the window closed, the level is too low or the event is over.
        while (IsTriggerConditionReachedForThanksGivingEvent())
        {
            yield return new WaitForSeconds(1f);
        }
    }
    //Checks whether offer is Active or not
    IEnumerator CheckCyberMondayOver()
    {
        while (IsTriggerConditionReachedForCyberMondayEvent())
        {
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// ActiveOfferID 0 to 4 buys coin packs 0, 1, 3, 4 and 6, the same slots whose amounts and
    /// prices the popups show; any other ID buys nothing.
    /// </summary>
    public void PurchaseCoinItem()
    {
        switch (Global.ActiveOfferID)
        {
            case 0:
                InAppPurchaseScript.instance.PurchaseCoinItem(ONEDOLLAR_COINPACK);
                break;
            case 1:
                InAppPurchaseScript.instance.PurchaseCoinItem(THREEDOLLAR_COINPACK);
                break;
            case 2:
                InAppPurchaseScript.instance.PurchaseCoinItem(TENDOLLAR_COINPACK);
                break;
            case 3:
                InAppPurchaseScript.instance.PurchaseCoinItem(TWENTYDOLLAR_COINPACK);
                break;
            case 4:
                InAppPurchaseScript.instance.PurchaseCoinItem(HUNDREDDOLLAR_COINPACK);
                break;
        }
    }

    /// <summary>
    /// Gem constants minus 7 give gem pack indices 0, 1, 3, 4 and 6, mirroring the coin side.
    /// </summary>
    public void PurchaseGemItem()
    {
        switch (Global.ActiveOfferID)
        {
            case 0:
                InAppPurchaseScript.instance.PurchaseGemItem(ONEDOLLAR_GEMPACK - 7);
                break;
            case 1:
                InAppPurchaseScript.instance.PurchaseGemItem(THREEDOLLAR_GEMPACK - 7);
                break;
            case 2:
                InAppPurchaseScript.instance.PurchaseGemItem(TENDOLLAR_GEMPACK - 7);
                break;
            case 3:
                InAppPurchaseScript.instance.PurchaseGemItem(TWENTYDOLLAR_GEMPACK - 7);
                break;
            case 4:
                InAppPurchaseScript.instance.PurchaseGemItem(HUNDREDDOLLAR_GEMPACK - 7);
                break;
        }
    }

    /// <summary>
    /// Closes the event-over popup shared by both events, together with its backdrop.
    /// </summary>
    public void DisableEventOverPopUp()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        thanksGivingBG.SetActive(false);
        eventOverPopUp.SetActive(false);
    }
}
