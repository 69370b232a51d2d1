/*
 * Closes one in-game onboarding step, picked by its InGameBoardingIDs value, by deactivating that
 * step's GameObject in inGameOnBoardingObjs at a fixed index. Many cases also change shared state:
 * they hide the drag hint held under dragAnimator's parent, call ToggleDragAnimation, clear
 * onBoardingIsSkippable or onBoardingPlaying, set Time.timeScale to 1, set Global completion
 * flags, or send an analytics event once behind a Global guard flag. A few closing steps end the
 * sequence through SwitchOffBoardingAndStartLevel. Two steps chain straight into the next one by
 * calling DisplayInGameOnBoarding. Whatever the id, the method ends by clearing Global.isTapped
 * and, when the menu state is InGameState, making the pause button interactable again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class OnBoarding : MonoBehaviour
{
	/// <summary>
	/// Returns nothing and works only through side effects on scene objects and shared flags. Every
	/// case indexes inGameOnBoardingObjs with a literal, so the array's order in the scene must
	/// match these numbers. An index past the array's length throws IndexOutOfRangeException. An
	/// empty or destroyed slot throws as well, because only index 46 is null-checked before use. An
	/// id with no case skips the switch and still runs the reset after it.
	/// </summary>
	public void HideInGameOnBoarding(InGameBoardingIDs id)
	{
		// Cases are ordered neither by index nor by play order. Indices cluster by feature
		// instead: taco and chips run 312 to 330, bowl taco 331 to 335, rice 336 to 341, and the
		// empanada intro uses 342.
		switch (id)
		{
		case InGameBoardingIDs.LetsStartCookingTaco:
			// Closing the opening message of a cooking section clears onBoardingIsSkippable. Many
			// first-step cases in this switch do the same, while the follow-up steps of a section
			// leave the flag alone.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[312].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragPlainTortilla:
			// The drag hint is hidden by deactivating dragAnimator's parent, which takes every
			// child of that parent down with it. The null check guards only this line, so
			// ToggleDragAnimation below still runs when dragAnimator is unset.
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			// Drag steps pair hiding the hint with a ToggleDragAnimation call. Steps that close a
			// drag run, such as TacoIsReadyToServe and DragMexicanRiceOnPlate2, hide the hint but
			// skip the toggle.
			ToggleDragAnimation();
			inGameOnBoardingObjs[313].SetActive(value: false);
			break;
		case InGameBoardingIDs.ReleasePlainTortilla:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[314].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnHardShellTacoMaker:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[315].SetActive(value: false);
			break;
		// Wait and tap steps show no drag hint, so closing them only deactivates their own object.
		case InGameBoardingIDs.WaitFortacoToBeReady:
			inGameOnBoardingObjs[316].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnPlates:
			inGameOnBoardingObjs[317].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragTacoOnPlate:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[318].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragTacoOnPlate2:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[319].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnGuacamole:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[320].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragGuacamoleOnPlate:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[321].SetActive(value: false);
			break;
		// Hides the hint left over from the last drag, but calls no ToggleDragAnimation, unlike
		// the drag steps above it.
		case InGameBoardingIDs.TacoIsReadyToServe:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[322].SetActive(value: false);
			break;
		case InGameBoardingIDs.CollectCoinsTaco:
			inGameOnBoardingObjs[323].SetActive(value: false);
			break;
		case InGameBoardingIDs.LetsMakeSomeChips:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[324].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnChipsMaker:
			inGameOnBoardingObjs[325].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForChipsToCook:
			inGameOnBoardingObjs[326].SetActive(value: false);
			break;
		case InGameBoardingIDs.AddGuacamoleOnChips:
			inGameOnBoardingObjs[327].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragGuacamoleOnChips:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[328].SetActive(value: false);
			break;
		case InGameBoardingIDs.ReleaseGuacamoleOnChips:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[329].SetActive(value: false);
			break;
		// Last step of the taco and chips run. It hides the hint and index 330 first, then hands
		// control back through SwitchOffBoardingAndStartLevel.
		case InGameBoardingIDs.ChipsIsReadyToServe:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[330].SetActive(value: false);
			SwitchOffBoardingAndStartLevel();
			break;
		// Bowl taco section, indices 331 to 335. Like the other section openers, it clears
		// onBoardingIsSkippable.
		case InGameBoardingIDs.customerOrderedBowlTaco:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[331].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[332].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[333].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnBowlTacoMaker:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[334].SetActive(value: false);
			break;
		case InGameBoardingIDs.tacoBowlMakerEnding:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[335].SetActive(value: false);
			// The loop bound is the literal 4.
			// TacoKitchenManager.instance.appliance_HardShellTacoMaker must therefore hold at
			// least four entries, and each must carry a BoxCollider, or this throws before the
			// level is started on the line after the loop.
			for (int i = 0; i < 4; i++)
			{
				// Turns each hard shell taco maker's BoxCollider on as the bowl taco lesson ends.
				TacoKitchenManager.instance.appliance_HardShellTacoMaker[i].GetComponent<BoxCollider>().enabled = true;
			}
			SwitchOffBoardingAndStartLevel();
			break;
		// The empanada intro is a single step: it hides index 342 and ends onboarding at once
		// through SwitchOffBoardingAndStartLevel.
		case InGameBoardingIDs.customerEmpanadaIntro:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[342].SetActive(value: false);
			SwitchOffBoardingAndStartLevel();
			break;
		// Mexican rice section, indices 336 to 341, ended by NowYouCanServeRiceWithTaco.
		case InGameBoardingIDs.LetsCookSomeMexicanRice:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[336].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnRiceCookerToStartCooking:
			inGameOnBoardingObjs[337].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnPlates2:
			inGameOnBoardingObjs[338].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragMexicanRiceOnPlate:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			ToggleDragAnimation();
			inGameOnBoardingObjs[339].SetActive(value: false);
			break;
		// The second rice drag step hides the hint but, unlike DragMexicanRiceOnPlate just above,
		// does not call ToggleDragAnimation.
		case InGameBoardingIDs.DragMexicanRiceOnPlate2:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[340].SetActive(value: false);
			break;
		case InGameBoardingIDs.NowYouCanServeRiceWithTaco:
			inGameOnBoardingObjs[341].SetActive(value: false);
			// Ends the rice lesson and starts the level after index 341 is hidden.
			SwitchOffBoardingAndStartLevel();
			break;
		// The ramen, gyoza and takoyaki cases use indices 288 to 311. None of them calls
		// ToggleDragAnimation or SwitchOffBoardingAndStartLevel; they only hide their objects and,
		// on release and serve steps, the drag hint.
		case InGameBoardingIDs.ramenStreetFirstCusmtomer:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[288].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragOnigiri:
			inGameOnBoardingObjs[289].SetActive(value: false);
			break;
		case InGameBoardingIDs.releaseOnigiri:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[290].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveOnigiri:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[291].SetActive(value: false);
			break;
		case InGameBoardingIDs.ramenIntro:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[292].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnNoodles:
			inGameOnBoardingObjs[293].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForNoodlesToBoil:
			inGameOnBoardingObjs[294].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnBrothPot:
			inGameOnBoardingObjs[295].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragNoodles:
			inGameOnBoardingObjs[296].SetActive(value: false);
			break;
		case InGameBoardingIDs.releaseNoodles:
			inGameOnBoardingObjs[297].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveRamenToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[298].SetActive(value: false);
			break;
		case InGameBoardingIDs.boildEggIntro:
			// Besides hiding index 299, this step clears onBoardingPlaying and sets
			// Global.isGrilledCornOnBoardingDone, the same pair of assignments that
			// grilledCornIntro makes further down.
			onBoardingIsSkippable = false;
			onBoardingPlaying = false;
			Global.isGrilledCornOnBoardingDone = true;
			inGameOnBoardingObjs[299].SetActive(value: false);
			break;
		case InGameBoardingIDs.gyozaPanIntro:
			inGameOnBoardingObjs[300].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForGyozaPanToCook:
			inGameOnBoardingObjs[301].SetActive(value: false);
			break;
		case InGameBoardingIDs.canPlaceKombuchaTeaOnGyoza:
			inGameOnBoardingObjs[302].SetActive(value: false);
			break;
		case InGameBoardingIDs.grabKombuchaTea:
			inGameOnBoardingObjs[303].SetActive(value: false);
			break;
		case InGameBoardingIDs.placeKombuchaTea:
			inGameOnBoardingObjs[304].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveGyozaKombuchaTeaToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[305].SetActive(value: false);
			break;
		case InGameBoardingIDs.takoyakiIntro:
			inGameOnBoardingObjs[306].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForTakoyakiToCook:
			inGameOnBoardingObjs[307].SetActive(value: false);
			break;
		case InGameBoardingIDs.addNoriToTakoyaki:
			inGameOnBoardingObjs[308].SetActive(value: false);
			break;
		case InGameBoardingIDs.grabNori:
			inGameOnBoardingObjs[309].SetActive(value: false);
			break;
		case InGameBoardingIDs.placeNori:
			inGameOnBoardingObjs[310].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveTakoyakiNoriToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[311].SetActive(value: false);
			break;
		case InGameBoardingIDs.cityMapScreenMovement:
			// The city map and star steak steps, indices 264 to 271, each set
			// MenuSystem.isBackDisabled to false as they close. Back navigation is therefore
			// enabled again whichever of them closes last.
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[264].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnSpaceStreetUnlockBtn:
			MenuSystem.isBackDisabled = false;
			// Sets the city selection screen's scroll component enabled as the unlock-button
			// prompt closes.
			CitySelectionState.instance.screenScroll.enabled = true;
			inGameOnBoardingObjs[265].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnStarSteak:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[266].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForStarSteakToCook:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[267].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnSpacePlate:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[268].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragStarSteakOnPlate:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[269].SetActive(value: false);
			break;
		// Last star steak step. It needs dragAnimator to be assigned, because the hint's parent is
		// reached here without the null check the other drag cases make. It calls
		// ToggleDragAnimation before hiding the hint.
		case InGameBoardingIDs.dragStarSteakToCustomer:
			ToggleDragAnimation();
			dragAnimator.gameObject.transform.parent.gameObject.SetActive(value: false);
			MenuSystem.isBackDisabled = false;
			// Clears disableTimer before the level starts. TapOnPretzelOven clears the same field
			// through the static instance.
			disableTimer = false;
			inGameOnBoardingObjs[270].SetActive(value: false);
			SwitchOffBoardingAndStartLevel();
			break;
		case InGameBoardingIDs.levelResultExplanation:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[271].SetActive(value: false);
			// The level result explanation also finishes onboarding, after back navigation is
			// restored.
			SwitchOffBoardingAndStartLevel();
			break;
		case InGameBoardingIDs.tapOnInfoButtonPartyBus:
		{
			// In C#, locals declared in a switch section share the scope of the whole switch
			// block, so each case that declares 'component' is wrapped in its own braces.
			// Object.Destroy removes the Canvas at the end of the current frame, not at once.
			// Afterwards defaultID is passed to SetHandTapPosition.
			Canvas component = handTapObject2.GetComponent<Canvas>();
			Object.Destroy(component);
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[287].SetActive(value: false);
			SetHandTapPosition(InGameBoardingIDs.defaultID);
			break;
		}
		case InGameBoardingIDs.HelloWillTeachHowToMakeBratwurst:
			// The transform's gameObject is the same object as the array element, so these
			// bratwurst and rosti cases (indices 239 to 258) act just like a direct SetActive on
			// the element.
			inGameOnBoardingObjs[239].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.WeWillNeedToPrepareSausage:
			inGameOnBoardingObjs[240].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.ItWillTakeAMoment:
			inGameOnBoardingObjs[241].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.SausageIsNowReadyTapToCook:
			inGameOnBoardingObjs[242].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitUntilItIsRoasted:
			inGameOnBoardingObjs[243].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.TapHereOnPlate:
			inGameOnBoardingObjs[244].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.TapHereToTakeOnePretzelBun:
			inGameOnBoardingObjs[245].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.PlacePretzelBunHere:
			inGameOnBoardingObjs[246].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.TakeSausageFromPan:
			inGameOnBoardingObjs[247].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceSausageHere:
			inGameOnBoardingObjs[248].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.CustomerAlsoWantsKetchup:
			inGameOnBoardingObjs[249].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceKetchupHere:
			inGameOnBoardingObjs[250].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.BratwurstIsReadyToServe:
			inGameOnBoardingObjs[251].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.YouHaveUnlockedRosti:
			inGameOnBoardingObjs[252].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.TapaOnGratedPotatoToStartCooking:
			inGameOnBoardingObjs[253].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.ItWillBeCookedInFewSeconds:
			inGameOnBoardingObjs[254].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese:
			inGameOnBoardingObjs[255].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceCheeseHere:
			inGameOnBoardingObjs[256].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.PlacePlateHere:
			inGameOnBoardingObjs[257].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.RostiIsReadyToServe:
			inGameOnBoardingObjs[258].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnSquareBaseCake:
			// Cake steps use indices 147 to 166. Only the last serve step,
			// DragCakeToCustomerAgain, also hides the drag hint.
			inGameOnBoardingObjs[147].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnButterCream:
			inGameOnBoardingObjs[148].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragOnButterCream:
			inGameOnBoardingObjs[149].SetActive(value: false);
			break;
		case InGameBoardingIDs.SelectTheButterCreamCake:
			inGameOnBoardingObjs[150].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragOnBakersOven:
			inGameOnBoardingObjs[151].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForCakeToBake:
			inGameOnBoardingObjs[152].SetActive(value: false);
			break;
		case InGameBoardingIDs.SelectCakeFromOven:
			inGameOnBoardingObjs[153].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragCakeToCustomer:
			inGameOnBoardingObjs[154].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapHereToMakeWaffels:
			inGameOnBoardingObjs[155].SetActive(value: false);
			break;
		case InGameBoardingIDs.CanAddGlazeOnCake:
			inGameOnBoardingObjs[156].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnSquareBaseCakeAgain:
			inGameOnBoardingObjs[157].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnButterCreamAgain:
			inGameOnBoardingObjs[158].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragOnButterCreamAgain:
			inGameOnBoardingObjs[159].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnGlaze:
			inGameOnBoardingObjs[160].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragGlazeOnCake:
			inGameOnBoardingObjs[161].SetActive(value: false);
			break;
		case InGameBoardingIDs.SelectTheGlazedButterCreamCake:
			inGameOnBoardingObjs[162].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragOnBakersOvenAgain:
			inGameOnBoardingObjs[163].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForCakeToBakeAgain:
			inGameOnBoardingObjs[164].SetActive(value: false);
			break;
		case InGameBoardingIDs.SelectCakeFromOvenAgain:
			inGameOnBoardingObjs[165].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragCakeToCustomerAgain:
			if (dragAnimator != null)
			{
				dragAnimator.gameObject.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[166].SetActive(value: false);
			break;
		case InGameBoardingIDs.WeCanAddMeringue:
			// Sets Time.timeScale to 1 whatever it was, so physics, animation and scaled timers
			// run at normal speed once this message closes. canAddCheese, canAddOlives, basilIntro
			// and three of the cheese cake messages do the same.
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[167].SetActive(value: false);
			break;
		case InGameBoardingIDs.firstCustomerCameMsg:
			// Closing the first-customer message clears onBoardingIsSkippable and may log the
			// second-prompt analytics event.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[2].SetActive(value: false);
			// Once-only guard: the Global flag is set before the event is sent, so later closes of
			// this step send nothing.
			if (!Global.IsFTUE008_SecondPrompt)
			{
				Global.IsFTUE008_SecondPrompt = true;
				// Global.isTapped must be read here, before the reset after the switch clears it.
				// A tap-driven close records transitionType "Manual"; any other close records
				// "Auto".
				if (Global.isTapped)
				{
					Global.transitionType = "Manual";
				}
				else
				{
					Global.transitionType = "Auto";
				}
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_second_prompt);
			}
			break;
		case InGameBoardingIDs.tapOnPastaMsg:
			inGameOnBoardingObjs[3].SetActive(value: false);
			// The pasta and sauce steps use the same once-only pattern, each behind its own IsFTUE
			// flag.
			if (!Global.IsFTUE009)
			{
				Global.IsFTUE009 = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_pasta_placed);
			}
			break;
		case InGameBoardingIDs.tapOnRedSauceMsg:
			inGameOnBoardingObjs[4].SetActive(value: false);
			if (!Global.IsFTUE010)
			{
				Global.IsFTUE010 = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_sauce_placed);
			}
			break;
		case InGameBoardingIDs.sauceWillNeedSomeTimeMsg:
			inGameOnBoardingObjs[5].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapNPourRedSauceMsg:
			inGameOnBoardingObjs[6].SetActive(value: false);
			break;
		case InGameBoardingIDs.pourRedSauceHereMsg:
			inGameOnBoardingObjs[7].SetActive(value: false);
			break;
		case InGameBoardingIDs.pastaReadyToServeMsg:
			inGameOnBoardingObjs[8].SetActive(value: false);
			// The closing step of each early sequence also hides a second object that no other
			// case touches: index 1 here, then 0 for the first earning, 11 for coffee, 15 for
			// burned sauce, 19 for garlic bread and 26 for lemon tea.
			inGameOnBoardingObjs[1].SetActive(value: false);
			break;
		case InGameBoardingIDs.dropPastaHereMsg:
			inGameOnBoardingObjs[9].SetActive(value: false);
			break;
		case InGameBoardingIDs.firstEarningMsg:
			inGameOnBoardingObjs[10].SetActive(value: false);
			inGameOnBoardingObjs[0].SetActive(value: false);
			// This event has no once-only flag, so it is sent each time firstEarningMsg closes.
			// The coffee-served and white-sauce-pasta events below behave the same way.
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_tip_picked_up);
			break;
		case InGameBoardingIDs.customerWantsCoffeeMsg:
			inGameOnBoardingObjs[12].SetActive(value: false);
			break;
		case InGameBoardingIDs.coffeeReadyTapAndHandOverMsg:
			inGameOnBoardingObjs[13].SetActive(value: false);
			break;
		case InGameBoardingIDs.dropCoffeeHereMsg:
			if (dragAnimator != null)
			{
				dragAnimator.gameObject.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[14].SetActive(value: false);
			inGameOnBoardingObjs[11].SetActive(value: false);
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_coffee_served);
			break;
		case InGameBoardingIDs.sauceBurnedMsg:
			inGameOnBoardingObjs[16].SetActive(value: false);
			break;
		case InGameBoardingIDs.dropSauceInDustbinMsg:
			if (dragAnimator != null)
			{
				dragAnimator.gameObject.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[17].SetActive(value: false);
			inGameOnBoardingObjs[15].SetActive(value: false);
			break;
		case InGameBoardingIDs.levelUpMsg1:
			inGameOnBoardingObjs[18].SetActive(value: false);
			break;
		case InGameBoardingIDs.levelUpMsg2:
			// The only null-checked slot in the array. If index 46 is missing, the level-up flags
			// below are still set.
			if (inGameOnBoardingObjs[46] != null)
			{
				inGameOnBoardingObjs[46].SetActive(value: false);
			}
			// Ends the level-up lesson: it clears onBoardingPlaying and levelUpFirstTime and
			// records completion in Global.isLevelUpOnBoardingDone.
			onBoardingPlaying = false;
			levelUpFirstTime = false;
			Global.isLevelUpOnBoardingDone = true;
			break;
		case InGameBoardingIDs.makeGarlicBreadMsg:
			inGameOnBoardingObjs[20].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitTillGarlicBreaReadyMsg:
			inGameOnBoardingObjs[21].SetActive(value: false);
			break;
		case InGameBoardingIDs.garlicBreadReadyMsg:
			// Calls ToggleDragAnimation without hiding the hint. The hint's parent is hidden
			// afterwards, when dropGarlicBreadMsg closes.
			ToggleDragAnimation();
			inGameOnBoardingObjs[22].SetActive(value: false);
			break;
		case InGameBoardingIDs.dropGarlicBreadMsg:
			if (dragAnimator != null)
			{
				dragAnimator.gameObject.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[23].SetActive(value: false);
			inGameOnBoardingObjs[19].SetActive(value: false);
			break;
		case InGameBoardingIDs.canAddCheese:
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[24].SetActive(value: false);
			break;
		case InGameBoardingIDs.canAddOlives:
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[25].SetActive(value: false);
			break;
		case InGameBoardingIDs.newlemonIcedTeatoMenu:
			inGameOnBoardingObjs[27].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForLemonTeaToFill:
			inGameOnBoardingObjs[28].SetActive(value: false);
			break;
		case InGameBoardingIDs.lemonTeaReadyToServe:
			inGameOnBoardingObjs[29].SetActive(value: false);
			break;
		case InGameBoardingIDs.dropLemonTeaHere:
			inGameOnBoardingObjs[30].SetActive(value: false);
			inGameOnBoardingObjs[26].SetActive(value: false);
			break;
		case InGameBoardingIDs.onceCheeseCakeMsg:
			// Index 31 is hidden here together with 52, and again when youGotCheeseCakeFree
			// closes. Calling SetActive(false) on an object that is already inactive changes
			// nothing, so the order of the two cases does not matter.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[31].SetActive(value: false);
			inGameOnBoardingObjs[52].SetActive(value: false);
			break;
		case InGameBoardingIDs.youCanServeCheeseCake:
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[32].SetActive(value: false);
			break;
		case InGameBoardingIDs.servingCheeseCakeIsOptional:
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[33].SetActive(value: false);
			break;
		case InGameBoardingIDs.youGotCheeseCakeFree:
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[34].SetActive(value: false);
			inGameOnBoardingObjs[31].SetActive(value: false);
			break;
		case InGameBoardingIDs.ranOutOfCheeseCakes:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[35].SetActive(value: false);
			// Besides hiding its message, running out of cheese cakes calls HideHandOnBording.
			HideHandOnBording();
			break;
		case InGameBoardingIDs.onceBruschettaMsg:
			// The bruschetta cases mirror the cheese cake ones: index 47 goes down with 53 here
			// and again with 50 in youGotBruschettaFree.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[47].SetActive(value: false);
			inGameOnBoardingObjs[53].SetActive(value: false);
			break;
		case InGameBoardingIDs.youCanServeBruschetta:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[48].SetActive(value: false);
			break;
		case InGameBoardingIDs.servingBruschettaIsOptional:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[49].SetActive(value: false);
			break;
		case InGameBoardingIDs.youGotBruschettaFree:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[47].SetActive(value: false);
			inGameOnBoardingObjs[50].SetActive(value: false);
			break;
		case InGameBoardingIDs.ranOutOfBruschetta:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[51].SetActive(value: false);
			break;
		case InGameBoardingIDs.youCanServeWhiteSaucePasta:
			// White sauce steps use indices 69 to 78. The repeat tap, tapOnWhiteSauceAgain, takes
			// 78, after the food warmer and basil objects.
			inGameOnBoardingObjs[69].SetActive(value: false);
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_whitesaucepasta_done);
			break;
		case InGameBoardingIDs.tapOnWhiteSauce:
			inGameOnBoardingObjs[70].SetActive(value: false);
			break;
		case InGameBoardingIDs.whiteSauceIsCooking:
			inGameOnBoardingObjs[71].SetActive(value: false);
			break;
		case InGameBoardingIDs.whiteSauceIsReady:
			inGameOnBoardingObjs[72].SetActive(value: false);
			break;
		case InGameBoardingIDs.pourWhiteSauceHere:
			inGameOnBoardingObjs[73].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnWhiteSauceAgain:
			inGameOnBoardingObjs[78].SetActive(value: false);
			break;
		case InGameBoardingIDs.extraWhiteSauce:
			inGameOnBoardingObjs[74].SetActive(value: false);
			break;
		case InGameBoardingIDs.savedByFoodWarmer:
			inGameOnBoardingObjs[75].SetActive(value: false);
			break;
		case InGameBoardingIDs.foodWarmerIntro:
			inGameOnBoardingObjs[76].SetActive(value: false);
			break;
		case InGameBoardingIDs.basilIntro:
			Time.timeScale = 1f;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[77].SetActive(value: false);
			break;
		case InGameBoardingIDs.onceCheeseCakeMsgUI:
			// The UI variants of the cheese cake and bruschetta messages (indices 54 to 63) change
			// no flags and never touch time scale.
			inGameOnBoardingObjs[54].SetActive(value: false);
			inGameOnBoardingObjs[62].SetActive(value: false);
			break;
		case InGameBoardingIDs.youCanServeCheeseCakeUI:
			inGameOnBoardingObjs[55].SetActive(value: false);
			break;
		case InGameBoardingIDs.servingCheeseCakeIsOptionalUI:
			inGameOnBoardingObjs[56].SetActive(value: false);
			break;
		case InGameBoardingIDs.youGotCheeseCakeFreeUI:
			inGameOnBoardingObjs[57].SetActive(value: false);
			inGameOnBoardingObjs[54].SetActive(value: false);
			break;
		case InGameBoardingIDs.onceBruschettaMsgUI:
			inGameOnBoardingObjs[58].SetActive(value: false);
			inGameOnBoardingObjs[63].SetActive(value: false);
			break;
		case InGameBoardingIDs.youCanServeBruschettaUI:
			inGameOnBoardingObjs[59].SetActive(value: false);
			break;
		case InGameBoardingIDs.servingBruschettaIsOptionalUI:
			inGameOnBoardingObjs[60].SetActive(value: false);
			break;
		case InGameBoardingIDs.youGotBruschettaFreeUI:
			inGameOnBoardingObjs[58].SetActive(value: false);
			inGameOnBoardingObjs[61].SetActive(value: false);
			break;
		case InGameBoardingIDs.peachTeaUnlocked:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[36].SetActive(value: false);
			break;
		case InGameBoardingIDs.bruschettaUnlocked:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[37].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapHereForUpgrade:
			inGameOnBoardingObjs[79].SetActive(value: false);
			break;
		case InGameBoardingIDs.withMoneyYouCanUpgrade:
			inGameOnBoardingObjs[42].SetActive(value: false);
			break;
		case InGameBoardingIDs.welcomeToFoodTruckStory:
			inGameOnBoardingObjs[38].SetActive(value: false);
			// Chains straight into the next message. onBoardingPlaying is set and ourFirstStop is
			// displayed before this method returns. The reset after the switch then still clears
			// Global.isTapped and may re-enable the pause button, overriding anything the display
			// call set for those two.
			onBoardingPlaying = true;
			DisplayInGameOnBoarding(InGameBoardingIDs.ourFirstStop);
			break;
		case InGameBoardingIDs.ourFirstStop:
			inGameOnBoardingObjs[39].SetActive(value: false);
			break;
		case InGameBoardingIDs.statsOnBoarding:
			inGameOnBoardingObjs[85].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnTheUpgradeBtn:
			inGameOnBoardingObjs[44].SetActive(value: false);
			inGameOnBoardingObjs[41].SetActive(value: false);
			// Closing the upgrade-button prompt hides both 44 and 41 and restores back navigation.
			MenuSystem.isBackDisabled = false;
			if (!Global.IsFTUE024)
			{
				Global.IsFTUE024 = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_first_upgrade_done);
			}
			break;
		case InGameBoardingIDs.collectAllCoins:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[45].SetActive(value: false);
			break;
		case InGameBoardingIDs.achievementTapOnMissionBtn:
			// Invoke looks the method up by its string name and calls it 0.2 seconds later in
			// scaled time. Renaming ToggleGirlAnimation therefore breaks this call without a
			// compile error, and the call waits for as long as Time.timeScale is 0.
			Invoke("ToggleGirlAnimation", 0.2f);
			inGameOnBoardingObjs[65].SetActive(value: false);
			if (!Global.IsFTUE019)
			{
				Global.IsFTUE019 = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_achievements_opened);
			}
			// Resetting currentBoardingID to defaultID marks that no step is current once the
			// mission button prompt closes.
			currentBoardingID = InGameBoardingIDs.defaultID;
			break;
		case InGameBoardingIDs.achievementClaimBtn:
		{
			// Destroys the Canvas on handTapObject (not handTapObject2), and the removal takes
			// effect at the end of the frame.
			Canvas component = handTapObject.GetComponent<Canvas>();
			Object.Destroy(component);
			Invoke("ToggleGirlAnimation", 0.2f);
			// Turns the Button on the first child of every achievement claim button back on. The
			// AchievementsState lookup on MenuSystem.instance runs twice per pass, and each entry
			// needs a child at index 0 carrying a Button.
			for (int k = 0; k < MenuSystem.instance.GetComponent<AchievementsState>().achievementUI.Length; k++)
			{
				MenuSystem.instance.GetComponent<AchievementsState>().achievementUI[k].claimButtonObject.transform.GetChild(0).GetComponent<Button>().enabled = true;
			}
			inGameOnBoardingObjs[66].SetActive(value: false);
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_achievement_reward_claimed);
			currentBoardingID = InGameBoardingIDs.defaultID;
			break;
		}
		case InGameBoardingIDs.missionTapHereMsg1:
			Global.isTapped = false;
			inGameOnBoardingObjs[67].SetActive(value: false);
			// Chains to missionTapHereMsg2 in the same way welcomeToFoodTruckStory chains to
			// ourFirstStop. When missionTapHereMsg2 later closes, it resets currentBoardingID and
			// triggers the girl animation.
			onBoardingPlaying = true;
			DisplayInGameOnBoarding(InGameBoardingIDs.missionTapHereMsg2);
			break;
		case InGameBoardingIDs.missionTapHereMsg2:
			Invoke("ToggleGirlAnimation", 0.2f);
			Global.isTapped = false;
			inGameOnBoardingObjs[68].SetActive(value: false);
			currentBoardingID = InGameBoardingIDs.defaultID;
			break;
		case InGameBoardingIDs.tapHereForExteriorUpgrade:
			inGameOnBoardingObjs[80].SetActive(value: false);
			break;
		case InGameBoardingIDs.selectAnExteriorItem:
		{
			Canvas component = handTapObject.GetComponent<Canvas>();
			// Here too the hand's Canvas is destroyed before the exterior item prompt is hidden.
			Object.Destroy(component);
			inGameOnBoardingObjs[81].SetActive(value: false);
			break;
		}
		case InGameBoardingIDs.purchaseExteriorItem:
			inGameOnBoardingObjs[82].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForExteriorItemDelivery:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[83].SetActive(value: false);
			break;
		case InGameBoardingIDs.instantExteriorItemDelivery:
			// Final exterior upgrade step. It records completion, clears both onboarding flags and
			// hides the parent containers of indices 84 and 80 when they are active.
			Global.isExteriorUpgradeOnBoardingDone = true;
			onBoardingPlaying = false;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[84].SetActive(value: false);
			// activeSelf reads the parent's own flag, not whether the parent is visible in the
			// hierarchy, so the parent is deactivated only when its own flag is set.
			if (inGameOnBoardingObjs[84].transform.parent.gameObject.activeSelf)
			{
				inGameOnBoardingObjs[84].transform.parent.gameObject.SetActive(value: false);
			}
			if (inGameOnBoardingObjs[80].transform.parent.gameObject.activeSelf)
			{
				inGameOnBoardingObjs[80].transform.parent.gameObject.SetActive(value: false);
			}
			if (Global.isPlayerLevelUp)
			{
				// The level-up coroutine is started on this OnBoarding component. It stops if this
				// component's GameObject is deactivated or destroyed while it runs.
				StartCoroutine(MainMenuState.instance.ShowPlayerLevelUp());
			}
			break;
		case InGameBoardingIDs.statsEarningInfo:
			inGameOnBoardingObjs[86].SetActive(value: false);
			// Stats earning info records Global.isStatEarningInfoOnBoardingDone and hides index
			// 86's parent when that parent is active.
			Global.isStatEarningInfoOnBoardingDone = true;
			if (inGameOnBoardingObjs[86].transform.parent.gameObject.activeSelf)
			{
				inGameOnBoardingObjs[86].transform.parent.gameObject.SetActive(value: false);
			}
			break;
		case InGameBoardingIDs.buyExteriorUpgrades:
			// Closing the exterior upgrade purchase prompt ends onboarding play and clears
			// skippability.
			onBoardingPlaying = false;
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[89].SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzatapOnTheBaseMsg:
			inGameOnBoardingObjs[92].transform.gameObject.SetActive(value: false);
			// Round pizza steps use indices 92 to 99. The first close also sets slot 2 of
			// Global.ftue_temp_container, so that container must hold at least three entries.
			if (!Global.IsFTUE029_L2_FTUETapOnPizzaBase_Done)
			{
				Global.IsFTUE029_L2_FTUETapOnPizzaBase_Done = true;
				Global.ftue_temp_container[2] = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_taponpizzabase_done);
			}
			break;
		case InGameBoardingIDs.roundPizzaAddSomeCheeseMsg:
			inGameOnBoardingObjs[93].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzaReadyForBakingMsg:
			inGameOnBoardingObjs[94].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg:
			inGameOnBoardingObjs[95].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzaIsBakingMsg:
			inGameOnBoardingObjs[96].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzaIsDoneBakingMsg:
			inGameOnBoardingObjs[97].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzaReadyToServeMsg:
			inGameOnBoardingObjs[98].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.roundPizzacollectMoneyMsg:
			// Collecting money ends the round pizza lesson by hiding the message at 99 and the
			// objects at 91 and 90.
			inGameOnBoardingObjs[99].transform.gameObject.SetActive(value: false);
			inGameOnBoardingObjs[91].transform.gameObject.SetActive(value: false);
			inGameOnBoardingObjs[90].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.chickenWingsCookingMsg:
			// The chicken wings message takes its companion object at 100 down with it.
			inGameOnBoardingObjs[101].transform.gameObject.SetActive(value: false);
			inGameOnBoardingObjs[100].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvanceBakeMsg:
			inGameOnBoardingObjs[103].transform.gameObject.SetActive(value: false);
			// The pizza-in-advance run uses indices 103 to 110 and clears 102 on its last step.
			// Its first close logs a once-only event.
			if (!Global.IsFTUE038_L2_FTUETapOnPizzaBase2_Done)
			{
				Global.IsFTUE038_L2_FTUETapOnPizzaBase2_Done = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_tap_on_pizzaBase2_done);
			}
			break;
		case InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg:
			inGameOnBoardingObjs[104].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg:
			inGameOnBoardingObjs[105].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvanceDragMsg:
			inGameOnBoardingObjs[106].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvancewaitMsg:
			inGameOnBoardingObjs[107].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvanceReadyMsg:
			inGameOnBoardingObjs[108].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[109].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.pizzaInAdvanceAnotherCustomerMsg:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[110].transform.gameObject.SetActive(value: false);
			inGameOnBoardingObjs[102].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaBaseSelectMsg:
			inGameOnBoardingObjs[112].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg:
			inGameOnBoardingObjs[113].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg:
			inGameOnBoardingObjs[114].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.putOliveOnPizza:
			inGameOnBoardingObjs[115].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg:
			inGameOnBoardingObjs[116].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaDragMsg:
			inGameOnBoardingObjs[117].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaWaitMsg:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[118].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg:
			inGameOnBoardingObjs[119].transform.gameObject.SetActive(value: false);
			break;
		case InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[120].transform.gameObject.SetActive(value: false);
			// Index 111 is hidden only after an olive pizza has been served. The flag is cleared
			// here so that one serve is handled once. When the flag is false, 111 stays active.
			if (PizzaKitchenManager.isPizzaWithOliveServedToCustomer)
			{
				PizzaKitchenManager.isPizzaWithOliveServedToCustomer = false;
				inGameOnBoardingObjs[111].transform.gameObject.SetActive(value: false);
			}
			break;
		case InGameBoardingIDs.takeATripOnCruiseRoyaleMsg:
			MenuSystem.isBackDisabled = false;
			Global.isCruiseRoyaleOnBoardingDone = true;
			inGameOnBoardingObjs[121].SetActive(value: false);
			// Scrolling on the city grid is switched on through the ScrollRect on gridPos's
			// parent. If that component is absent, this throws.
			CitySelectionState.instance.gridPos.transform.parent.gameObject.GetComponent<ScrollRect>().enabled = true;
			break;
		// Second cruise prompt, at index 259. It sets the same done flag but leaves the grid's
		// ScrollRect untouched.
		case InGameBoardingIDs.takeATripOnCruiseRoyaleMsg2:
			MenuSystem.isBackDisabled = false;
			Global.isCruiseRoyaleOnBoardingDone = true;
			inGameOnBoardingObjs[259].SetActive(value: false);
			break;
		case InGameBoardingIDs.LevelResultHandOnBoarding:
			MenuSystem.isBackDisabled = false;
			// Closing the level result hand marks the demo level complete in
			// Global.IsDemoLevelCompleted.
			Global.IsDemoLevelCompleted = true;
			inGameOnBoardingObjs[260].SetActive(value: false);
			break;
		case InGameBoardingIDs.LevelSelectionTapLevel1:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[261].SetActive(value: false);
			break;
		case InGameBoardingIDs.LevelSelectionTapLevel1Again:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[262].SetActive(value: false);
			// The level selection ScrollRect is enabled when TapLevel1Again or TapLevel2 closes,
			// but not when TapLevel1 closes.
			MenuSystem.instance.GetComponent<LevelSelection>().levelSelectionScrollRect.enabled = true;
			break;
		case InGameBoardingIDs.LevelSelectionTapLevel2:
			MenuSystem.isBackDisabled = false;
			inGameOnBoardingObjs[263].SetActive(value: false);
			MenuSystem.instance.GetComponent<LevelSelection>().levelSelectionScrollRect.enabled = true;
			break;
		case InGameBoardingIDs.tapOnForSaleButton:
			inGameOnBoardingObjs[122].transform.gameObject.SetActive(value: false);
			// The for-sale prompt clears onBoardingPlaying as it hides index 122.
			onBoardingPlaying = false;
			break;
		case InGameBoardingIDs.customerOrderMashPotato:
			// Mash potato (123 to 126) and BBQ (127 to 132) each open by clearing skippability.
			// Their later steps only hide objects and, for drag or serve steps, the hint.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[123].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnMashPotato:
			inGameOnBoardingObjs[124].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragMashPotatoToPlate:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[125].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveMashPotatoToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[126].SetActive(value: false);
			break;
		case InGameBoardingIDs.timeToBBQ:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[127].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnPorkChop:
			inGameOnBoardingObjs[128].SetActive(value: false);
			break;
		case InGameBoardingIDs.porkChopCooking:
			inGameOnBoardingObjs[129].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnPlate:
			inGameOnBoardingObjs[130].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragPorkChopOnPlate:
			inGameOnBoardingObjs[131].SetActive(value: false);
			break;
		case InGameBoardingIDs.servePorkChopToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[132].SetActive(value: false);
			break;
		case InGameBoardingIDs.grilledCornIntro:
			// Grilled corn is a one-step lesson. It clears both onboarding flags and records
			// completion in Global.isGrilledCornOnBoardingDone.
			onBoardingIsSkippable = false;
			onBoardingPlaying = false;
			Global.isGrilledCornOnBoardingDone = true;
			inGameOnBoardingObjs[133].SetActive(value: false);
			break;
		case InGameBoardingIDs.macNCheeseOvenReady:
			// Mac and cheese (134 to 140) and corn dog (141 to 146) follow the same pattern: an
			// opener that clears skippability, then plain hides.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[134].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnOven:
			inGameOnBoardingObjs[135].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForMacNCheeseCooking:
			inGameOnBoardingObjs[136].SetActive(value: false);
			break;
		case InGameBoardingIDs.canPutRootBeerOnMacNCheese:
			inGameOnBoardingObjs[137].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnRootBeer:
			inGameOnBoardingObjs[138].SetActive(value: false);
			break;
		case InGameBoardingIDs.rootBeerOnThePlate:
			inGameOnBoardingObjs[139].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveRootBeerToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[140].SetActive(value: false);
			break;
		case InGameBoardingIDs.cornDogFryerAvailable:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[141].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnCornDogFryer:
			inGameOnBoardingObjs[142].SetActive(value: false);
			break;
		case InGameBoardingIDs.waitForCornDogCooking:
			inGameOnBoardingObjs[143].SetActive(value: false);
			break;
		case InGameBoardingIDs.tapOnGrilledPotatos:
			inGameOnBoardingObjs[144].SetActive(value: false);
			break;
		case InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate:
			inGameOnBoardingObjs[145].SetActive(value: false);
			break;
		case InGameBoardingIDs.serveCornDogToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[146].SetActive(value: false);
			break;
		case InGameBoardingIDs.FirstCustomerInWaffleStreet:
			// Waffle street steps use indices 168 to 183. WaffleIsReady clears skippability in the
			// middle of the run as well as at its start.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[168].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnWaffleMaker:
			inGameOnBoardingObjs[169].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForWaffleToCook:
			inGameOnBoardingObjs[170].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragWaffleToTable:
			inGameOnBoardingObjs[171].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceWaffleOnTable:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[172].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragChocolateSyrup:
			inGameOnBoardingObjs[173].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragChocolateSyrupOnWaffle:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[174].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaffleIsReady:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[175].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnWafflePlate:
			inGameOnBoardingObjs[176].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragWaffleToPlate:
			inGameOnBoardingObjs[177].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceWaffleOnPlate:
			inGameOnBoardingObjs[178].SetActive(value: false);
			// This case hides the hint after the message rather than before it. Both are plain
			// deactivations, so the order has no effect.
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			break;
		case InGameBoardingIDs.ServeWaffleToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[179].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnIceCreamAgain:
			inGameOnBoardingObjs[180].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragBlueberrySyrup:
			inGameOnBoardingObjs[181].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragBlueberrySyrupOnTable:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[182].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragIceCreamDishToCustomer:
			inGameOnBoardingObjs[183].SetActive(value: false);
			break;
		case InGameBoardingIDs.DomePlate:
			// DomePlate opens the level 15 run, indices 184 to 196. DishReady_level15 clears
			// skippability again part way through.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[184].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnIceCream_Level15:
			inGameOnBoardingObjs[185].SetActive(value: false);
			break;
		case InGameBoardingIDs.PrepareSomeWaffle_Level15:
			inGameOnBoardingObjs[186].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitWaffleForCooking_Level15:
			inGameOnBoardingObjs[187].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragWaffleOnTable_Level15:
			inGameOnBoardingObjs[188].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceWaffleToTable_Level15:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[189].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragStrawberySyrupOnTable_Level15:
			inGameOnBoardingObjs[190].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[191].SetActive(value: false);
			break;
		case InGameBoardingIDs.DishReady_level15:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[192].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnPlateChuck_level15:
			inGameOnBoardingObjs[193].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragWaffleToPlate_level15:
			inGameOnBoardingObjs[194].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceWaffleOnPlate_level15:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[195].SetActive(value: false);
			break;
		case InGameBoardingIDs.ServeWaffleToCustomer_level15:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[196].SetActive(value: false);
			break;
		case InGameBoardingIDs.YouWillGet3QuestsEveryday:
			// Quest messages (197 to 203) clear Global.isTapped inside the case, and the reset
			// after the switch clears it again, so it ends false either way.
			// EachQuestBarShowsOffline takes 203, after the claim prompts.
			Global.isTapped = false;
			inGameOnBoardingObjs[197].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnTheTrohpyToSeeYourQuests:
			Global.isTapped = false;
			inGameOnBoardingObjs[198].SetActive(value: false);
			break;
		case InGameBoardingIDs.EachQuestBarShows:
			Global.isTapped = false;
			inGameOnBoardingObjs[199].SetActive(value: false);
			break;
		case InGameBoardingIDs.QuestResetsAfter24hr:
			Global.isTapped = false;
			inGameOnBoardingObjs[200].SetActive(value: false);
			break;
		case InGameBoardingIDs.EachQuestBarShowsOffline:
			Global.isTapped = false;
			inGameOnBoardingObjs[203].SetActive(value: false);
			break;
		case InGameBoardingIDs.GreatWorkCompletedFirstQuest:
			Global.isTapped = false;
			inGameOnBoardingObjs[201].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnTheTrophyToClaimYour1stQuest:
			Global.isTapped = false;
			inGameOnBoardingObjs[202].SetActive(value: false);
			break;
		case InGameBoardingIDs.WelcomeToTheFloatingIslands:
			// Floating islands ice cream steps use indices 204 to 217. Most clear Global.isTapped
			// as they close.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[204].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnTheCandyFlossIceCreamMaker:
			Global.isTapped = false;
			inGameOnBoardingObjs[205].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForCandyFloss:
			Global.isTapped = false;
			inGameOnBoardingObjs[206].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnCandyFlossWafer:
			Global.isTapped = false;
			inGameOnBoardingObjs[207].SetActive(value: false);
			break;
		case InGameBoardingIDs.DropTheWaferConeOnTheSlot:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			Global.isTapped = false;
			inGameOnBoardingObjs[208].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnTheIceCreamMakerButtonStart:
			Global.isTapped = false;
			inGameOnBoardingObjs[209].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnTheIceCreamMakerButtonStop:
			Global.isTapped = false;
			inGameOnBoardingObjs[210].SetActive(value: false);
			break;
		case InGameBoardingIDs.ShowIceCreamOverflowMsg:
			Global.isTapped = false;
			inGameOnBoardingObjs[211].SetActive(value: false);
			break;
		case InGameBoardingIDs.ShowIceCreamMeltMsg:
			Global.isTapped = false;
			inGameOnBoardingObjs[212].SetActive(value: false);
			break;
		case InGameBoardingIDs.AddSourPatch:
			Global.isTapped = false;
			inGameOnBoardingObjs[213].SetActive(value: false);
			break;
		case InGameBoardingIDs.PickTheSourPatch:
			Global.isTapped = false;
			inGameOnBoardingObjs[214].SetActive(value: false);
			break;
		case InGameBoardingIDs.DropTheSourPatchOnIceCream:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			Global.isTapped = false;
			inGameOnBoardingObjs[215].SetActive(value: false);
			break;
		case InGameBoardingIDs.ServeIceCreamToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[216].SetActive(value: false);
			break;
		case InGameBoardingIDs.ShowFridgeOnboarding:
			Global.isTapped = false;
			inGameOnBoardingObjs[217].SetActive(value: false);
			break;
		case InGameBoardingIDs.LetsmakeBubbleTea:
			// Bubble tea and lime matcha steps use indices 218 to 232. The pretzel oven step, at
			// 232, closes the run.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[218].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnLimematcha:
			Global.isTapped = false;
			inGameOnBoardingObjs[219].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForLimeJuice:
			Global.isTapped = false;
			inGameOnBoardingObjs[220].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnglass:
			Global.isTapped = false;
			inGameOnBoardingObjs[221].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragLimemtchaOnGlass:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			Global.isTapped = false;
			inGameOnBoardingObjs[222].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceLimematchaOnGlass:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[223].SetActive(value: false);
			break;
		case InGameBoardingIDs.CustomerWantsSomeBoba:
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[224].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapAndHoldOnBoba:
			Global.isTapped = false;
			inGameOnBoardingObjs[225].SetActive(value: false);
			break;
		case InGameBoardingIDs.WhileHolding:
			Global.isTapped = false;
			inGameOnBoardingObjs[226].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragBobaToGlass:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			Global.isTapped = false;
			inGameOnBoardingObjs[227].SetActive(value: false);
			break;
		case InGameBoardingIDs.WhiledragingBoba:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[228].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragWhippedcream:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			Global.isTapped = false;
			inGameOnBoardingObjs[229].SetActive(value: false);
			break;
		case InGameBoardingIDs.PlaceWhippedCream:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[230].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnPretzelOven:
			inGameOnBoardingObjs[232].SetActive(value: false);
			// Sets the customer timer's start so that Time.time minus startTime equals
			// timeBeforeOnBoarding at this moment. For example, Time.time 50 and
			// timeBeforeOnBoarding 12 give startTime 38. The value is read through the static
			// instance, not this object.
			CustomerHandler.instance.startTime = Time.time - instance.timeBeforeOnBoarding;
			// Records that the level 18 bubble tea onboarding is done, and clears disableTimer
			// through the same static instance.
			Global.Islevel_18_BubbleteaOnboardingDone = true;
			instance.disableTimer = false;
			break;
		case InGameBoardingIDs.ServerLimeTeaToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			inGameOnBoardingObjs[231].SetActive(value: false);
			break;
		case InGameBoardingIDs.FirstCustomerFishAndChips:
			// Fish and chips steps use indices 233 to 238.
			onBoardingIsSkippable = false;
			inGameOnBoardingObjs[233].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnCod:
			Global.isTapped = false;
			inGameOnBoardingObjs[234].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnbeerBatter:
			Global.isTapped = false;
			inGameOnBoardingObjs[235].SetActive(value: false);
			break;
		case InGameBoardingIDs.WaitForFryCod:
			Global.isTapped = false;
			inGameOnBoardingObjs[236].SetActive(value: false);
			break;
		case InGameBoardingIDs.TapOnPlateFishAndChips:
			Global.isTapped = false;
			inGameOnBoardingObjs[237].SetActive(value: false);
			break;
		case InGameBoardingIDs.DragCodToPlateAndServeItToCustomer:
			if (dragAnimator != null)
			{
				dragAnimator.transform.parent.gameObject.SetActive(value: false);
			}
			Global.isTapped = false;
			inGameOnBoardingObjs[238].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestEnable:
			// Daily quest steps use indices 272 to 286. The claim and grand reward indices are not
			// in case order: 283 comes before 282, and 286 before 285.
			Global.isTapped = false;
			inGameOnBoardingObjs[272].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestScroller:
			Global.isTapped = false;
			inGameOnBoardingObjs[273].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestRewardSection:
			Global.isTapped = false;
			inGameOnBoardingObjs[274].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestGrandRewardSection:
			Global.isTapped = false;
			inGameOnBoardingObjs[275].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestTimer:
			Global.isTapped = false;
			inGameOnBoardingObjs[276].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestGoto:
			Global.isTapped = false;
			inGameOnBoardingObjs[277].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestClaimEnable:
			Global.isTapped = false;
			inGameOnBoardingObjs[278].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestClaim:
			Global.isTapped = false;
			inGameOnBoardingObjs[279].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestClaim_ins1:
			Global.isTapped = false;
			// Among the daily quest cases, this one and the two grand reward instruction cases
			// also reset currentBoardingID to defaultID.
			currentBoardingID = InGameBoardingIDs.defaultID;
			inGameOnBoardingObjs[280].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestClaim_ins2:
			Global.isTapped = false;
			inGameOnBoardingObjs[281].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestProgressRewardClaim:
			Global.isTapped = false;
			inGameOnBoardingObjs[283].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestProgressRewardClaimOpen:
			Global.isTapped = false;
			inGameOnBoardingObjs[282].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestGrandRewardClaimOpen:
			Global.isTapped = false;
			inGameOnBoardingObjs[284].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestGrandRewardInstruction:
			Global.isTapped = false;
			currentBoardingID = InGameBoardingIDs.defaultID;
			inGameOnBoardingObjs[286].SetActive(value: false);
			break;
		case InGameBoardingIDs.dailyQuestGrandRewardIns_2:
			Global.isTapped = false;
			currentBoardingID = InGameBoardingIDs.defaultID;
			inGameOnBoardingObjs[285].SetActive(value: false);
			break;
		}
		// Runs for every id, including ones with no case, so no tap recorded during a step carries
		// over to the next one.
		Global.isTapped = false;
		// The pause button is made interactable only while the menu state is InGameState. Closing
		// a step on a menu screen leaves the button as it is.
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
		{
			InGameState.instance.pauseBtn.GetComponent<Button>().interactable = true;
		}
	}
}
