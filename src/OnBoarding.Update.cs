/*
 * Runs the onboarding tutorial one frame at a time. Update reads the shared currentBoardingID and
 * decides whether the message now showing should move on. Most steps advance when the player taps
 * after onBoardingWaitTime seconds, or with no tap after maxWaitTime, both measured from
 * startTimer. The step then hides its message with HideInGameOnBoarding and either shows the next
 * one with DisplayInGameOnBoarding or ends the sequence. An ending usually sets a Global
 * completion flag and calls SwitchOffBoardingAndStartLevel, or it clears onBoardingPlaying and
 * resets currentBoardingID to defaultID. Some endings also shift
 * CustomerHandler.instance.startTime and turn a kitchen dustbin collider back on.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class OnBoarding : MonoBehaviour
{
	/// <summary>
	/// Update polls every frame and has no event hook, so a step's condition is checked again each
	/// frame until it holds. Most branches only check Global.isTapped and never clear it, so a tap
	/// that stays set can satisfy more than one frame's check.
	/// </summary>
	void Update()
	{
		// Only the IDs listed below react. For any other value, including defaultID, Update does
		// nothing, and that ID stays until outside code changes currentBoardingID.
		switch(currentBoardingID)
		{
			case InGameBoardingIDs.firstCustomerCameMsg:
					// This is the shared advance rule. With example values onBoardingWaitTime 1
					// and maxWaitTime 5, a tap 0.5 s after startTimer is ignored, a tap at 1.2 s
					// advances, and with no tap the step advances at 5 s. This case uses
					// Time.time, which stops growing while Time.timeScale is 0, so neither branch
					// can fire while time is frozen.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						// Outside InGameState nothing happens this frame. Once maxWaitTime has
						// passed the condition stays true, so the step advances on the first frame
						// the menu is back in InGameState.
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.firstCustomerCameMsg);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnPastaMsg);
						}	
					}
				break;
			// The cooking and waiting steps share one branch that ignores both timers and never
			// advances from here. A tap only brings up the hourglass, and the step stays current
			// until other code changes currentBoardingID.
			case InGameBoardingIDs.WaitForCandyFloss:
			case InGameBoardingIDs.WaitForLimeJuice:
			case InGameBoardingIDs.waitForNoodlesToBoil:
			case InGameBoardingIDs.waitForMacNCheeseCooking:
			case InGameBoardingIDs.waitForCornDogCooking:
			case InGameBoardingIDs.WaitForCakeToBakeAgain:
			case InGameBoardingIDs.WaitForWaffleToCook:
			case InGameBoardingIDs.ItWillBeCookedInFewSeconds:
			case InGameBoardingIDs.ItWillTakeAMoment:
			case InGameBoardingIDs.WaitUntilItIsRoasted:
			case InGameBoardingIDs.waitForGyozaPanToCook:
			case InGameBoardingIDs.waitForTakoyakiToCook:
			case InGameBoardingIDs.waitTillGarlicBreaReadyMsg:
			case InGameBoardingIDs.porkChopCooking:
			case InGameBoardingIDs.WaitWaffleForCooking_Level15:
				case InGameBoardingIDs.WaitForFryCod:
					case InGameBoardingIDs.customerWantsCoffeeMsg:
				case InGameBoardingIDs.WaitForCakeToBake:
							// There is no wait gate here, so a tap registered on the same frame
							// the step began already counts.
							if(Global.isTapped)
							{	
								// The activeSelf check keeps SetActive(true) from running every
								// frame while isTapped stays set. The hourglass only appears in
								// InGameState.
								if (MenuSystem.instance.CurrentStateID == StateID.InGameState && !hourGlassObject.activeSelf) {
									hourGlassObject.SetActive(true);
								}
							}
							break;
			// Starting here, many steps measure elapsed time with Time.unscaledTime, which keeps
			// counting while Time.timeScale is 0. These messages can time out even while gameplay
			// is frozen. startTimer must come from the same clock for the difference to be seconds
			// on screen.
			case InGameBoardingIDs.welcomeToFoodTruckStory:
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					// Only the message is hidden. This case neither shows a follow-up nor changes
					// currentBoardingID, so leaving the case depends on what HideInGameOnBoarding
					// does.
					HideInGameOnBoarding(InGameBoardingIDs.welcomeToFoodTruckStory);
				}
				break;
			case InGameBoardingIDs.levelResultExplanation:
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.levelResultExplanation);
					// This step records its flag and clears onBoardingPlaying directly, without
					// calling SwitchOffBoardingAndStartLevel, so how the level continues is left
					// to other code.
					Global.IsSpaceStreetLevelResultBoardingDone = true;
					onBoardingPlaying = false;
				}
				break;
			case InGameBoardingIDs.basilIntro:	
				// The unlock messages below (basil, meringue, cheese, olives) all end the same
				// way. They hide, set their own Global flag, then hand over to
				// SwitchOffBoardingAndStartLevel.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.basilIntro);
					Global.isBasilUnlockedOnBoardingDone = true;
					// The flag is set before SwitchOffBoardingAndStartLevel runs, so that call
					// already sees basil onboarding as done.
					SwitchOffBoardingAndStartLevel();
				}
				break;
			case InGameBoardingIDs.CanAddGlazeOnCake:
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.CanAddGlazeOnCake);
					// The glaze flag is set right after the follow-up prompt is shown. Glaze
					// onboarding therefore counts as done while TapOnSquareBaseCakeAgain is still
					// pending.
					DisplayInGameOnBoarding(InGameBoardingIDs.TapOnSquareBaseCakeAgain);
					Global.IsGlazeUnlockingOnBoardingDone = true;
				}
				break;
			case InGameBoardingIDs.WeCanAddMeringue:				
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.WeCanAddMeringue);
					Global.IsMeringueForGarnishingOnBoardingDone = true;
					SwitchOffBoardingAndStartLevel();
				}
				break;
			case InGameBoardingIDs.LevelSelectionTapLevel1:
				// Level selection uses Time.time, not unscaled time. If this prompt is shown while
				// timeScale is 0, it cannot time out or accept a tap until time runs again.
				if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.LevelSelectionTapLevel1);
					DisplayInGameOnBoarding(InGameBoardingIDs.LevelSelectionTapLevel1Again);
				}

				break;
			case InGameBoardingIDs.HelloWillTeachHowToMakeBratwurst:
				// This is the first step of the bratwurst lesson. It chains straight into
				// WeWillNeedToPrepareSausage, with no InGameState check.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.HelloWillTeachHowToMakeBratwurst);
					DisplayInGameOnBoarding(InGameBoardingIDs.WeWillNeedToPrepareSausage);
				}
				break;
			case InGameBoardingIDs.BratwurstIsReadyToServe:				
				// This is the last bratwurst step. It resumes normal play: it sets the completion
				// flag, moves the customer clock, re-enables the timer and the dustbin, and then
				// switches onboarding off.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.BratwurstIsReadyToServe);
					Global.TeachBratwurstDone = true;
					// This rebases the customer clock so that Time.time minus startTime equals
					// timeBeforeOnBoarding plus 2. For example, with Time.time 100 and
					// timeBeforeOnBoarding 30, startTime becomes 68 and the elapsed reading is 32.
					CustomerHandler.instance.startTime = Time.time - instance.timeBeforeOnBoarding -2 ; 
					instance.disableTimer = false;
					instance.onBoardingPlaying = false;
					// This turns the Alpine dustbin's BoxCollider back on. The dustbin must carry
					// a BoxCollider, since GetComponent returns null otherwise and the property
					// set would throw.
					AlpineKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = true;
					// By this point disableTimer and onBoardingPlaying are already false, and
					// SwitchOffBoardingAndStartLevel runs after them.
					SwitchOffBoardingAndStartLevel();
				}
				break;
			case InGameBoardingIDs.YouHaveUnlockedRosti:
				// This step moves from the Rosti unlock notice to the grated-potato tap prompt,
				// using unscaled time.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.YouHaveUnlockedRosti);
					DisplayInGameOnBoarding(InGameBoardingIDs.TapaOnGratedPotatoToStartCooking);
				}
				break;
			case InGameBoardingIDs.RostiIsReadyToServe:
				// This mirrors the bratwurst ending line for line, with TeachRostiDone as the flag
				// and the same startTime rebasing: with Time.time 100 and timeBeforeOnBoarding 30,
				// startTime becomes 68.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.RostiIsReadyToServe);
					Global.TeachRostiDone = true;
					CustomerHandler.instance.startTime = Time.time - instance.timeBeforeOnBoarding -2 ; 
					instance.disableTimer = false;
					instance.onBoardingPlaying = false;
					AlpineKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = true;
					SwitchOffBoardingAndStartLevel();
				}
				break;
			case InGameBoardingIDs.YouWillGet3QuestsEveryday:
				// This is the first quest message. It hands over to the trophy prompt, which has
				// no case in this switch, so Update waits for other code to move on from it.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) ||(Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.YouWillGet3QuestsEveryday);
					DisplayInGameOnBoarding(InGameBoardingIDs.TapOnTheTrohpyToSeeYourQuests);
				}
				break;
			case InGameBoardingIDs.EachQuestBarShows:
				// The quest-bar explanation leads into the reset notice below, which ends the
				// quest onboarding.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.EachQuestBarShows);
					DisplayInGameOnBoarding(InGameBoardingIDs.QuestResetsAfter24hr);
				}
				break;
			case InGameBoardingIDs.QuestResetsAfter24hr:
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.QuestResetsAfter24hr);
					// Both quest flags are set together before the level resumes, so either one
					// reads as done afterwards.
					Global.IsQuestActivatedOnBoardingDone1 = true;
					Global.IsQuestActivatedOnBoardingDone = true;
					SwitchOffBoardingAndStartLevel();
				}
				break;
			case InGameBoardingIDs.EachQuestBarShowsOffline:
				// The offline quest-bar message only hides itself. No flag is set and
				// SwitchOffBoardingAndStartLevel is not called.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.EachQuestBarShowsOffline);
				}
				break;
			case InGameBoardingIDs.GreatWorkCompletedFirstQuest:
				// After the first completed quest, this leads to the claim prompt, which this
				// switch does not handle further.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.GreatWorkCompletedFirstQuest);
					DisplayInGameOnBoarding(InGameBoardingIDs.TapOnTheTrophyToClaimYour1stQuest);
				}
				break;
			case InGameBoardingIDs.canAddCheese:
				// This is the cheese unlock notice. It ends like the other unlock messages: flag,
				// then SwitchOffBoardingAndStartLevel.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.canAddCheese);
					Global.isCheeseUnlockedOnBoardingDone = true;
					SwitchOffBoardingAndStartLevel();
				}
				break;
			case InGameBoardingIDs.canAddOlives:
				// The olives unlock notice works the same way as cheese, with its own flag.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.canAddOlives);
					Global.isOlivesUnlockedOnBoardingDone = true;
					SwitchOffBoardingAndStartLevel();
				}
			break;
			case InGameBoardingIDs.onceCheeseCakeMsg:
					// This one-off cheesecake message uses Time.time. It sets the same flag as the
					// end of the three-step cheesecake chain below, so either path marks
					// cheesecake onboarding done.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.onceCheeseCakeMsg);
						Global.isCheeseCakeOnBoardingDone = true;
						SwitchOffBoardingAndStartLevel();
					}
				break;
			case InGameBoardingIDs.youCanServeCheeseCake:
					// The cheesecake chain runs youCanServeCheeseCake, then
					// servingCheeseCakeIsOptional, then youGotCheeseCakeFree. The first two steps
					// advance only in InGameState, and all three use unscaled time.
					if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.youCanServeCheeseCake);
							DisplayInGameOnBoarding(InGameBoardingIDs.servingCheeseCakeIsOptional);
						}	
					}
				break;
			case InGameBoardingIDs.servingCheeseCakeIsOptional:
					if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) ||(Time.unscaledTime - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.servingCheeseCakeIsOptional);
							DisplayInGameOnBoarding(InGameBoardingIDs.youGotCheeseCakeFree);
						}	
					}
				break;
			case InGameBoardingIDs.youGotCheeseCakeFree:
					// The last cheesecake step has no InGameState check, so it can end and call
					// SwitchOffBoardingAndStartLevel from any menu state.
					if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.youGotCheeseCakeFree);
						Global.isCheeseCakeOnBoardingDone = true;
						SwitchOffBoardingAndStartLevel();
					}
				break;
			case InGameBoardingIDs.onceBruschettaMsg:
					// The bruschetta messages follow the cheesecake pattern but measure with
					// Time.time, so they stall while Time.timeScale is 0.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.onceBruschettaMsg);
						Global.isBruschettaOnBoardingDone = true;
						SwitchOffBoardingAndStartLevel();
					}
				break;
			case InGameBoardingIDs.youCanServeBruschetta:
					// This is the first of the three bruschetta chain steps. It advances to the
					// "optional" message only in InGameState.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.youCanServeBruschetta);
							DisplayInGameOnBoarding(InGameBoardingIDs.servingBruschettaIsOptional);
						}	
					}
				break;
			case InGameBoardingIDs.servingBruschettaIsOptional:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.servingBruschettaIsOptional);
							DisplayInGameOnBoarding(InGameBoardingIDs.youGotBruschettaFree);
						}	
					}
				break;
			case InGameBoardingIDs.youGotBruschettaFree:
					// This is the end of the bruschetta chain. It sets the same flag as
					// onceBruschettaMsg and bruschettaUnlocked.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.youGotBruschettaFree);
						Global.isBruschettaOnBoardingDone = true;
						SwitchOffBoardingAndStartLevel();
					}
				break;
			case InGameBoardingIDs.onceCheeseCakeMsgUI:
					// The UI variants end without calling SwitchOffBoardingAndStartLevel. They
					// clear onBoardingPlaying and set currentBoardingID to defaultID themselves,
					// and from the next frame Update matches no case.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.onceCheeseCakeMsgUI);
						Global.isCheeseCakeOnBoardingDone = true;
						Global.isTapped = false;
						onBoardingPlaying = false;
						currentBoardingID = InGameBoardingIDs.defaultID;
					}
				break;
			case InGameBoardingIDs.youCanServeCheeseCakeUI:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped ) || (Time.time - startTimer > maxWaitTime))
					{	
						// The UI chain clears isTapped before moving on. The next step's tap
						// branch then needs isTapped to be set again, unless other code sets it.
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.youCanServeCheeseCakeUI);
						DisplayInGameOnBoarding(InGameBoardingIDs.servingCheeseCakeIsOptionalUI);	
					}
				break;
			case InGameBoardingIDs.servingCheeseCakeIsOptionalUI:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) ||(Time.time - startTimer > maxWaitTime))
					{	
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.servingCheeseCakeIsOptionalUI);
						DisplayInGameOnBoarding(InGameBoardingIDs.youGotCheeseCakeFreeUI);
					}
				break;
			case InGameBoardingIDs.youGotCheeseCakeFreeUI:
					// This is the end of the cheesecake UI chain. Like onceCheeseCakeMsgUI, it
					// sets isCheeseCakeOnBoardingDone and returns to defaultID.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{	
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.youGotCheeseCakeFreeUI);
						Global.isCheeseCakeOnBoardingDone = true;
						onBoardingPlaying = false;
						currentBoardingID = InGameBoardingIDs.defaultID;
					}
				break;
			case InGameBoardingIDs.onceBruschettaMsgUI:
					// The bruschetta UI variants repeat the cheesecake UI ones with bruschetta IDs
					// and the bruschetta flag, all on Time.time.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) ||(Time.time - startTimer > maxWaitTime))
					{
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.onceBruschettaMsgUI);
						Global.isBruschettaOnBoardingDone = true;
						onBoardingPlaying = false;
						currentBoardingID = InGameBoardingIDs.defaultID;
					}
				break;
			case InGameBoardingIDs.youCanServeBruschettaUI:
					// This is the first of the three bruschetta UI chain steps. It clears the tap
					// before showing servingBruschettaIsOptionalUI.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.youCanServeBruschettaUI);
						DisplayInGameOnBoarding(InGameBoardingIDs.servingBruschettaIsOptionalUI);	
					}
				break;
			case InGameBoardingIDs.servingBruschettaIsOptionalUI:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) ||(Time.time - startTimer > maxWaitTime))
					{
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.servingBruschettaIsOptionalUI);
						DisplayInGameOnBoarding(InGameBoardingIDs.youGotBruschettaFreeUI);
					}
				break;
			case InGameBoardingIDs.youGotBruschettaFreeUI:
					// This is the end of the bruschetta UI chain. It resets currentBoardingID to
					// defaultID and does not call SwitchOffBoardingAndStartLevel.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						Global.isTapped = false;
						HideInGameOnBoarding(InGameBoardingIDs.youGotBruschettaFreeUI);
						Global.isBruschettaOnBoardingDone = true;
						onBoardingPlaying = false;
						currentBoardingID = InGameBoardingIDs.defaultID;
					}
				break;
			case InGameBoardingIDs.peachTeaUnlocked:
				// This is the peach tea unlock. It sets its flag and then restarts the level
				// through SwitchOffBoardingAndStartLevel.
				if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
                        HideInGameOnBoarding(InGameBoardingIDs.peachTeaUnlocked);
                        Global.isPeachTeaOnBoardingDone = true;
						SwitchOffBoardingAndStartLevel();
					}
				break;
			case InGameBoardingIDs.bruschettaUnlocked:
				// The bruschetta unlock sets isBruschettaOnBoardingDone, the same flag the
				// bruschetta chains set.
				if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) ||(Time.time - startTimer > maxWaitTime))
					{
                        HideInGameOnBoarding(InGameBoardingIDs.bruschettaUnlocked);
                        Global.isBruschettaOnBoardingDone = true;
						SwitchOffBoardingAndStartLevel();
					}
				break;
			case InGameBoardingIDs.levelUpMsg1:
				// The level-up messages use unscaled time, so they can advance while
				// Time.timeScale is 0. Each step clears isTapped before moving on.
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					Global.isTapped = false;
					HideInGameOnBoarding(InGameBoardingIDs.levelUpMsg1);
					DisplayInGameOnBoarding(InGameBoardingIDs.levelUpMsg2);
				}
			break;
			case InGameBoardingIDs.levelUpMsg2:
				if(((Time.unscaledTime - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.unscaledTime - startTimer > maxWaitTime))
				{
					Global.isTapped = false;
					HideInGameOnBoarding(InGameBoardingIDs.levelUpMsg2);						
					// This resets the ID to defaultID but leaves onBoardingPlaying unchanged.
					currentBoardingID = InGameBoardingIDs.defaultID;
				}
				break;
			case InGameBoardingIDs.withMoneyYouCanUpgrade:
				// Here isTapped is cleared after DisplayInGameOnBoarding, once the step has
				// already moved to tapOnTheUpgradeBtn.
				if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
				{
					HideInGameOnBoarding(InGameBoardingIDs.withMoneyYouCanUpgrade);
					DisplayInGameOnBoarding(InGameBoardingIDs.tapOnTheUpgradeBtn);
					Global.isTapped = false;
				}
				break;
			case InGameBoardingIDs.collectAllCoins:				
				// There is no wait gate. While isTapped stays set, CollectAllCoins runs every
				// frame, and this case neither clears the flag nor changes the ID.
				if(Global.isTapped)
				{
					CollectAllCoins();
				}
				break;
			case InGameBoardingIDs.ranOutOfBruschetta:
				// This fires on a tap alone, with no wait gate. Time.timeScale is restored to 1
				// first, so gameplay resumes on the same frame the message closes.
				if(Global.isTapped)
				{
					Time.timeScale = 1;
		 			HideInGameOnBoarding(InGameBoardingIDs.ranOutOfBruschetta);
					// This shifts the customer clock forward by Time.time minus
					// timeBeforeOnBoarding. For example, with startTime 10, timeBeforeOnBoarding
					// 40 and Time.time 55, startTime becomes 25.
					CustomerHandler.instance.startTime += (Time.time - timeBeforeOnBoarding); 
					onBoardingPlaying = false;
					disableTimer = false;
					Global.isRanOutOfBruschettaOnBoardingDone = true;
                    currentBoardingID = InGameBoardingIDs.defaultID;
				}
				break;
			case InGameBoardingIDs.ranOutOfCheeseCakes:
				// This mirrors ranOutOfBruschetta with the cheesecake message and flag, including
				// the same timeScale reset and clock shift.
				if(Global.isTapped)
				{
					Time.timeScale = 1;
		 			HideInGameOnBoarding(InGameBoardingIDs.ranOutOfCheeseCakes);
					CustomerHandler.instance.startTime += (Time.time - timeBeforeOnBoarding); 
					onBoardingPlaying = false;
					disableTimer = false;
					Global.isRanOutOfCheeseOnBoardingDone = true;
                    currentBoardingID = InGameBoardingIDs.defaultID;
				}
				break;
			// While either mission prompt is current, onBoardingPlaying is forced true every
			// frame. Nothing here ever advances these IDs.
			case InGameBoardingIDs.missionTapHereMsg1:			
			case InGameBoardingIDs.missionTapHereMsg2:
				onBoardingPlaying = true;
				break;	
				case InGameBoardingIDs.waitForExteriorItemDelivery:
					// The exterior-upgrade steps check ExteriorUpgradeState instead of
					// InGameState. In any other state they wait, even past maxWaitTime.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.ExteriorUpgradeState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.waitForExteriorItemDelivery);
							DisplayInGameOnBoarding(InGameBoardingIDs.instantExteriorItemDelivery);
						}	
					}
				break;
				case InGameBoardingIDs.instantExteriorItemDelivery:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.ExteriorUpgradeState)
						{
							// The exterior flag and onBoardingPlaying are cleared before the
							// message is hidden, and no follow-up message is shown.
							Global.isExteriorUpgradeOnBoardingDone = true;
							onBoardingPlaying = false;
							HideInGameOnBoarding(InGameBoardingIDs.instantExteriorItemDelivery);
						}	
					}
				break;
        case InGameBoardingIDs.buyExteriorUpgrades:
					// This only hides the message, and only in ExteriorUpgradeState. No flag is
					// set here.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime)) {
						if (MenuSystem.instance.CurrentStateID == StateID.ExteriorUpgradeState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.buyExteriorUpgrades);
						}	
					}
				break;

				case InGameBoardingIDs.ramenStreetFirstCusmtomer:
					// This is the first Ramen Street customer. It moves on to the onigiri drag
					// prompt when in InGameState.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.ramenStreetFirstCusmtomer);
							DisplayInGameOnBoarding(InGameBoardingIDs.dragOnigiri);
						}	
					}
				break;

				case InGameBoardingIDs.boildEggIntro:
					// The boiled-egg intro records the Ramen Street level 3 flag and hides the
					// message. It neither shows a follow-up nor calls
					// SwitchOffBoardingAndStartLevel.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped)|| (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.boildEggIntro);
							Global.isRamenStreetLevel3OnBoardingDone = true;
							
						}	
					}
				break;
				case InGameBoardingIDs.ramenIntro:
					// The ramen, takoyaki and kombucha intros below each hand over to a tap or
					// grab prompt, only in InGameState.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.ramenIntro);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnNoodles);
						}	
					}
				break;

				case InGameBoardingIDs.addNoriToTakoyaki:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.addNoriToTakoyaki);
							DisplayInGameOnBoarding(InGameBoardingIDs.grabNori);
						}	
					}
				break;
				case InGameBoardingIDs.canPlaceKombuchaTeaOnGyoza:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.canPlaceKombuchaTeaOnGyoza);
							DisplayInGameOnBoarding(InGameBoardingIDs.grabKombuchaTea);
						}	
					}
				break;
				
				case InGameBoardingIDs.customerOrderMashPotato:
					// The mash potato, BBQ, mac and cheese, root beer and corn dog steps follow
					// the same hide-then-display pattern on Time.time.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.customerOrderMashPotato);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnMashPotato);
						}	
					}
				break;
				case InGameBoardingIDs.timeToBBQ:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.timeToBBQ);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnPorkChop);
						}	
					}
				break;
				case InGameBoardingIDs.grilledCornIntro:
					// The grilled-corn intro only hides and shows nothing after it.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.grilledCornIntro);
						}	
					}
				break;
				case InGameBoardingIDs.macNCheeseOvenReady:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.macNCheeseOvenReady);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnOven);
						}	
					}
				break;
				case InGameBoardingIDs.canPutRootBeerOnMacNCheese:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.canPutRootBeerOnMacNCheese);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnRootBeer);
						}	
					}
				break;
				case InGameBoardingIDs.cornDogFryerAvailable:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.cornDogFryerAvailable);
							DisplayInGameOnBoarding(InGameBoardingIDs.tapOnCornDogFryer);
						}	
					}
				break;
				case InGameBoardingIDs.FirstCustomerInWaffleStreet:
					// This is the first Waffle Street customer. It leads to the waffle maker
					// prompt, and later WaffleIsReady leads to the plate prompt.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.FirstCustomerInWaffleStreet);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapOnWaffleMaker);
						}	
					}
				break;
				case InGameBoardingIDs.WaffleIsReady:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.WaffleIsReady);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapOnWafflePlate);
						}	
					}
				break;
				case InGameBoardingIDs.DomePlate:
					// DomePlate ends the level 5 Waffle Street lesson directly. It re-enables the
					// timer, clears onBoardingPlaying, sets the flag and turns the waffle dustbin
					// back on, without touching CustomerHandler.startTime.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.DomePlate);
							disableTimer = false;
							instance.onBoardingPlaying = false;
							Global.isLevel_5_OnboardingInWaffleStreetDone = true;
							// The Waffle kitchen dustbin needs a BoxCollider, just as the Alpine
							// one does above.
							WaffleKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = true;
						}	
					}
				break;
				case InGameBoardingIDs.DishReady_level15:
					// This is the level 15 dish-ready message. It leads to the plate tap prompt
					// for that level.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.DishReady_level15);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapOnPlateChuck_level15);
						}	
					}
				break;
				case InGameBoardingIDs.WelcomeToTheFloatingIslands:
					// This is the Floating Islands welcome. It leads to the candy floss ice cream
					// maker prompt.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.WelcomeToTheFloatingIslands);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapOnTheCandyFlossIceCreamMaker);
						}	
					}
				break;
				case InGameBoardingIDs.ShowIceCreamOverflowMsg:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.ShowIceCreamOverflowMsg);
							// The melt message is started by a coroutine half a second after the
							// overflow message hides, not on the same frame.
							StartCoroutine(DisplayOnBoardingAfterDelay(InGameBoardingIDs.ShowIceCreamMeltMsg, 0.5f));
						}	
					}
				break;
				case InGameBoardingIDs.ShowIceCreamMeltMsg:
					// The melt message then leads to the sour patch messages, and AddSourPatch
					// leads to PickTheSourPatch.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.ShowIceCreamMeltMsg);
							DisplayInGameOnBoarding(InGameBoardingIDs.AddSourPatch);
						}	
					}
				break;
				case InGameBoardingIDs.AddSourPatch:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.AddSourPatch);
							DisplayInGameOnBoarding(InGameBoardingIDs.PickTheSourPatch);
						}	
					}
				break;
				case InGameBoardingIDs.ServeIceCreamToCustomer:
					// This case is listed but deliberately does nothing, so
					// ServeIceCreamToCustomer waits for other code.
					break;
				case InGameBoardingIDs.ShowFridgeOnboarding:
					// The fridge onboarding only hides and records its flag, with no follow-up
					// step.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.ShowFridgeOnboarding);
							Global.IsIceCreamStreetFridgeOnboardingDone = true;
						}	
					}
				break;
				case InGameBoardingIDs.LetsmakeBubbleTea:
					// The bubble tea intro and the boba request each lead to their ingredient
					// prompts, only in InGameState.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.LetsmakeBubbleTea);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapOnLimematcha);
						}	
					}
				break;
				case InGameBoardingIDs.CustomerWantsSomeBoba:
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.CustomerWantsSomeBoba);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapAndHoldOnBoba);
						}	
					}
				break;
				case InGameBoardingIDs.FirstCustomerFishAndChips:
					// This is the first fish-and-chips customer. It leads to the cod tap prompt.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
						{
							HideInGameOnBoarding(InGameBoardingIDs.FirstCustomerFishAndChips);
							DisplayInGameOnBoarding(InGameBoardingIDs.TapOnCod);
						}	
					}
				break;
				case InGameBoardingIDs.dailyQuestScroller:
					// The daily quest steps have no tap branch here. They use
					// Time.realtimeSinceStartup and call OnBoardingClick once maxWaitTime has
					// passed. The Unity object test is false when the handler is missing or
					// destroyed, so no call is made then.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestRewardSection:
					// This is the same timeout for the reward section. OnBoardingClick decides
					// what comes next.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestGrandRewardSection:
					// This is the same timeout for the grand reward section.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestTimer:
					// This is the same timeout for the timer explanation.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestClaim_ins1:
					// This is the same timeout for the first claim instruction.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestClaim_ins2:
					// This is the same timeout for the second claim instruction.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestGrandRewardInstruction:
					// This is the same timeout for the first grand reward instruction.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;
				case InGameBoardingIDs.dailyQuestGrandRewardIns_2:
					// This is the same timeout for the second grand reward instruction.
					if((Time.realtimeSinceStartup - startTimer > maxWaitTime && DailyQuestUIHandler.Instance))
					{
						DailyQuestUIHandler.Instance.OnBoardingClick();
					}
				break;


				// Taco Street
				case InGameBoardingIDs.LetsStartCookingTaco:
					// The Taco Street steps skip the menu-state check, so they advance in whatever
					// state MenuSystem is in.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.LetsStartCookingTaco);
						DisplayInGameOnBoarding(InGameBoardingIDs.DragPlainTortilla);
					}
				break;
				case InGameBoardingIDs.LetsMakeSomeChips:
					// The chips intro leads to the chips maker tap prompt.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.LetsMakeSomeChips);
						DisplayInGameOnBoarding(InGameBoardingIDs.TapOnChipsMaker);
					}
				break;
				case InGameBoardingIDs.customerOrderedBowlTaco:
					// The bowl taco order leads to the prompt to drag a plain tortilla onto the
					// bowl maker.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.customerOrderedBowlTaco);
						DisplayInGameOnBoarding(InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker);
					}
				break;
				case InGameBoardingIDs.tacoBowlMakerEnding:
					// This ends the level 7 bowl taco lesson.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.tacoBowlMakerEnding);
						instance.disableTimer = false;
						// The clock is rebased the same way as the bratwurst ending: with
						// Time.time 100 and timeBeforeOnBoarding 30, startTime becomes 68.
						CustomerHandler.instance.startTime = Time.time - instance.timeBeforeOnBoarding -2 ;
						// This resets currentBoardingID directly. onBoardingPlaying is not changed
						// here.
						instance.currentBoardingID = InGameBoardingIDs.defaultID;
						Global.tacoLevel7OnBoardingDone = true;
						// to Enable dusbin again
						TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = true;
					}
				break;
				case InGameBoardingIDs.AddGuacamoleOnChips:
					// The guacamole intro leads to the drag-guacamole prompt.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.AddGuacamoleOnChips);
						DisplayInGameOnBoarding(InGameBoardingIDs.DragGuacamoleOnChips);
					}
				break;
				case InGameBoardingIDs.LetsCookSomeMexicanRice:
					// The Mexican rice intro leads to the rice cooker prompt.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.LetsCookSomeMexicanRice);
						DisplayInGameOnBoarding(InGameBoardingIDs.TapOnRiceCookerToStartCooking);
					}
				break;
				case InGameBoardingIDs.NowYouCanServeRiceWithTaco:
					// This ends the level 14 rice lesson. It clears disableTimer and
					// onBoardingPlaying and sets the flag, but leaves currentBoardingID and
					// CustomerHandler.startTime as they are.
					if(((Time.time - startTimer > onBoardingWaitTime) && Global.isTapped) || (Time.time - startTimer > maxWaitTime))
					{
						HideInGameOnBoarding(InGameBoardingIDs.NowYouCanServeRiceWithTaco);
						disableTimer = false;
						instance.onBoardingPlaying = false;
						Global.isTacoStreetLevel14MexicanRiceOnBoardingDone = true;
						// To Enable dusbin again
						TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = true;
					}
				break;
		}
	}
}
