/*
 * Runs the career screen: when MenuSystem enters this state it shows the career UI, hides the menu
 * HUD, fills each city card with its localized name, star count and unlock level, scrolls the card
 * strip to the latest played city and places the food truck on that city's level progress bar.
 * Tapping an unlocked card re-runs the progress and truck setup for that city and moves the glow
 * highlight onto its card. Escape in Update and OnBack close open pop-ups first and otherwise
 * return to city selection. A static array of 40 per-level friend lists, allocated in Awake and
 * filled by SortPlayerListAccordingToLevelReached, is read by SetFriendPictures, whose coroutine
 * downloads each picture and pins it to a level marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ArabicSupport;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class CareerState : MenuState
{
	/// <summary>
	/// Runs once when the object loads, before OnEnter. It disables the component so Update ignores
	/// Escape until OnEnter enables it again, and records both grids' starting positions so later
	/// calls can put them back.
	/// </summary>
	private void Awake()
	{
		base.enabled = false;
		this.stateID = StateID.CareerState;
		this.streetCardGridPos = (this.levelProgressGridPos = Vector2.zero);
		// These saved positions are the reference that SetCareerCityUI and OnClickCityCard restore
		// before applying any city-specific scroll offset.
		this.streetCardGridPos = this.streetCardGrid.localPosition;
		this.levelProgressGridPos = this.levelProgressGrid.localPosition;
		// Gives every one of the 40 level slots an empty list so later Clear, Add and Contains
		// calls never hit null. Because the array is static, any lists from an earlier instance
		// are replaced here.
		for (int i = 0; i < CareerState.levelPlayerList.Length; i++)
		{
			CareerState.levelPlayerList[i] = new List<PlayerFbData>();
		}
	}

	/// <summary>
	/// Called by MenuSystem on entering this state. The UI is built through SetCareerCityUI before
	/// the Facebook pop-up is decided, so the cards are ready behind it.
	/// </summary>
	public override void OnEnter()
	{
		base.enabled = true;
		CitySelectionState.instance.citySelectionObj.SetActive(true);
		this.careerUI.transform.parent.gameObject.SetActive(true);
		this.careerUI.SetActive(true);
		this.SetCareerCityUI();
		this.MenuHudCanvas.transform.parent.gameObject.SetActive(false);
		this.MenuHudCanvas.SetActive(false);
		// Shows the login pop-up only when there is no Facebook session; a logged-in player never
		// sees it.
		if (!FB.IsLoggedIn)
		{
			// Before the first launch the gift graphic is shown and the login button shifts 45
			// units left to make room for it; afterwards the gift is hidden and the button is
			// centred at x 0.
			if (!FacebookManager.launchedOnce)
			{
				this.fBLoginPopUpLoginButtonPos.anchoredPosition = new Vector2(-45f, this.fBLoginPopUpLoginButtonPos.anchoredPosition.y);
				this.fBLoginPopUpGift.SetActive(true);
			}
			else
			{
				this.fBLoginPopUpLoginButtonPos.anchoredPosition = new Vector2(0f, this.fBLoginPopUpLoginButtonPos.anchoredPosition.y);
				this.fBLoginPopUpGift.SetActive(false);
			}
			// Index 0 of the free pack arrays is the login reward, while index 1 is the invite
			// reward shown in SetCareerCityUI. Both reads need a StoreMenuState on this same
			// GameObject.
			this.fbLoginCoins.text = base.GetComponent<StoreMenuState>().freePackCoinValues[0].ToString();
			this.fbLoginGems.text = base.GetComponent<StoreMenuState>().freePackGemValues[0].ToString();
			this.fbLoginPopUp.SetActive(true);
		}
		else
		{
			this.fbLoginPopUp.SetActive(false);
		}
	}

	/// <summary>
	/// Reverses OnEnter: hides the career UI, disables the component so Update stops polling
	/// Escape, and brings the menu HUD back.
	/// </summary>
	public override void OnExit()
	{
		this.careerUI.transform.parent.gameObject.SetActive(false);
		this.careerUI.SetActive(false);
		base.enabled = false;
		this.MenuHudCanvas.transform.parent.gameObject.SetActive(true);
		this.MenuHudCanvas.SetActive(true);
	}

	/// <summary>
	/// Handles one back step at a time in priority order: an open notification pop-up closes first,
	/// then the invite pop-up, and only when neither is open does the screen leave for city
	/// selection.
	/// </summary>
	public override void OnBack()
	{
		if (MainMenuState.instance.notificationPopUp.activeSelf)
		{
			MainMenuState.instance.DisableNotificationPopUp();
			return;
		}
		if (this.invitePopUp.activeSelf)
		{
			this.OnClickCloseInvitePopUp();
			return;
		}
		// The career UI is hidden here directly before the state change is requested.
		this.careerUI.transform.parent.gameObject.SetActive(false);
		this.careerUI.SetActive(false);
		MenuSystem.instance.changeState(StateID.CitySelectionState, true);
	}

	/// <summary>
	/// Runs only while the component is enabled, meaning between OnEnter and OnExit.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is ignored while a data sync, loading screen or reset sync pop-up is visible,
			// or while SwrveManager reports IsIamEnabled, so back cannot interrupt those overlays.
			if (MenuSystem.instance.dataSyncInProgressPopUp.activeSelf)
			{
				return;
			}
			if (MenuSystem.instance.loadingScreen.activeSelf)
			{
				return;
			}
			if (MenuSystem.instance.resetSyncPopUp.activeSelf)
			{
				return;
			}
			if (SwrveManager.GetInstance().IsIamEnabled)
			{
				return;
			}
			this.OnBack();
		}
	}

	/// <summary>
	/// Login button handler. Background music is stopped when MenuSystem reports an internet
	/// connection and the main theme is played otherwise; the login call and the pop-up close
	/// happen in both cases.
	/// </summary>
	public void OnClickFBLogin()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		if (MenuSystem.CheckInternetConnection())
		{
			SoundManager.instance.StopBGSound();
		}
		else
		{
			SoundManager.instance.PlayBGSound(SoundState.BG_MUSIC_MAIN);
		}
		// The argument 0 is passed through to FacebookManager unchanged; its meaning is defined
		// there.
		FacebookManager.instance.CallFBLogin(0);
		this.fbLoginPopUp.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the whole career screen from Global data. It is called by OnEnter each time the
	/// state is entered, so every value comes from current progress.
	/// </summary>
	public void SetCareerCityUI()
	{
		// Both grids go back to the positions saved in Awake, undoing any scrolling from a
		// previous visit. A LatestPlayedCityID outside 0 to 23 leaves the card grid at this
		// restored position, because no switch case below moves it.
		this.levelProgressGrid.localPosition = new Vector3(this.levelProgressGridPos.x, this.levelProgressGridPos.y, this.levelProgressGrid.localPosition.z);
		this.streetCardGrid.localPosition = new Vector3(this.streetCardGridPos.x, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
		this.inviteFriendCoinReward.text = base.GetComponent<StoreMenuState>().freePackCoinValues[1].ToString();
		this.inviteFriendGemReward.text = base.GetComponent<StoreMenuState>().freePackGemValues[1].ToString();
		// The loop stops once i passes Global.totalCitiesImplemented, so indices 0 through that
		// value inclusive are filled. For example a value of 14 fills cards 0 to 14 and leaves the
		// rest unchanged.
		for (int i = 0; i < this.careerCityUI.Length; i++)
		{
			if (i > Global.totalCitiesImplemented)
			{
				break;
			}
			this.SetCityName(i);
			// Shows stars earned over the maximum, which is three per level. If a city had 20
			// levels and 12 stars were earned the text would read 12/60.
			this.careerCityUI[i].numberOfStarsEarned.text = string.Concat(new object[]
			{
				CitySelectionState.instance.CalculateStarsAchieved(i),
				"/",
				Global.totalLevelsPerCity[i] * 3
			});
			this.careerCityUI[i].xpRequiredToUnlock.text = Global.unlockCityExperienceLevel[i].ToString();
			// Only cards above index 0 can hide their lock image, and only when Global marks the
			// city as unlocked. Card 0 has it set active in every case.
			if (Global.citiesUnlocked[i] && i > 0)
			{
				this.careerCityUI[i].lockImage.SetActive(false);
			}
			else
			{
				this.careerCityUI[i].lockImage.SetActive(true);
			}
		}
		// Scrolls the card strip horizontally so the latest played city's card is in view. The x
		// offsets are fixed per city while y and z keep their saved values; cities 0 and 1 share
		// 1150, and cities 12 and 15 to 23 share -900.
		switch (Global.LatestPlayedCityID)
		{
		case 0:
		case 1:
			this.streetCardGrid.localPosition = new Vector3(1150f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 2:
			this.streetCardGrid.localPosition = new Vector3(515f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 3:
			this.streetCardGrid.localPosition = new Vector3(324f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 4:
			this.streetCardGrid.localPosition = new Vector3(135f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 5:
			this.streetCardGrid.localPosition = new Vector3(-54f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 6:
			this.streetCardGrid.localPosition = new Vector3(701f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 7:
			this.streetCardGrid.localPosition = new Vector3(-437f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 8:
			this.streetCardGrid.localPosition = new Vector3(-240f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 9:
			this.streetCardGrid.localPosition = new Vector3(-633f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 10:
			this.streetCardGrid.localPosition = new Vector3(-806f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 11:
			this.streetCardGrid.localPosition = new Vector3(-806f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 12:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 13:
			this.streetCardGrid.localPosition = new Vector3(-992f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 14:
			this.streetCardGrid.localPosition = new Vector3(-1076f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 15:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 16:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 17:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 18:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 19:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 20:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 21:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 22:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		case 23:
			this.streetCardGrid.localPosition = new Vector3(-900f, this.streetCardGridPos.y, this.streetCardGrid.localPosition.z);
			break;
		}
		// The truck and scroll dot always follow the latest played city, whether or not the player
		// is logged in.
		this.SetFoodTruckPosition(Global.LatestPlayedCityID);
		if (FB.IsLoggedIn)
		{
			this.SetLevelProgress(Global.LatestPlayedCityID);
		}
		// The glow is moved by copying the selected card's local position, so it and the cards
		// must share a parent space.
		this.cardGlow.localPosition = this.careerCityUI[Global.LatestPlayedCityID].cityCardParent.localPosition;
		// Arabic text goes through ArabicFixer.Fix, and the title is switched from left to right
		// alignment only when it is still MiddleLeft. The return after that switch is the method's
		// last step, so it ends the method just as falling through would.
		if (Global.oldLanguageSelected == "Arabic")
		{
			this.levelProgressBarTitle.text = ArabicFixer.Fix(Localization.Get(this.cityNames[Global.LatestPlayedCityID]) + " " + Localization.Get("street"), false, false);
			if (this.levelProgressBarTitle.alignment == TextAnchor.MiddleLeft)
			{
				this.levelProgressBarTitle.alignment = TextAnchor.MiddleRight;
				return;
			}
		}
		else
		{
			this.levelProgressBarTitle.text = Localization.Get(this.cityNames[Global.LatestPlayedCityID]) + " " + Localization.Get("street");
		}
	}

	/// <summary>
	/// Writes the localized street name for one card. The Arabic branch passes each string through
	/// ArabicFixer.Fix and turns any MiddleLeft label to MiddleRight; the early returns sit at the
	/// end of their case, so they behave like break.
	/// </summary>
	private void SetCityName(int id)
	{
		switch (id)
		{
		// Card 0 sets only cityName and lockImageCityName; every other case also writes
		// cityLockName.
		case 0:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("pastaStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("pastaStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("pastaStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("pastaStreet1");
			}
			break;
		case 1:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("pizzaStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("pizzaStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("pizzaStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("pizzaStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("pizzaStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("pizzaStreet1");
			}
			break;
		case 2:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("texMexStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("texMexStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("texMexStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("texMexStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("texMexStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("texMexStreet1");
			}
			break;
		case 3:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("bakerStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("bakerStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("bakerStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("bakerStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("bakerStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("bakerStreet1");
			}
			break;
		case 4:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("sandwichStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("sandwichStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("sandwichStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("sandwichStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("sandwichStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("sandwichStreet1");
			}
			break;
		case 5:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("orientalStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("orientalStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("orientalStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("orientalStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("orientalStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("orientalStreet1");
			}
			break;
		case 6:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("bbqStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("bbqStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("bbqStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("bbqStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("bbqStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("bbqStreet1");
			}
			break;
		case 7:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("breakfastStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("breakfastStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("breakfastStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("breakfastStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("breakfastStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("breakfastStreet1");
			}
			break;
		case 8:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("waffleStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("waffleStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("waffleStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("waffleStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("waffleStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("waffleStreet1");
			}
			break;
		case 9:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("icecreamStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("icecreamStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("icecreamStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("icecreamStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("icecreamStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("icecreamStreet1");
			}
			break;
		case 10:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("bubbleteaStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("bubbleteaStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("bubbleteaStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("bubbleteaStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("bubbleteaStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("bubbleteaStreet1");
			}
			break;
		case 11:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("fishAndChipsStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("fishAndChipsStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("fishAndChipsStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("fishAndChipsStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("fishAndChipsStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("fishAndChipsStreet1");
			}
			break;
		case 12:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("bratwurststreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("bratwurststreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("bratwurststreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("bratwurststreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("bratwurststreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("bratwurststreet1");
			}
			break;
		case 13:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 14:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("spaceStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("spaceStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("spaceStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("spaceStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("spaceStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("spaceStreet1");
			}
			break;
		// Cases 15 to 23 all reuse the tapasStreet1 key, so those cards show the same text as card
		// 13.
		case 15:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 16:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 17:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 18:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 19:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 20:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 21:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 22:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		case 23:
			if (Global.oldLanguageSelected == "Arabic")
			{
				this.careerCityUI[id].cityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].lockImageCityName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				this.careerCityUI[id].cityLockName.text = ArabicFixer.Fix(Localization.Get("tapasStreet1"), false, false);
				if (this.careerCityUI[id].cityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].lockImageCityName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].lockImageCityName.alignment = TextAnchor.MiddleRight;
				}
				if (this.careerCityUI[id].cityLockName.alignment == TextAnchor.MiddleLeft)
				{
					this.careerCityUI[id].cityLockName.alignment = TextAnchor.MiddleRight;
					return;
				}
			}
			else
			{
				this.careerCityUI[id].cityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].lockImageCityName.text = Localization.Get("tapasStreet1");
				this.careerCityUI[id].cityLockName.text = Localization.Get("tapasStreet1");
			}
			break;
		// Ids outside 0 to 23 leave the card's labels untouched.
		default:
			return;
		}
	}

	/// <summary>
	/// Lights the scroll dot for the city, counts that city's levels that have at least one star
	/// and uses the count to choose the level marker the truck sits on. It reads
	/// Global.starsAchievedPerLevel and Global.totalLevelsPerCity and does not change them.
	/// </summary>
	private void SetFoodTruckPosition(int cityID)
	{
		int num = 0;
		// Start index of the city's block in Global.starsAchievedPerLevel, found by multiplying
		// the city id by that city's level count. For city 2 with 20 levels the loop below reads
		// entries 40 to 59; this offset only lines up with the city's block when earlier cities
		// have the same level count.
		int num2 = cityID * Global.totalLevelsPerCity[cityID];
		// Every dot is switched off first so that only the one chosen below stays lit.
		for (int i = 0; i < this.scrollBarDots.Length; i++)
		{
			this.scrollBarDots[i].SetActive(false);
		}
		// Dot mapping: city 6 lights dot 2; cities 2 to 5 and 15 or higher light dot cityID + 1;
		// cities 0, 1 and 7 to 14 light dot cityID. For example city 3 lights dot 4 and city 8
		// lights dot 8. The last branch covers every id the first two do not.
		if (cityID == 6)
		{
			this.scrollBarDots[2].SetActive(true);
		}
		else if (cityID > 1 && cityID != 7 && cityID != 8 && cityID != 9 && cityID != 10 && cityID != 11 && cityID != 12 && cityID != 13 && cityID != 14)
		{
			this.scrollBarDots[cityID + 1].SetActive(true);
		}
		else if (cityID <= 1 || cityID == 7 || cityID == 8 || cityID == 9 || cityID == 10 || cityID == 11 || cityID == 12 || cityID == 13 || cityID == 14)
		{
			this.scrollBarDots[cityID].SetActive(true);
		}
		// Counts levels with 1, 2 or 3 stars; levels with any other value, including 0, are not
		// counted.
		for (int j = num2; j < num2 + Global.totalLevelsPerCity[cityID]; j++)
		{
			switch (Global.starsAchievedPerLevel[j])
			{
			case 3:
			case 2:
			case 1:
				num++;
				break;
			}
		}
		// foodTrucks must hold a sprite for every city id passed in. City 9 gets a 70 by 50 image
		// and all others 70 by 30; the Vector3 is converted to a Vector2, which drops its z.
		this.foodTruckImage.sprite = this.foodTrucks[cityID];
		if (cityID == 9)
		{
			this.foodTruckImage.rectTransform.sizeDelta = new Vector3(70f, 50f);
		}
		else
		{
			this.foodTruckImage.rectTransform.sizeDelta = new Vector2(70f, 30f);
		}
		// With n starred levels the truck is parented to marker n - 1, the last one reached, and
		// then nudged by a per-count offset. For example n = 5 uses marker 4 with x set to -25;
		// counts in the break list keep the marker's exact centre.
		if (num > 0)
		{
			// SetParent with its default argument keeps the world position, so localPosition is
			// zeroed on the next line to snap the truck onto the marker.
			this.truck.SetParent(this.levelProgressBarPositions[num - 1].transform);
			this.truck.localPosition = Vector3.zero;
			switch (num)
			{
			case 1:
				this.truck.localPosition = new Vector3(-30f, this.truck.localPosition.y, this.truck.localPosition.z);
				return;
			case 2:
			case 3:
			case 4:
			case 6:
			case 8:
			case 9:
			case 11:
			case 12:
			case 13:
			case 14:
			case 16:
			case 17:
			case 18:
			case 19:
				break;
			case 5:
				this.truck.localPosition = new Vector3(-25f, this.truck.localPosition.y, this.truck.localPosition.z);
				return;
			case 7:
				this.truck.localPosition = new Vector3(-12f, this.truck.localPosition.y - 8f, this.truck.localPosition.z);
				return;
			case 10:
				this.truck.localPosition = new Vector3(-25f, this.truck.localPosition.y, this.truck.localPosition.z);
				return;
			case 15:
				this.truck.localPosition = new Vector3(-22f, -22f, this.truck.localPosition.z);
				return;
			case 20:
				this.truck.localPosition = new Vector3(-23.5f, -22.1f, this.truck.localPosition.z);
				break;
			// Counts not named in the outer switch fall here: 25, 30, 35 and 40 get their own
			// offsets, and any other count keeps the marker's centre.
			default:
				switch (num)
				{
				case 25:
					this.truck.localPosition = new Vector3(-29f, this.truck.localPosition.y, this.truck.localPosition.z);
					return;
				case 30:
					this.truck.localPosition = new Vector3(-30f, this.truck.localPosition.y, this.truck.localPosition.z);
					return;
				case 35:
					this.truck.localPosition = new Vector3(-25f, -19f, this.truck.localPosition.z);
					return;
				case 40:
					this.truck.localPosition = new Vector3(-30f, this.truck.localPosition.y, this.truck.localPosition.z);
					return;
				default:
					return;
				}
			}
		}
		else
		{
			// With no starred levels the truck sits at the first marker, shifted 30 units left.
			this.truck.SetParent(this.levelProgressBarPositions[0].transform);
			this.truck.localPosition = Vector3.zero;
			this.truck.localPosition = new Vector3(-30f, this.truck.localPosition.y, this.truck.localPosition.z);
		}
	}

	/// <summary>
	/// Card tap handler. A locked city only plays the disabled tap sound. For an unlocked one, the
	/// current title is compared with the title the city would produce, so tapping the city already
	/// shown does nothing.
	/// </summary>
	public void OnClickCityCard(int cityID)
	{
		if (!Global.citiesUnlocked[cityID])
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		if (Global.oldLanguageSelected == "Arabic")
		{
			// The Arabic title here is built with the one-argument ArabicFixer.Fix, while
			// SetCareerCityUI uses the three-argument form; the comparison relies on both
			// producing the same string.
			if (this.levelProgressBarTitle.text != ArabicFixer.Fix(Localization.Get(this.cityNames[cityID]) + " " + Localization.Get("street")))
			{
				// On a real change the progress grid scrolls back to its saved position, the glow
				// moves to the tapped card and every per-level friend list is emptied before the
				// progress and truck are rebuilt for the new city.
				this.levelProgressGrid.localPosition = new Vector3(this.levelProgressGridPos.x, this.levelProgressGridPos.y, this.levelProgressGrid.localPosition.z);
				SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
				this.levelProgressBarTitle.text = ArabicFixer.Fix(Localization.Get(this.cityNames[cityID]) + " " + Localization.Get("street"));
				if (this.levelProgressBarTitle.alignment == TextAnchor.MiddleLeft)
				{
					this.levelProgressBarTitle.alignment = TextAnchor.MiddleRight;
				}
				this.cardGlow.localPosition = this.careerCityUI[cityID].cityCardParent.localPosition;
				for (int i = 0; i < CareerState.levelPlayerList.Length; i++)
				{
					CareerState.levelPlayerList[i].Clear();
				}
				this.SetLevelProgress(cityID);
				this.SetFoodTruckPosition(cityID);
				return;
			}
		}
		else if (this.levelProgressBarTitle.text != Localization.Get(this.cityNames[cityID]) + " " + Localization.Get("street"))
		{
			this.levelProgressGrid.localPosition = new Vector3(this.levelProgressGridPos.x, this.levelProgressGridPos.y, this.levelProgressGrid.localPosition.z);
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
			this.levelProgressBarTitle.text = Localization.Get(this.cityNames[cityID]) + " " + Localization.Get("street");
			this.cardGlow.localPosition = this.careerCityUI[cityID].cityCardParent.localPosition;
			for (int j = 0; j < CareerState.levelPlayerList.Length; j++)
			{
				CareerState.levelPlayerList[j].Clear();
			}
			this.SetLevelProgress(cityID);
			this.SetFoodTruckPosition(cityID);
		}
	}

	private void SetLevelProgress(int cityID)
	{
	}

	/// <summary>
	/// For each of the 40 level slots that has friends, starts one download that puts one friend's
	/// picture at that slot's marker. A slot with one friend uses that friend; a larger slot picks
	/// a random entry through GetRandomNo.
	/// </summary>
	private void SetFriendPictures()
	{
		for (int i = 0; i < CareerState.levelPlayerList.Length; i++)
		{
			List<PlayerFbData> list = CareerState.levelPlayerList[i];
			if (list.Count > 0)
			{
				if (list.Count < 2)
				{
					// The slot index i also selects which profilePics entry is used, so each level
					// has its own picture object.
					base.StartCoroutine(this.ConverUrlToTexture(list[0].profilePicUrl, i, list[0].levelReached));
				}
				else
				{
					// Clearing the pick history first means GetRandomNo's record of used indices
					// covers only the current slot.
					this.textID.Clear();
					int randomNo = this.GetRandomNo(0, list.Count);
					base.StartCoroutine(this.ConverUrlToTexture(list[randomNo].profilePicUrl, i, list[randomNo].levelReached));
				}
			}
		}
	}

	public void OnClickInviteFriends()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		this.invitePopUp.SetActive(true);
	}

	/// <summary>
	/// Also called from OnBack when the invite pop-up is open.
	/// </summary>
	public void OnClickCloseInvitePopUp()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		this.invitePopUp.SetActive(false);
	}

	/// <summary>
	/// Coroutine that waits for the WWW download of the picture URL to finish, then shows
	/// profilePics[index] and its parent and moves the picture onto the level marker given by
	/// levelReached.
	/// </summary>
	public IEnumerator ConverUrlToTexture(string url, int index, int levelReached)
	{
		WWW www = new WWW(url);
		yield return www;
		this.fbFriendUI.profilePics[index].transform.parent.gameObject.SetActive(true);
		this.fbFriendUI.profilePics[index].gameObject.SetActive(true);
		// The picture is detached and reparented under the marker, its local position is zeroed,
		// and it is then raised by careerFbPicOffset so it sits above the marker. profilePics
		// needs an entry for every index passed, and levelProgressBarPositions one for every
		// levelReached.
		this.fbFriendUI.profilePics[index].transform.parent = null;
		this.fbFriendUI.profilePics[index].transform.SetParent(this.levelProgressBarPositions[levelReached].transform);
		this.fbFriendUI.profilePics[index].transform.localPosition = Vector3.zero;
		this.fbFriendUI.profilePics[index].transform.localPosition = new Vector3(this.fbFriendUI.profilePics[index].transform.localPosition.x, this.fbFriendUI.profilePics[index].transform.localPosition.y + this.careerFbPicOffset, this.fbFriendUI.profilePics[index].transform.localPosition.z);
		this.fbFriendUI.profilePics[index].texture = www.texture;
		yield break;
	}

	/// <summary>
	/// Adds a friend to the list for the level they reached. The 0 to 39 range check matches the 40
	/// slots in levelPlayerList, so other levels are ignored, and Contains stops the same entry
	/// from being added twice.
	/// </summary>
	private void SortPlayerListAccordingToLevelReached(int levelReached, PlayerFbData playerFBData)
	{
		if (levelReached >= 0 && levelReached < 40 && !CareerState.levelPlayerList[levelReached].Contains(playerFBData))
		{
			CareerState.levelPlayerList[levelReached].Add(playerFBData);
		}
	}

	/// <summary>
	/// Draws an integer with UnityEngine.Random.Range, whose int form includes min and excludes
	/// max, and records it in textID if it is new. When the drawn number is already recorded and
	/// textID holds max entries, the history is cleared before drawing again; the value returned is
	/// the first draw.
	/// </summary>
	private int GetRandomNo(int min, int max)
	{
		int num = UnityEngine.Random.Range(min, max);
		if (!this.textID.Contains(num))
		{
			this.textID.Add(num);
		}
		else
		{
			if (this.textID.Count == max)
			{
				this.textID.Clear();
			}
			this.GetRandomNo(0, max);
		}
		return num;
	}

	public GameObject MenuHudCanvas;

	public GameObject careerUI;

	public GameObject fbLoginPopUp;

	public Text fbLoginCoins;

	public Text fbLoginGems;

	/// <summary>
	/// One entry per city id, indexed the same way as Global's per-city arrays and cityNames.
	/// </summary>
	public CareerCityUI[] careerCityUI;

	public Text inviteFriendCoinReward;

	public Text inviteFriendGemReward;

	public FbFriendUI fbFriendUI;

	public Text levelProgressBarTitle;

	public Transform cardGlow;

	public GameObject invitePopUp;

	/// <summary>
	/// Level markers on the progress bar, indexed by level; both the truck and the friend pictures
	/// are parented under them.
	/// </summary>
	public Transform[] levelProgressBarPositions;

	public RectTransform streetCardGrid;

	public RectTransform levelProgressGrid;

	/// <summary>
	/// Indexed by the mapping in SetFoodTruckPosition, so it needs at least one more entry than the
	/// highest city id that maps to cityID + 1.
	/// </summary>
	public GameObject[] scrollBarDots;

	public Transform truck;

	public Image foodTruckImage;

	public Sprite[] foodTrucks;

	public GameObject fBLoginPopUpGift;

	public RectTransform fBLoginPopUpLoginButtonPos;

	/// <summary>
	/// Starting positions saved in Awake and restored whenever the screen or the selected city is
	/// rebuilt.
	/// </summary>
	private Vector2 streetCardGridPos;

	private Vector2 levelProgressGridPos;

	/// <summary>
	/// Vertical offset added to a friend picture after it is placed on its level marker.
	/// </summary>
	public float careerFbPicOffset;

	public static bool isPlayerSortedAccordingToLevels;

	/// <summary>
	/// Shared by all instances, with one list per level from 0 to 39. Awake fills it,
	/// OnClickCityCard clears it, and SortPlayerListAccordingToLevelReached adds to it.
	/// </summary>
	public static List<PlayerFbData>[] levelPlayerList = new List<PlayerFbData>[40];

	/// <summary>
	/// Localization key prefixes per city id; the title is built from the localized prefix, a space
	/// and the localized "street". The 24 entries match the 24 cases in SetCityName.
	/// </summary>
	private string[] cityNames = new string[]
	{
		"pasta",
		"pizza",
		"texMex",
		"bakers",
		"sandwich",
		"oriental",
		"bbq",
		"breakfast",
		"waffle",
		"icecream",
		"bubbletea",
		"fishAndChips",
		"bratwurst",
		"tapas",
		"Space",
		"city16",
		"city17",
		"city18",
		"city19",
		"city20",
		"city21",
		"city22",
		"city23",
		"city24"
	};

	/// <summary>
	/// Indices already picked by GetRandomNo for the current level slot; SetFriendPictures clears
	/// it before each pick.
	/// </summary>
	private List<int> textID = new List<int>();
}
