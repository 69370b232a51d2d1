/*
 * Handles a tap on the play button of a city's stat screen. When the selected city's challenge is
 * unlocked and enabled and play was not yet clicked, or a seasonal event is running and was
 * clicked, an offline device gets a notice and nothing else happens. Otherwise the method records
 * scene and timing data, hides the shared unlock popup's per-city art and discount timer, and
 * switches on Global.cityID. Each case either chooses a CityStateID for an unlocked city, fills
 * and shows the locked-city popup with that city's name, text, prices, download size and
 * experience gate, or shows the not-implemented notice. Cities 5 and 7 to 16 show that notice when
 * Global.totalCitiesImplemented is below their id, and so does any id outside 0 to 16. Only a
 * chosen CityStateID leads to a LoadCity call, so every popup path leaves its popup on screen and
 * loads nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using MiniJSON;
using Facebook.Unity;
 

public partial class CitySelectionState : MenuState
{
    /// <summary>
    /// Global.cityID indexes several parallel arrays here, among them citiesUnlocked,
    /// unlockCityCoinsRequired, unlockCityGemsRequired, unlockCityExperienceLevel, cityKeys,
    /// unlockPopUpText, downloadingTextString and the image arrays, so the id must be in range for
    /// every array its branch touches. The method returns nothing; its visible result is either a
    /// LoadCity call or a popup left active.
    /// </summary>
    public void OnClickStatPlayButton()
	{
		// && binds tighter than ||, so the test reads as (challenge unlocked and enabled for this
		// city and isPlayButtonClicked false) or (a seasonal event running and
		// IsSeasonalEventClicked equal to 1). Example: a city whose challenge is unlocked and
		// enabled but whose play button was already clicked, with no seasonal event running, gives
		// false and skips the connection check entirely.
		if(Global.isChallangeUnlocked[Global.cityID] == true && Global.isChallengeEnabled[Global.cityID] == true && isPlayButtonClicked == false || (SeasonalEventManager.isSeasonalEventRunning && SeasonalEventManager.IsSeasonalEventClicked == 1))
		{	
			// Only a missing connection stops the tap here; when the device is online, control
			// falls through to the normal city handling below, so this block gates connectivity
			// and never changes which city is loaded.
			if (!MenuSystem.CheckInternetConnection ())
			{
				// The flag is raised only on this offline path; nothing in this method ever sets
				// it back to false.
				challengeOfflinePopupActive = true;
				HideStatScreen();
				// Both texts are looked up by key through Localization.Get and shown as they come
				// back; the Arabic reshaping applied further down is not applied to this notice.
				MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("oops"), Localization.Get("onlineToParticipateInChallenge"));	
				// Returning here skips the scene name, load time, image reset and the whole
				// switch, so an offline tap leaves all of that state exactly as it was before the
				// tap.
				return;
			}
				
		}
		// These two values are written before the switch, so they change on every tap that gets
		// past the connection check, including taps on locked or unimplemented cities that end
		// without any load.
		Global.previousSceneName = SceneNames.MainMenu.ToString();
		// Time.realtimeSinceStartup counts unscaled seconds since the app started, so a paused or
		// slowed Time.timeScale does not distort the stored start time of the load.
		Global.loadTime = Time.realtimeSinceStartup;
		// Every city's ingredient background and dish image is hidden first, so that only the one
		// for Global.cityID is shown again in the locked branches below; without this reset, art
		// from a city tapped earlier would stay visible. The loop bound is
		// bGIngredientImages.Length, yet dishImages is indexed with the same counter, so
		// dishImages needs at least as many entries.
		for (int i = 0; i < cityUnlockInfoObjects.bGIngredientImages.Length; i++) 
		{	
			// Null slots are skipped, so either array may hold empty entries for cities without
			// art; the per-city SetActive(true) calls further down make no such check.
			if (cityUnlockInfoObjects.bGIngredientImages[i]!= null)
				cityUnlockInfoObjects.bGIngredientImages [i].SetActive (false);

			// The dish image slot is tested for null separately from the background slot, so a
			// city may have one of the two pictures and not the other without breaking this loop.
			if (cityUnlockInfoObjects.dishImages [i] != null)
				cityUnlockInfoObjects.dishImages [i].SetActive (false);
		}

		// The discount timer is hidden up front; only the locked branch for city 6 turns it on
		// again, so the popup of every other city shows without the timer.
		if (cityUnlockPopUpDiscountTimerObject != null)
		{
			cityUnlockPopUpDiscountTimerObject.SetActive (false);
		}
		// Cities 0 to 16 have their own branch, and any other id falls to default. An unlocked
		// city sets cityStateID, and is then loaded. A locked city leaves cityStateID unset and
		// shows the unlock popup instead.
		cityStateID = null;
		switch (Global.cityID)  
		{
		// City 0 has neither an unlocked check nor an implemented check, so it is always playable;
		// its only gate is onboarding. While any onboarding step other than the stats step is
		// playing, this branch does nothing, cityStateID stays null and the tap is ignored.
		case 0: 	if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.statsOnBoarding)
		{
			// When the stats onboarding step is the active one, this tap completes it: the back
			// button is enabled again, that overlay is hidden and the welcome flow is marked done,
			// all before the city loads.
			if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.statsOnBoarding)
			{
				MenuSystem.isBackDisabled = false;
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.statsOnBoarding);
				Global.isWelcomingOnBoardingDone = true;
			}
			// Setting cityStateID is what makes the code after the switch call LoadCity; the
			// branch that does nothing during other onboarding leaves it null.
			cityStateID = CityStateID.CITY0;
			// Only city 0 writes Global.nextAction, so for every other city the value stays
			// whatever an earlier step stored there.
			Global.nextAction = "GoToLevelSelection";
			// This analytics event is sent only for city 0, and only when the load actually goes
			// ahead, not when onboarding blocks the tap.
			AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.location_stat_screen_shown); 
		}
			break;
		// Cities 1 to 4 and city 6 have no totalCitiesImplemented check, so they are treated as
		// present in every build and go straight to the unlocked test on citiesUnlocked.
		case 1: if (Global.citiesUnlocked [Global.cityID]) 
		{
			// An unlocked city 1 only sets its state id; all popup work below belongs to the
			// locked path.
			cityStateID = CityStateID.CITY1;
		} 
		else 
		{	
			// GetChild(0) needs the green unlock button to have at least one child, and that child
			// must carry a UiLocalize component, or this line throws before the popup is shown.
			// The component is switched on so the label on that child can localize.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			// The popup's parent is activated as well as the popup itself; activating only the
			// popup would leave it hidden whenever its parent was inactive.
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			// The city map canvas and its parent are hidden so the locked popup is shown in place
			// of the map rather than on top of it.
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			// The parents of the coin and gem labels are activated so the whole price rows appear,
			// not only their text components.
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// For city 1 the downloading label is copied straight from downloadingTextString, with
			// no size text substituted and no Arabic reshaping, unlike the cities whose branch
			// builds the label with a size.
			cityUnlockInfoObjects.downloadingText.text = cityUnlockInfoObjects.downloadingTextString[Global.cityID];
			// Prices come from per-city arrays indexed by the id and are shown with ToString; for
			// example a coin price of 500 in unlockCityCoinsRequired appears as the label 500.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();

			// The language test compares Global.oldLanguageSelected with the exact string Arabic;
			// any other value, including null, takes the else branch.
			if (Global.oldLanguageSelected == "Arabic") 
			{
				// ArabicSupport.ArabicFixer.Fix reshapes the looked-up text for display; every
				// call in this method passes the same two false flags.
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// Only a label that is currently LowerLeft is switched to LowerRight; any other
				// alignment is left alone. Nothing in this method sets a label back to LowerLeft,
				// so the right alignment stays in place for later taps in other languages unless
				// other code resets it.
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
			}
			else
			{
				// The else branch uses the same two keys as the Arabic branch but shows the text
				// without reshaping and without touching alignment.
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
			}
			// Turns back on only this city's art, which the loop at the top had hidden; unlike
			// that loop, these calls assume the slots for this id are not null.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// activeInHierarchy is true only when the popup and all of its ancestors are active,
			// so the button and pitch state below is set only when the popup really became
			// visible, for example not when an object above the parent activated here is still
			// off.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// The level gate is inclusive: with a required level of 10, a PlayerExperience.PL
				// of 10 already shows the green unlock button.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					// Exactly one of the gray and green buttons is left active, so the player sees
					// either the purchasable unlock or the greyed one with the level message.
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					// A player who meets the level but lacks either currency raises the pitch flag
					// for PitchSystem to act on; this method only ever sets it to true. Example:
					// 500 coins and 20 gems required, TC 600 and TG 10, so the gem test fails and
					// the flag becomes true.
					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// The || means coins alone, gems alone, or both falling below the price
						// each raise the flag; equal amounts count as enough.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					// Below the required level the gray button is shown and the green one hidden,
					// and the info text below states the level needed.
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") 
					{
						// The message joins the reqExpLvl translation, a space, the required
						// level, a newline followed by a space, and the toUnlock translation, and
						// the whole string is passed through Localization.Get once more before
						// being reshaped. For a required level of 12 the text reads the reqExpLvl
						// phrase, then 12, then the toUnlock phrase on the next line.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						// The level message gets the same LowerLeft to LowerRight flip as the city
						// name and description.
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					}
					else
					{
						// Outside Arabic the same composed message is shown without reshaping and
						// with its alignment left as it is.
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}
				}
			}


		} 
		break;
		// City 2 follows the city 1 pattern except that its downloading label is built with a size
		// text and reshaped for Arabic.
		case 2: if (Global.citiesUnlocked [Global.cityID]) 
		{
			cityStateID = CityStateID.CITY2;
		} 
		else 
		{	
			// As for city 1, the green button's first child must exist and hold a UiLocalize
			// component, or the popup is never reached.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// The price labels are filled before the language branch, so they show plain numbers
			// in every language.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();

			if (Global.oldLanguageSelected == "Arabic") 
			{
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// Localization.ReplaceLocalize receives this city's downloading string, the token
				// XX and the size text 1.8 MB; in this branch its result is then reshaped for
				// Arabic.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.8 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				// The downloading label gets the same LowerLeft to LowerRight flip as the name and
				// description labels.
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			}
			else{
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				 // Outside Arabic the downloading label is built from the same string, token and
				 // 1.8 MB size, without reshaping.
				 cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.8 MB");
			}
			// Shows city 2's background and dish, relying on the top loop to have hidden the art
			// of any other city.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// This block is reached only on the locked path, so the button state and pitch flag
			// never change for an unlocked city 2.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// Same inclusive level test as city 1: PL equal to the required level counts as
				// meeting it.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Either currency falling short is enough to raise the pitch flag, and the
						// flag is never cleared here.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					// A player under the required level sees the gray button, and the level
					// message below replaces the unlock info text.
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") 
					{

						// The reshaped level message is built with the required level of city 2
						// taken from unlockCityExperienceLevel.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					}
					else
					{
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}

		}break;
		// City 3 has no implemented check either and is handled like city 2, with the same size
		// text.
		case 3: if (Global.citiesUnlocked [Global.cityID]) 
		{
			cityStateID = CityStateID.CITY3;
		} 
		else 
		{	
			// The first child of the green button must exist and carry UiLocalize, as in the
			// earlier cities.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// Coin and gem prices for city 3 come from index 3 of the unlock price arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();

			if (Global.oldLanguageSelected == "Arabic") 
			{
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 3's downloading label is built with the size text 1.8 MB, the same value
				// city 2 uses.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.8 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				// Right alignment is applied to the downloading label only if it is currently
				// LowerLeft.
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			}
			else{
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic downloading label uses the same 1.8 MB size text without
				// reshaping.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.8 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// The button and pitch state are set only when the popup is really active in the scene
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// At or above the required level the green unlock button is offered; below it the
				// gray one is.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// With the pitch allowed, coins or gems below city 3's price set the flag;
						// enough of both leaves it unchanged.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") 
					{

						// The level message for city 3 is composed and reshaped in the same way as
						// for the earlier cities.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					}
					else
					{
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}

		}break;
		// City 4 is the last city without an implemented check; its popup differs from cities 2
		// and 3 only in the size text.
		case 4: if (Global.citiesUnlocked [Global.cityID]) 
		{
			cityStateID = CityStateID.CITY4;
		} 
		else 
		{	
			// The green button's first child needs a UiLocalize component here too.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// Price labels show city 4's entries from unlockCityCoinsRequired and
			// unlockCityGemsRequired.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();

			if (Global.oldLanguageSelected == "Arabic") 
			{
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 4's downloading label is built with the size text 1.4 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.4 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			}
			else{
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic downloading label uses the same 1.4 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.4 MB");
			}
			// Shows city 4's background and dish art after the top loop hid all the others.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Skipped when the popup is not active in the hierarchy, leaving the buttons and pitch
			// flag as they were.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// Meeting city 4's required level offers the green unlock; otherwise the gray
				// button and the level message appear.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 4's price raise the pitch flag while the pitch
						// is allowed.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") 
					{

						// Builds and reshapes the required-level message for city 4.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					}
					else
					{
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}


				}
			}

		}break;
		// The implemented check comes before the unlocked check, so with totalCitiesImplemented at
		// 4 the not-implemented notice shows even when citiesUnlocked[5] is true. At 5 or more, 5
		// < 5 is false and the usual unlocked or locked handling follows.
		case 5: if (Global.totalCitiesImplemented < 5) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			// cityStateID stays null on this path, so nothing is loaded and the notice is left on
			// screen.
			cityNotUnlockedPopUp.SetActive (true);
			// The map is hidden so the notice replaces it, as it does in the locked-popup path.
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 5 just records its state id for the load after the
			// switch.
			cityStateID = CityStateID.CITY5;
		} else {
			// The locked popup for city 5 repeats the setup of the earlier cities, including the
			// UiLocalize requirement on the green button's first child.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 5's prices come from index 5 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") 
			{
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 5's downloading label is built with the size text 2.1 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "2.1 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic downloading label uses the same 2.1 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "2.1 MB");
			}
			// Shows city 5's background and dish art.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// The gate and pitch logic below runs only when the popup is active in the hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// Inclusive test of PL against city 5's required level.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Either currency below city 5's price raises the pitch flag while the
						// pitch is allowed.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") 
					{
						// Builds and reshapes the level message for city 5.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					}
					else
					{
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}

		}break;
		// City 6 has no implemented check and is the only city whose locked popup can show the
		// discount timer.
		case 6: if (Global.citiesUnlocked [Global.cityID]) 
		{
			cityStateID = CityStateID.CITY6;
		} 
		else 
		{	
			// The green button's first child must exist and carry UiLocalize, as before.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 6's prices come from index 6 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			// As with city 1, the downloading label for city 6 is copied straight from
			// downloadingTextString, with no size text and no Arabic reshaping.
			cityUnlockInfoObjects.downloadingText.text = cityUnlockInfoObjects.downloadingTextString[Global.cityID];
			if (Global.oldLanguageSelected == "Arabic") 
			{
				// Only the city name and description are reshaped for city 6, since its
				// downloading label was set before this branch.
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
			}
			else{
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
			}
			// Shows city 6's background and dish art.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// The button and pitch state are set only when the popup is really active in the scene
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// Meeting city 6's required level offers the green unlock; otherwise the gray
				// button and the level message appear.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 6's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") 
					{
						// Builds and reshapes the level message for city 6.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					}
					else
					{
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}

			// The timer is shown only when Global.LocationDiscountStartTimeNew is neither null nor
			// empty and Global.isDiscountAvailableForCity is true; either one missing hides it.
			// The test runs whether or not the popup is active in the hierarchy.
			if(!string.IsNullOrEmpty(Global.LocationDiscountStartTimeNew) && Global.isDiscountAvailableForCity == true)
			{
				cityUnlockPopUpDiscountTimerObject.SetActive(true);
			}
			else
			{
				// Hiding it again here also covers a timer that was shown earlier while the
				// discount data has since been cleared.
				cityUnlockPopUpDiscountTimerObject.SetActive(false);
			}

		}break;

		// With totalCitiesImplemented at 6, city 7 gets the not-implemented notice; at 7 or more
		// it falls through to the unlocked test.
		case 7: if (Global.totalCitiesImplemented < 7) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			// No state id is set, so after the switch nothing is loaded.
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 7 records its state id for the load.
			cityStateID = CityStateID.CITY7;
		} else {
			// City 7's locked popup repeats the standard setup, which needs a UiLocalize on the
			// green button's first child.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 7's prices come from index 7 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 7's downloading label is built with the size text 1.5 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "1.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic downloading label uses the same 1.5 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "1.5 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 7 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				// Inclusive comparison of PL with city 7's required level.
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 7's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 7.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}break;
		// City 8 needs totalCitiesImplemented of at least 8; below that only the notice shows.
		case 8: if (Global.totalCitiesImplemented < 8) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			// The map is hidden next and cityStateID stays null, so no load follows.
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 8 records its state id.
			cityStateID = CityStateID.CITY8;
		} else {
			// City 8's locked popup uses the standard setup with the UiLocalize requirement.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 8's prices come from index 8 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 8's downloading label is built with the size text 2.5 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "2.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic label uses the same 2.5 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "2.5 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 8 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 8's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 8.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}break;
		// City 9 needs totalCitiesImplemented of at least 9; for example a value of 9 passes
		// because 9 < 9 is false.
		case 9: if (Global.totalCitiesImplemented < 9) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			// The notice stays up and nothing is loaded on this path.
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 9 records its state id.
			cityStateID = CityStateID.CITY9;
		} else {
			// City 9's locked popup uses the standard setup with the UiLocalize requirement.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 9's prices come from index 9 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 9's downloading label is built with the size text 3.5 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "3.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic label uses the same 3.5 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "3.5 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 9 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 9's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 9.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}
		break;
		// City 10 needs totalCitiesImplemented of at least 10; a value of 9 shows the notice.
		case 10:  if (Global.totalCitiesImplemented < 10) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			// No state id is set, so no load follows this notice.
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 10 records its state id.
			cityStateID = CityStateID.CITY10;
		} else {
			// City 10's locked popup uses the standard setup with the UiLocalize requirement.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 10's prices come from index 10 of the unlock arrays, so those arrays need at
			// least 11 entries.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 10's downloading label is built with the size text 3.1 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "3.1 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic label uses the same 3.1 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "3.1 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 10 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 10's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 10.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}
				}
			}
		}break;
		// City 11 needs totalCitiesImplemented of at least 11 before its unlocked flag is even
		// read.
		case 11: if (Global.totalCitiesImplemented < 11) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			// The notice stays up and no load follows.
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 11 records its state id.
			cityStateID = CityStateID.CITY11;
		} else {
			// City 11's locked popup uses the standard setup with the UiLocalize requirement.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 11's prices come from index 11 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 11's downloading label is built with the size text 3.68 MB before
				// reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "3.68 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic label uses the same 3.68 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "3.68 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 11 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 11's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 11.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}

		}break;
		// City 12 needs totalCitiesImplemented of at least 12; below that only the notice shows.
		case 12:  if (Global.totalCitiesImplemented < 12) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 12 records its state id.
			cityStateID = CityStateID.CITY12;
		} else {
			// City 12's locked popup uses the standard setup with the UiLocalize requirement.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 12's prices come from index 12 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 12's downloading label is built with the size text 2.5 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "2.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic label uses the same 2.5 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "2.5 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 12 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 12's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 12.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}break;
		// City 13 needs totalCitiesImplemented of at least 13 before its unlocked flag is read.
		case 13: if (Global.totalCitiesImplemented < 13) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 13 records its state id.
			cityStateID = CityStateID.CITY13;
		} else {
			// City 13's locked popup uses the standard setup with the UiLocalize requirement.
			cityUnlockInfoObjects.unlockGreen.transform.GetChild(0).GetComponent<UiLocalize> ().enabled = true;
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			cityUnlockInfoObjects.coinsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			cityUnlockInfoObjects.gemsForUnlock.gameObject.transform.parent.gameObject.SetActive(true);
			// City 13's prices come from index 13 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// City 13's downloading label is built with the size text 2.5 MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "2.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				// The non-Arabic label uses the same 2.5 MB size text.
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "2.5 MB");
			}
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 13 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 13's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 13.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}break;
		// City 14 needs totalCitiesImplemented of at least 14; below that only the notice shows.
		case 14: if (Global.totalCitiesImplemented < 14) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 14 records its state id.
			cityStateID = CityStateID.CITY14;
		} else {
			// From city 14 onward the locked branch neither enables the UiLocalize on the green
			// button's first child nor activates the coin and gem parents, so those objects keep
			// whatever state the scene or an earlier tap left them in.
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);

			// The coin and gem texts are still filled, but they are visible only if their parents
			// are already active.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				// City 14 uses its own cityKeys and unlockPopUpText entries like the earlier
				// cities.
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (unlockPopUpText [Global.cityID]),false,false);
				// In the Arabic branch city 14's downloading label is built with the size text 2.5
				// MB before reshaping.
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "2.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get (unlockPopUpText [Global.cityID]);
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "2.5 MB");
			}
			// Shows city 14's background and dish art.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 14 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 14's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 14.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}break;
		// City 15 needs totalCitiesImplemented of at least 15; below that only the notice shows.
		case 15: if (Global.totalCitiesImplemented < 15) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 15 records its state id.
			cityStateID = CityStateID.CITY15;
		} else {
			// Like city 14, this branch leaves the green button's UiLocalize and the price row
			// parents untouched.
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);

			// City 15's prices come from index 15 of the unlock arrays.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				// City 15's description comes from two fixed keys joined by a newline rather than
				// from unlockPopUpText; in the Arabic branch each part is reshaped on its own and
				// the newline is inserted between them, so the line break never passes through
				// Fix.
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get ("ramenLocationUnlockPopUp1"),false,false) + "\n" + ArabicSupport.ArabicFixer.Fix (Localization.Get ("ramenLocationUnlockPopUp2"),false,false);
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "2.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				// Outside Arabic the two fixed keys are joined with a newline and shown without
				// reshaping.
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get ("ramenLocationUnlockPopUp1") + "\n" + Localization.Get ("ramenLocationUnlockPopUp2");
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "6.2 MB");
			}
			// Shows city 15's background and dish art.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 15 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 15's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 15.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}

				}
			}
		}break;
		// City 16 is the highest id with its own branch and needs totalCitiesImplemented of at
		// least 16.
		case 16: if (Global.totalCitiesImplemented < 16) {	//Version Control
			// Not every city is implemented in this build
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
		} else if (Global.citiesUnlocked [Global.cityID]) {
			// An implemented and unlocked city 16 records its state id.
			cityStateID = CityStateID.CITY16;
		} else {
			// Like cities 14 and 15, this branch leaves the green button's UiLocalize and the
			// price row parents untouched.
			cityUnlockInfoObjects.cityLockedPopUp.transform.parent.gameObject.SetActive (true);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			cityUnlockInfoObjects.cityLockedPopUp.SetActive (true);

			// City 16's prices come from index 16 of the unlock arrays, so those arrays need at
			// least 17 entries.
			cityUnlockInfoObjects.coinsForUnlock.text = Global.unlockCityCoinsRequired[Global.cityID].ToString ();
			cityUnlockInfoObjects.gemsForUnlock.text = Global.unlockCityGemsRequired[Global.cityID].ToString ();
			if (Global.oldLanguageSelected == "Arabic") {
				cityUnlockInfoObjects.cityName.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (cityKeys [Global.cityID]),false,false);
				// City 16's description is read from the single fixed key city17locationpopup1
				// instead of from unlockPopUpText.
				cityUnlockInfoObjects.cityInfo1.text = ArabicSupport.ArabicFixer.Fix (Localization.Get ("city17locationpopup1"),false,false);
				cityUnlockInfoObjects.downloadingText.text = ArabicSupport.ArabicFixer.Fix (Localization.ReplaceLocalize(cityUnlockInfoObjects.downloadingTextString[Global.cityID], "XX", "2.5 MB"),false,false);
				if (cityUnlockInfoObjects.cityName.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityName.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.cityInfo1.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.cityInfo1.alignment = TextAnchor.LowerRight;
				if (cityUnlockInfoObjects.downloadingText.alignment == TextAnchor.LowerLeft)
					cityUnlockInfoObjects.downloadingText.alignment = TextAnchor.LowerRight;
			} else {
				cityUnlockInfoObjects.cityName.text = Localization.Get (cityKeys [Global.cityID]);
				// Outside Arabic the same fixed description key is shown without reshaping.
				cityUnlockInfoObjects.cityInfo1.text = Localization.Get ("city17locationpopup1");
				cityUnlockInfoObjects.downloadingText.text = Localization.ReplaceLocalize (cityUnlockInfoObjects.downloadingTextString [Global.cityID], "XX", "3 MB");
			}
			// Shows city 16's background and dish art.
			cityUnlockInfoObjects.bGIngredientImages [Global.cityID].SetActive (true);
			cityUnlockInfoObjects.dishImages [Global.cityID].SetActive (true);

			// Button and pitch state for city 16 are set only when the popup is active in the
			// hierarchy.
			if(cityUnlockInfoObjects.cityLockedPopUp.activeInHierarchy == true)
			{
				if (PlayerExperience.PL >= Global.unlockCityExperienceLevel[Global.cityID])
				{
					cityUnlockInfoObjects.unlockGray.SetActive(false);
					cityUnlockInfoObjects.unlockGreen.SetActive(true);

					if(PitchSystem.CanShowCityUnlockedPitch)
					{
						// Coins or gems below city 16's price raise the pitch flag.
						if(GameManager.TC < Global.unlockCityCoinsRequired[Global.cityID] || GameManager.TG < Global.unlockCityGemsRequired[Global.cityID] )
						{
							PitchSystem.LockedCityTappedNotEnoughCurrency = true;
						}
					}
				}
				else
				{
					cityUnlockInfoObjects.unlockGray.SetActive(true);
					cityUnlockInfoObjects.unlockGreen.SetActive(false);

					if (Global.oldLanguageSelected == "Arabic") {
						// Builds and reshapes the level message for city 16.
						cityUnlockInfoObjects.unlockInfoText.text = ArabicSupport.ArabicFixer.Fix (Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock")),false,false);
						if (cityUnlockInfoObjects.unlockInfoText.alignment == TextAnchor.LowerLeft)
							cityUnlockInfoObjects.unlockInfoText.alignment = TextAnchor.LowerRight;					
					} else {
						cityUnlockInfoObjects.unlockInfoText.text = Localization.Get (Localization.Get ("reqExpLvl") + " " + Global.unlockCityExperienceLevel[Global.cityID] + "\n " + Localization.Get ("toUnlock"));
					}
				}
			}				
		}break;

		// Any id outside 0 to 16, including a negative one, shows the not-implemented notice.
		// cityStateID stays unset.
		default: 
			// This path touches no per-city array, so an out-of-range id is harmless here; it
			// cannot reach this point if the images loop or the challenge check above already
			// indexed out of range.
			cityNotUnlockedPopUp.transform.parent.gameObject.SetActive (true);
			cityNotUnlockedPopUp.SetActive (true);
			CityMapScreenCanvas.transform.parent.gameObject.SetActive (false);
			CityMapScreenCanvas.SetActive (false);
			break;
		}
		// A null id means the tap ended on a popup: a locked city, an unimplemented city, an
		// unknown id, or city 0 during other onboarding. In each of those cases the popup set up
		// above stays on screen and no load starts.
		if (cityStateID != null)
		{
			// The cast takes the enum member's underlying integer, so LoadCity receives whatever
			// value CityStateID assigns to the chosen member, which need not equal Global.cityID.
			LoadCity((int)cityStateID);
		}
	}
}
