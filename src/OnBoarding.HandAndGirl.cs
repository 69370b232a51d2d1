using System.Collections;
using UnityEngine;


using UnityEngine.UI;

public partial class OnBoarding : MonoBehaviour
{
	/// <summary>
	/// Ends the tutorial and hands control back to normal play; safe to call when either handler is
	/// missing.
	/// </summary>
	void SwitchOffBoardingAndStartLevel()
	{
		// Cleared before gameplay objects are reactivated, so they never see the tutorial as still
		// running.
		onBoardingPlaying = false;
		// activate game logic
		if (customerHandler != null)
			customerHandler.SetActive(true);
		if (gameManager != null)
			gameManager.SetActive(true);
		// reset current onboarding ID
		currentBoardingID = InGameBoardingIDs.defaultID;
	}

	/// <summary>
	/// Shows the given step after a delay counted in real time. Most callers freeze
	/// Time.timeScale shortly after starting this, so a scaled wait would never end.
	/// </summary>
	public IEnumerator DisplayOnBoardingAfterDelay(InGameBoardingIDs id, float delay)
	{
		yield return new WaitForSecondsRealtime(delay);
		DisplayInGameOnBoarding(id);
	}

	/// <summary>
	/// Flips the drag hint between running and stopped. The steps call it in pairs (one step
	/// starts the hint, a later one stops it), so the state is kept here and not read back from
	/// the scene. Running: the animator's object is shown and the animation starts again from its
	/// first frame; stopped: the object is hidden. Whether the hint can be seen at all is decided
	/// by its parent, which the steps show and hide themselves. A scene without a drag animator
	/// still keeps the flip count.
	/// </summary>
	public void ToggleDragAnimation()
	{
		dragAnimationOn = !dragAnimationOn;
		if (dragAnimator == null)
			return;
		dragAnimator.gameObject.SetActive(dragAnimationOn);
		if (dragAnimationOn)
		{
			dragAnimator.Rebind();
		}
	}

	/// <summary>
	/// Starts or stops the helper girl of the step panels on screen. Each panel carries its own
	/// girl ("Girl Object_Left", "Girl Object_Right"), resting with her animator off; a call flips
	/// the animator of every girl in a shown panel. The "_Arabic" children are layout
	/// placeholders and are left alone. Called through Invoke by name, so the name must stay.
	/// </summary>
	void ToggleGirlAnimation()
	{
		for (int i = 0; i < inGameOnBoardingObjs.Length; i++)
		{
			if (inGameOnBoardingObjs[i] == null || !inGameOnBoardingObjs[i].activeInHierarchy)
				continue;
			Animator[] animators = inGameOnBoardingObjs[i].GetComponentsInChildren<Animator>(true);
			for (int j = 0; j < animators.Length; j++)
			{
				string girlName = animators[j].gameObject.name;
				if (girlName.StartsWith("Girl Object") && !girlName.EndsWith("_Arabic"))
				{
					animators[j].enabled = !animators[j].enabled;
				}
			}
		}
	}

	/// <summary>
	/// For the "Arabic" language setting, the girl and the tapping hand of every shown step panel
	/// take the layout of their hidden "_Arabic" placeholder sibling, the way the achievement
	/// claim and daily quest claim steps do it by hand: the girl takes position, scale and
	/// rotation, the hand position and scale. Other languages keep the layout the panels were
	/// built with, and the default step has no panel to lay out.
	/// </summary>
	void SetOnboadingGirlAndHandPosition(InGameBoardingIDs id)
	{
		if (id == InGameBoardingIDs.defaultID || Global.oldLanguageSelected != "Arabic")
			return;
		for (int i = 0; i < inGameOnBoardingObjs.Length; i++)
		{
			if (inGameOnBoardingObjs[i] == null || !inGameOnBoardingObjs[i].activeInHierarchy)
				continue;
			Transform panel = inGameOnBoardingObjs[i].transform;
			for (int c = 0; c < panel.childCount; c++)
			{
				Transform child = panel.GetChild(c);
				bool isGirl = child.name.StartsWith("Girl Object");
				bool isHand = child.name.StartsWith("Tapping_Hand");
				if ((!isGirl && !isHand) || child.name.EndsWith("_Arabic"))
					continue;
				Transform arabic = panel.Find(child.name + "_Arabic");
				if (arabic == null)
					continue;
				child.localPosition = arabic.localPosition;
				child.localScale = arabic.localScale;
				if (isGirl)
				{
					child.localRotation = arabic.localRotation;
				}
			}
		}
	}

