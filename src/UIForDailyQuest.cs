/*
 * Shows one daily quest as a row in the quest list and handles its claim and go-to buttons.
 * SetDailyQuestDatas stores the quest and builds the row: button state, type icon, progress bar,
 * reward icon and a localized title and description whose placeholders are filled with the target
 * and a street name. A claim first marks the quest claimed, records analytics and launches the
 * coin and gem fly effect. OnClaimAfterAddingCoins then has DailyQuestManager claim it, redraws
 * the row and reorders it. While a tutorial step is playing, both click handlers end the tutorial
 * and re-run themselves on the first row of the grid.
 */
using ArabicSupport;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIForDailyQuest : MonoBehaviour
{
    /// <summary>
    /// Set by SetDailyQuestDatas and read by every click handler, so a row must be filled before
    /// any of its buttons can work.
    /// </summary>
    public DailyQuest _questAssigned;
    public GameObject claimButton;
    public GameObject claimedButton;
    public GameObject claimButton_gray;


    public Text questTitle;
    public Text questDescription;

    public Text questRewardAmount;

    /// <summary>
    /// Indexed 0 to 19 by SetDailyQuestDatas, so the array needs at least 20 entries; entries 3, 14
    /// and 15 also need a Text on their first child for the target number.
    /// </summary>
    public GameObject[] questImageType;

    /// <summary>
    /// Index 0 is shown for gem rewards and index 1 for coin rewards.
    /// </summary>
    public Sprite[] questRewardImage;

    public Image questRewardImageType;
    public Image questProgressBar;

    public Text questProgressValue;
    public GameObject go_GiftBox;
    public GameObject go_RewardBar;

    public GameObject go_LockSection;
    /// <summary>
    /// Written by SetLocationName and read when the description placeholders are filled; a city ID
    /// outside 0 to 15 keeps the previous value, which starts empty.
    /// </summary>
    private string locationName = string.Empty;


    public void OnClaimQuestButtonClick()
    {
        // Claimed quests return at once, so a second tap cannot pay the reward twice.
        if (_questAssigned.m_bIsClaimed)
        {
            return;
        }

        // This branch ends the claim tutorial and then calls this handler on the first row.
        // Because onBoardingPlaying is already false by then, that call takes the normal claim
        // path below.
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dailyQuestClaim)
        {
            OnBoarding.instance.onBoardingPlaying = false;
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestClaim);
            DailyQuestUIHandler.Instance.OnBoardingClick();
            Global.isDailyQuestClaimOnBoardingDone = true;
            Global.showOnBoardingForDailyQuest = false;
            //on claim reward
            DailyQuestUIHandler.Instance.go_DailyQuestGrid.transform.GetChild(0).GetComponent<UIForDailyQuest>().OnClaimQuestButtonClick();
        }
        else
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
            // Only the flag is set here; DailyQuestManager.ClaimQuest is called later, in
            // OnClaimAfterAddingCoins.
            _questAssigned.m_bIsClaimed = true;
            DailyQuestManager.Instance.iDailyQuestClaimed_LifeTime++;
            // These Global fields are filled before the quest_reward_claimed event is sent.
            Global.gcSourcedDouble = _questAssigned.m_iCoinRewards;
            Global.pcSourcedDouble = _questAssigned.m_iGemRewards;
            Global.xpSourced = 0;
            Global.dailyQuestName = _questAssigned.m_strEnglishTitleForAnalytics;
            Global.dailyQuestSubTitle = _questAssigned.mDailyQuestSubType.ToString();
            Global.dailyQuestID = _questAssigned.m_iTarget;
            // City-level quests report an ID of 1 instead of their target.
            if (_questAssigned.mDailyQuestType == e_QUEST_TYPE.CityLevels)
            {
                Global.dailyQuestID = 1;
            }
            // A subtype whose name is the text null is reported as an empty string.
            if (Global.dailyQuestSubTitle == "null")
            {
                Global.dailyQuestSubTitle = string.Empty;
            }
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.quest_reward_claimed);

            StartCoroutine(CoroutineForPopUpEffect());
        }
    }

    /// <summary>
    /// The after-claim tutorial is scheduled only the first time, guarded by its Global flag. The
    /// claim then goes through DailyQuestManager, the row is redrawn from the updated quest and the
    /// top bar is reset. SetAsLastSiblingsForQuest gets the quest ID minus one, so quest 3 passes
    /// 2.
    /// </summary>
    public void OnClaimAfterAddingCoins()
    {
        if (!Global.isDailyQuestAfterClaimInstructionOnBoardingDone)
        {
            Global.isDailyQuestAfterClaimInstructionOnBoardingDone = true;
            OnBoarding.instance.onBoardingPlaying = true;
            StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.dailyQuestClaim_ins1, 0.01f));
        }
        SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);

        DailyQuestManager.Instance.ClaimQuest(_questAssigned);
        SetDailyQuestDatas(_questAssigned);
        go_RewardBar.SetActive(true);
        go_GiftBox.SetActive(false);
        DailyQuestUIHandler.Instance.ResetTopProgressBar();

        DailyQuestUIHandler.Instance.SetAsLastSiblingsForQuest(_questAssigned.m_iQuestID - 1);
    }

    /// <summary>
    /// Spawns 10 coins and/or 10 gems that travel from the reward icon to the HUD targets; both are
    /// spawned when both rewards are positive. The wait uses real time, so it ignores timeScale.
    /// </summary>
    IEnumerator CoroutineForPopUpEffect()
    {
        if (_questAssigned.m_iCoinRewards > 0)
        {
            GenerateCollectableCoins.instance.GenerateCoinsForQuest(10, questRewardImageType.transform.position, DailyQuestUIHandler.Instance.trans_coinPos.position, _questAssigned.m_iQuestID);
        }
        if (_questAssigned.m_iGemRewards > 0)
        {
            GenerateCollectableCoins.instance.GenerateGoldForQuest(10, questRewardImageType.transform.position, DailyQuestUIHandler.Instance.trans_germPos.position, _questAssigned.m_iQuestID);
        }
        yield return new WaitForSecondsRealtime(0.1f);
    }

    public void OnGoToButtonClick()
    {
        // Any playing tutorial takes this branch, not just the go-to step. It ends the tutorial
        // and re-runs the handler on the first row, which then navigates because the flag is now
        // false.
        if (OnBoarding.instance.onBoardingPlaying )
        {
            OnBoarding.instance.onBoardingPlaying = false;
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestGoto);
            Global.isDailyQuestGeneralOnBoardingDone = true;
            Global.showOnBoardingForDailyQuest = false;
            //on Goto button click
            DailyQuestUIHandler.Instance.go_DailyQuestGrid.transform.GetChild(0).GetComponent<UIForDailyQuest>().OnGoToButtonClick();
            return;
        }
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        // Global.cityID is always set, but the stats screen opens only when a CitySelectionState
        // instance exists.
        Global.cityID = _questAssigned.m_cityID;
        if (CitySelectionState.instance)
        {
            bool isPlayButtonClicked = true;
            CitySelectionState.instance.SetIsPlayButtonClicked(isPlayButtonClicked);
            CitySelectionState.instance.SetStatScreen(_questAssigned.m_cityID);
        }
    }

    /// <summary>
    /// Button priority is claimed first, then completed (claimable, with the gift box animator
    /// switched on), otherwise the grayed button. All three buttons are hidden first, so exactly
    /// one ends up visible.
    /// </summary>
    public void SetDailyQuestDatas(DailyQuest _quest)
    {
        _questAssigned = _quest;
        claimButton.SetActive(false);
        claimedButton.SetActive(false);
        claimButton_gray.SetActive(false);
        if (_quest.m_bIsClaimed)
        {
            claimedButton.SetActive(true);
        }
        else if (_quest.m_bIsCompleted)
        {
            go_GiftBox.transform.GetChild(0).GetComponent<Animator>().enabled = true;
            claimButton.SetActive(true);
        }
        else
        {
            claimButton_gray.SetActive(true);
        }
        // In the end the reward bar is active, the gift box is hidden and the lock overlay follows
        // m_bIsLocked.
        go_RewardBar.SetActive(false);
        go_GiftBox.SetActive(false);
        go_LockSection.SetActive(_quest.m_bIsLocked);
        go_RewardBar.SetActive(true);
        // All icons are hidden first so only the quest type's icon is left. An Upgrades quest with
        // a subtype not listed below shows no icon.
        foreach (var item in questImageType)
        {
            item.SetActive(false);
        }
        switch (_quest.mDailyQuestType)
        {
            case e_QUEST_TYPE.Dishes:
                questImageType[0].SetActive(true);
                break;
            case e_QUEST_TYPE.Beverages:
                questImageType[1].SetActive(true);
                break;
            case e_QUEST_TYPE.SpecialItems:
                questImageType[2].SetActive(true);
                break;
            case e_QUEST_TYPE.CompleteLevels:
                questImageType[3].SetActive(true);
                questImageType[3].transform.GetChild(0).GetComponent<Text>().text = "" + _quest.m_iTarget;
                break;
            // Customer_1 to Customer_6 map to icons 5 to 10; any other subtype uses icon 4.
            case e_QUEST_TYPE.ServeCustomers:
                if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Customer_1)
                {
                    questImageType[5].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Customer_2)
                {
                    questImageType[6].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Customer_3)
                {
                    questImageType[7].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Customer_4)
                {
                    questImageType[8].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Customer_5)
                {
                    questImageType[9].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Customer_6)
                {
                    questImageType[10].SetActive(true);
                }
                else
                {
                    questImageType[4].SetActive(true);
                }
                break;
            case e_QUEST_TYPE.CoinsCollect:
                questImageType[11].SetActive(true);
                break;
            case e_QUEST_TYPE.TipsCollect:
                questImageType[12].SetActive(true);
                break;
            case e_QUEST_TYPE.StarsCollect:
                questImageType[13].SetActive(true);
                break;
            case e_QUEST_TYPE.CityLevels:
                questImageType[14].SetActive(true);
                questImageType[14].transform.GetChild(0).GetComponent<Text>().text = "" + _quest.m_iTarget;
                break;
            case e_QUEST_TYPE.UniqueLevels:
                questImageType[15].SetActive(true);
                questImageType[15].transform.GetChild(0).GetComponent<Text>().text = "" + _quest.m_iTarget;
                break;
            case e_QUEST_TYPE.Upgrades:
                if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Kitchen_Items)
                {
                    questImageType[16].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Kitchen_Appliances)
                {
                    questImageType[17].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Kitchen_Ingredents)
                {
                    questImageType[18].SetActive(true);
                }
                else if (_quest.mDailyQuestSubType == e_QUEST_SUB_TYPE.Exterior_Items)
                {
                    questImageType[19].SetActive(true);
                }
                break;

            // Unlisted quest types reuse icon 3, the CompleteLevels icon, without setting its
            // number.
            default:
                questImageType[3].SetActive(true);
                break;
        }

        var percentage = 0f;



        // City-level quests always show "/1" whatever the target, and the bar snaps to full once
        // progress reaches 1. Example: target 3 and progress 1 give 0.33, then 1, with the text
        // "1/1".
        if (_quest.mDailyQuestType == e_QUEST_TYPE.CityLevels)
        {
            percentage = _quest.m_iProgression * 1f / (_quest.m_iTarget * 1f);
            questProgressValue.text = "" + _quest.m_iProgression + "/" + "1";
            if (_quest.m_iProgression >= 1)
            {
                percentage = 1;
            }
        }
        else
        {
            // Example: progress 3 of target 5 gives 0.6 and "3/5". Image.fillAmount clamps to
            // 0..1, so progress of 7 fills the bar but shows "7/5".
            percentage = _quest.m_iProgression * 1f / (_quest.m_iTarget * 1f);
            questProgressValue.text = "" + _quest.m_iProgression + "/" + _quest.m_iTarget;
        }



        questProgressBar.fillAmount = percentage;

        // A nonzero coin reward takes precedence; otherwise the gem amount is shown, even when it
        // is zero.
        if (_quest.m_iCoinRewards != 0)
        {
            questRewardAmount.text = "x " + _quest.m_iCoinRewards;
            questRewardImageType.sprite = questRewardImage[1];
        }
        else
        {
            questRewardAmount.text = "x " + _quest.m_iGemRewards;
            questRewardImageType.sprite = questRewardImage[0];
        }


        // This must run before the placeholder replacement below, which reads locationName.
        SetLocationName(_quest.m_cityID);
        var descriptionText = string.Empty;
        var titleText = string.Empty;

        // For Arabic, ArabicFixer.Fix is applied to the localized text, and left-aligned text is
        // switched to right alignment; other alignments are left unchanged.
        if (Global.oldLanguageSelected == "Arabic")
        {
            titleText = ArabicFixer.Fix(Localization.Get(_quest.m_strTitleKey), false, false);
            questTitle.text = "" + titleText;
            if (questTitle.alignment == TextAnchor.MiddleLeft)
            {
                questTitle.alignment = TextAnchor.MiddleRight;
            }
        }
        else
        {
            titleText = Localization.Get(_quest.m_strTitleKey);
            questTitle.text = "" + titleText;
        }

        // The questType4Desc4 description is swapped for questType4Desc5 when the quest's city ID
        // is 9.
        if (_quest.m_strDescriptionKey == "questType4Desc4" && _quest.m_cityID == 9)
        {
            if (Global.oldLanguageSelected == "Arabic")
            {
                descriptionText = ArabicFixer.Fix(Localization.Get("questType4Desc5"), false, false);
            }
            else
            {
                descriptionText = Localization.Get("questType4Desc5");
            }
        }
        else
        {
            if (Global.oldLanguageSelected == "Arabic")
            {
                descriptionText = ArabicFixer.Fix(Localization.Get(_quest.m_strDescriptionKey), false, false);
            }
            else
            {
                descriptionText = Localization.Get(_quest.m_strDescriptionKey);
            }
        }

        // [N] and []N become the target, and [CN] and []CN become the street name. Example: "Serve
        // [N] in [CN]" with target 20 and city 1 gives "Serve 20 in" followed by the localized
        // pizza and street words.
        if (descriptionText.Contains("[N]"))
        {
            descriptionText = descriptionText.Replace("[N]", _quest.m_iTarget.ToString());
        }


        if (descriptionText.Contains("[]N"))
        {
            descriptionText = descriptionText.Replace("[]N", _quest.m_iTarget.ToString());
        }

        if (descriptionText.Contains("[CN]"))
        {
            descriptionText = descriptionText.Replace("[CN]", locationName);
        }


        if (descriptionText.Contains("[]CN"))
        {
            descriptionText = descriptionText.Replace("[]CN", locationName);
        }

        questDescription.text = "" + descriptionText;


        // Same alignment flip as the title, applied after the text is set.
        if (Global.oldLanguageSelected == "Arabic")
        {
            if (questDescription.alignment == TextAnchor.MiddleLeft)
            {
                questDescription.alignment = TextAnchor.MiddleRight; 
            }
        }
    }


    /// <summary>
    /// Splits on '/', localizes each piece and adds a space after each one, so "a/b" yields both
    /// words plus a trailing space. A key without a slash is looked up once with no trailing space.
    /// No Arabic fix is applied here.
    /// </summary>
    private string getLocalisedItemName(string key)
    {
		var localisedName = string.Empty;
        if (key.Contains("/"))
        {
            var splittedKeys = key.Split('/');
            foreach (var tempKey in splittedKeys)
            {
                localisedName = localisedName + Localization.Get(tempKey) + " "; 
            }
        }
        else
        {
            localisedName = localisedName + Localization.Get(key);
        }
        return localisedName;
    }

    /// <summary>
    /// IDs 0 to 14 join a localized food key and the localized "street" with a space. ID 15 uses
    /// the single key ramenStreet. Any other ID leaves locationName unchanged.
    /// </summary>
    void SetLocationName(int cityID)
    {
        switch (cityID)
        {
            case 0:
                locationName = "" + getLocalisedDataForKey("pasta") + " " + getLocalisedDataForKey("street");
                break;
            case 1:
                locationName = "" + getLocalisedDataForKey("pizza") + " " + getLocalisedDataForKey("street");
                break;
            case 2:
                locationName = "" + getLocalisedDataForKey("texMex") + " " + getLocalisedDataForKey("street");
                break;
            case 3:
                locationName = "" + getLocalisedDataForKey("bakers") + " " + getLocalisedDataForKey("street");
                break;
            case 4:
                locationName = "" + getLocalisedDataForKey("sandwich") + " " + getLocalisedDataForKey("street");
                break;
            case 5:
                locationName = "" + getLocalisedDataForKey("oriental") + " " + getLocalisedDataForKey("street");
                break;
            case 6:
                locationName = "" + getLocalisedDataForKey("bbq") + " " + getLocalisedDataForKey("street");
                break;
            case 7:
                locationName = "" + getLocalisedDataForKey("breakfast") + " " + getLocalisedDataForKey("street");
                break;
            case 8:
                locationName = "" + getLocalisedDataForKey("waffle") + " " + getLocalisedDataForKey("street");
                break;
            case 9:
                locationName = "" + getLocalisedDataForKey("icecream") + " " + getLocalisedDataForKey("street");
                break;
            case 10:
                locationName = "" + getLocalisedDataForKey("bubbletea") + " " + getLocalisedDataForKey("street");
                break;
            case 11:
                locationName = "" + getLocalisedDataForKey("fishAndChips") + " " + getLocalisedDataForKey("street");
                break;
            case 12:
                locationName = "" + getLocalisedDataForKey("bratwurst") + " " + getLocalisedDataForKey("street");
                break;
            case 13:
                locationName = "" + getLocalisedDataForKey("tapas") + " " + getLocalisedDataForKey("street");
                break;
            case 14:
                locationName = "" + getLocalisedDataForKey("Space") + " " + getLocalisedDataForKey("street");
                break;
            case 15:
                locationName = "" + getLocalisedDataForKey("ramenStreet");
                break;
        }
    }

    /// <summary>
    /// Applies ArabicFixer only when Arabic is selected, so street names match how the title and
    /// description are shaped.
    /// </summary>
    string getLocalisedDataForKey(string key)
    {
        var localisedName = string.Empty;
        if (Global.oldLanguageSelected == "Arabic")
        {
            localisedName = ArabicFixer.Fix(Localization.Get(key), false, false);
        }
        else
        {
            localisedName = Localization.Get(key);
        }

        return localisedName;
    }
}