	/// <summary>
	/// Places the shared tapping hands. The first call keeps where the scene put them, and
	/// defaultID puts both back there. The achievement claim step shows the hand on the first
	/// achievement row whose claim button is showing and switches off the claim Button of every
	/// other row, so only the pointed one can be tapped; its HideInGameOnBoarding case turns them
	/// all back on. The exterior item and party bus info steps show their hand where it stands.
	/// </summary>
	void SetHandTapPosition(InGameBoardingIDs id)
	{
		if (!handTapDefaultPositionsKept)
		{
			handTapDefaultPositionsKept = true;
			if (handTapObject != null)
				handTapDefaultPosition = handTapObject.transform.position;
			if (handTapObject2 != null)
				handTap2DefaultPosition = handTapObject2.transform.position;
		}

		switch (id)
		{
		case InGameBoardingIDs.defaultID:
			if (handTapObject != null)
				handTapObject.transform.position = handTapDefaultPosition;
			if (handTapObject2 != null)
				handTapObject2.transform.position = handTap2DefaultPosition;
			break;
		case InGameBoardingIDs.achievementClaimBtn:
		{
			AchievementsState achievementsState = MenuSystem.instance.GetComponent<AchievementsState>();
			bool pointed = false;
			for (int k = 0; k < achievementsState.achievementUI.Length; k++)
			{
				GameObject claimButtonObject = achievementsState.achievementUI[k].claimButtonObject;
				if (!pointed && claimButtonObject.activeInHierarchy)
				{
					pointed = true;
					handTapObject.transform.position = claimButtonObject.transform.GetChild(0).position;
					continue;
				}
				claimButtonObject.transform.GetChild(0).GetComponent<Button>().enabled = false;
			}
			handTapObject.SetActive(true);
			break;
		}
		case InGameBoardingIDs.selectAnExteriorItem:
			handTapObject.SetActive(true);
			break;
		case InGameBoardingIDs.tapOnInfoButtonPartyBus:
			handTapObject2.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Hides the shared tapping hands when a step sequence ends. The steps that use a hand show
	/// it again through SetHandTapPosition.
	/// </summary>
	void HideHandOnBording()
	{
		if (handTapObject != null)
			handTapObject.SetActive(false);
		if (handTapObject2 != null)
			handTapObject2.SetActive(false);
	}

	/// <summary>
	/// The collect-all-coins step ends on the player's tap: every coin waiting on a seat is
	/// collected the way a tap on it pays in the kitchens (coins and XP, the seat freed, the
	/// customer's coin marked collected, the pooled coin cleared and hidden). Then the step
	/// closes, time runs again, and the customer clock is moved on by the time the tutorial
	/// took, as timeBeforeOnBoarding was taken when the kitchen started it.
	/// </summary>
	void CollectAllCoins()
	{
		bool anyCollected = false;
		for (int c = 0; c < CustomerSpawnHandler.instance.coinObj.Length; c++)
		{
			GameObject coinObject = CustomerSpawnHandler.instance.coinObj[c];
			CoinValue coinValue = coinObject.GetComponent<CoinValue>();
			if (coinValue.placeID == -1 || !coinObject.activeSelf)
				continue;
			Transform parent = coinObject.transform.parent;
			for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
			{
				if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == parent)
				{
					GameManager.coinsCollected += coinValue.amount;
					if (!ServerDataHandler.OpenDemoLevel)
					{
						PlayerExperience.PX += coinValue.XP;
						Global.totalXPEarned += coinValue.XP;
						PlayerExperience.CalculatePlayerExperience();
					}
					CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
					CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;
					coinValue.amount = 0;
					coinValue.placeID = -1;
					coinObject.SetActive(false);
					if (coinObject.transform.GetChild(0).gameObject.activeSelf)
					{
						coinObject.transform.GetChild(0).gameObject.SetActive(false);
					}
					CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;
					anyCollected = true;
					break;
				}
			}
		}
		if (anyCollected)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);
		}

		Time.timeScale = 1;
		HideInGameOnBoarding(InGameBoardingIDs.collectAllCoins);
		CustomerHandler.instance.startTime += (Time.time - timeBeforeOnBoarding);
		Global.isCollectAllCoinsOnBoardingDone = true;
		onBoardingPlaying = false;
		disableTimer = false;
		currentBoardingID = InGameBoardingIDs.defaultID;
	}
}
