/*
 * Shows one step of the in-game tutorial. DisplayInGameOnBoarding takes a step ID, records it in
 * currentBoardingID, and uses one large switch to turn on the matching overlay from
 * inGameOnBoardingObjs. Overlays are addressed by fixed index, the highest being 342, so the
 * array's order in the scene must match these numbers. Most steps also reset shared state that
 * other code reads: Global.isTapped, the startTimer timestamp, onBoardingIsSkippable,
 * disableTimer, MenuSystem.isBackDisabled or Time.timeScale. Many steps start the drag hint or the
 * girl animation. A few disable colliders or scroll views, localise text, change messaging-topic
 * subscriptions or send analytics events. After the switch, every call positions the girl and the
 * hand for the requested ID, whichever case ran.
 */
using System;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;
using TopicsAndProperties;
using Firebase.Analytics;


public partial class OnBoarding : MonoBehaviour
{
    /// <summary>
    /// Turns on the tutorial overlay for one step ID. Earlier overlays are left as they are, except
    /// in five daily-quest steps, each of which hides its predecessor. There is no default case. An
    /// ID with no case still updates currentBoardingID and still reaches the two positioning calls
    /// at the end, but turns nothing on. Each case assumes its inGameOnBoardingObjs entry is
    /// assigned; an empty slot would throw before the positioning calls run.
    /// </summary>
    public void DisplayInGameOnBoarding(InGameBoardingIDs id)
    {
        // Stored before the switch, so currentBoardingID names the requested step even when no
        // case matches it or a case throws partway through.
        currentBoardingID = id;
        // Cleared on every call, and no case here sets it back to true, so any step shown through
        // this method leaves Global.m_bIsAchievementOnBoarding false.
        Global.m_bIsAchievementOnBoarding = false;
        switch (id)
        {
            case InGameBoardingIDs.welcomeToFoodTruckStory:
                // Clears the shared tap flag, so the new step starts with no tap recorded. Most
                // cases below begin the same way.
                Global.isTapped = false;
                // Stamped with Time.unscaledTime, which keeps advancing while Time.timeScale is 0.
                // Most kitchen steps below use Time.time instead. Any code that measures elapsed
                // time against startTimer has to read the same clock the current step used to
                // stamp it.
                startTimer = Time.unscaledTime;
                // Marks this step as one that may be skipped. Cases that do not touch this flag
                // keep whatever value the previous step left.
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[38].SetActive(true);
                break;
            case InGameBoardingIDs.ourFirstStop:
                Global.isTapped = false;
                inGameOnBoardingObjs[39].SetActive(true);
                // Moves child 1 of this overlay onto the world position of the parent of the first
                // city's itemUnlocked object, so the hint sits on that city entry wherever the
                // layout placed it. CitySelectionState.instance and cities[0] must exist when this
                // step is shown, or the line throws after the overlay is already active.
                inGameOnBoardingObjs[39].transform.GetChild(1).position = CitySelectionState.instance.cities[0].itemUnlocked.transform.parent.position;
                // Nudges the same child by a fixed offset in its RectTransform's anchored units.
                // This runs after the world placement; swapping the two lines would let the world
                // placement overwrite the nudge.
                inGameOnBoardingObjs[39].transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition += new Vector2(35.87f, 4.53f);
                // Keeps child 2's current y and z, so only its x changes on the next line.
                Vector3 pos4 = inGameOnBoardingObjs[39].transform.GetChild(2).position;
                // Puts child 2 at child 1's final x plus 0.2 world units. For example, if child 1
                // ends at x = 3.0, child 2 moves to x = 3.2. This must run after the two lines
                // above so it reads child 1's adjusted position.
                inGameOnBoardingObjs[39].transform.GetChild(2).position = new Vector3(inGameOnBoardingObjs[39].transform.GetChild(1).position.x + 0.2f, pos4.y, pos4.z);
                break;
            case InGameBoardingIDs.statsOnBoarding:
                Global.isTapped = false;
                inGameOnBoardingObjs[85].SetActive(true);
                break;
            case InGameBoardingIDs.ramenStreetFirstCusmtomer:
                Global.isTapped = false;
                // Kitchen intro steps like this one stamp startTimer with Time.time, the scaled
                // clock, and mark themselves skippable. Time.time stops advancing while
                // Time.timeScale is 0, so a stamp taken here only measures time in which the game
                // is running.
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[288].SetActive(true);
                break;
            case InGameBoardingIDs.dragOnigiri:
                // The onigiri sequence calls ToggleDragAnimation here and again in serveOnigiri,
                // but not in releaseOnigiri, which sits between them.
                ToggleDragAnimation();
                Global.isTapped = false;
                inGameOnBoardingObjs[289].SetActive(true);
                break;
            case InGameBoardingIDs.releaseOnigiri:
                Global.isTapped = false;
                inGameOnBoardingObjs[290].SetActive(true);
                break;
            case InGameBoardingIDs.serveOnigiri:
                // Hides the parent object of dragAnimator before toggling. The null check covers
                // the case where no drag animator is assigned; then only the toggle runs.
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                Global.isTapped = false;
                inGameOnBoardingObjs[291].SetActive(true);
                break;
            case InGameBoardingIDs.ramenIntro:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[292].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnNoodles:
                Global.isTapped = false;
                inGameOnBoardingObjs[293].SetActive(true);
                break;
            case InGameBoardingIDs.waitForNoodlesToBoil:
                Global.isTapped = false;
                inGameOnBoardingObjs[294].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnBrothPot:
                Global.isTapped = false;
                inGameOnBoardingObjs[295].SetActive(true);
                break;
            case InGameBoardingIDs.dragNoodles:
                Global.isTapped = false;
                // Unlike releaseOnigiri, the noodle sequence calls ToggleDragAnimation in
                // dragNoodles, in releaseNoodles and again in serveRamenToCustomer.
                ToggleDragAnimation();
                inGameOnBoardingObjs[296].SetActive(true);
                break;
            case InGameBoardingIDs.releaseNoodles:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[297].SetActive(true);
                break;
            case InGameBoardingIDs.serveRamenToCustomer:
                Global.isTapped = false;
                // Serving steps hide the drag animator's parent before toggling. The same guarded
                // pattern recurs in the gyoza, takoyaki, BBQ and other serving steps below.
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[298].SetActive(true);
                break;
            case InGameBoardingIDs.boildEggIntro:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[299].SetActive(true);
                break;
            case InGameBoardingIDs.gyozaPanIntro:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[300].SetActive(true);
                break;
            case InGameBoardingIDs.waitForGyozaPanToCook:
                Global.isTapped = false;
                inGameOnBoardingObjs[301].SetActive(true);
                break;
            case InGameBoardingIDs.canPlaceKombuchaTeaOnGyoza:
                Global.isTapped = false;
                // Stamps the scaled clock and marks the step skippable, like the other intro
                // messages. The grab and place steps that follow neither stamp the timer nor
                // change skippability.
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[302].SetActive(true);
                break;
            case InGameBoardingIDs.grabKombuchaTea:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[303].SetActive(true);
                break;
            case InGameBoardingIDs.placeKombuchaTea:
                Global.isTapped = false;
                inGameOnBoardingObjs[304].SetActive(true);
                break;
            case InGameBoardingIDs.serveGyozaKombuchaTeaToCustomer:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[305].SetActive(true);
                break;
            case InGameBoardingIDs.takoyakiIntro:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[306].SetActive(true);
                break;
            case InGameBoardingIDs.waitForTakoyakiToCook:
                Global.isTapped = false;
                inGameOnBoardingObjs[307].SetActive(true);
                break;
            case InGameBoardingIDs.addNoriToTakoyaki:
                Global.isTapped = false;
                // addNoriToTakoyaki combines a skippable timed message with the drag reset that
                // serving steps use: it stamps the timer, marks the step skippable, hides the
                // animator's parent and toggles the drag animation.
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[308].SetActive(true);
                break;
            case InGameBoardingIDs.grabNori:
                // grabNori and placeNori leave Global.isTapped as it was, unlike the steps around
                // them, and only toggle the drag animation before showing their overlay.
                ToggleDragAnimation();
                inGameOnBoardingObjs[309].SetActive(true);
                break;
            case InGameBoardingIDs.placeNori:
                ToggleDragAnimation();
                inGameOnBoardingObjs[310].SetActive(true);
                break;
            case InGameBoardingIDs.serveTakoyakiNoriToCustomer:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[311].SetActive(true);
                break;
            case InGameBoardingIDs.LetsStartCookingTaco:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[312].SetActive(true);
                break;
            case InGameBoardingIDs.DragPlainTortilla:
                Global.isTapped = false;
                // The taco steps show the drag animator's parent (true) when a drag is expected.
                // Tap steps such as TapOnHardShellTacoMaker and TapOnGuacamole hide it (false).
                // The same null guard applies to both.
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[313].SetActive(true);
                break;
            case InGameBoardingIDs.ReleasePlainTortilla:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[314].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnHardShellTacoMaker:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[315].SetActive(true);
                break;
            case InGameBoardingIDs.WaitFortacoToBeReady:
                // WaitFortacoToBeReady and TapOnPlates only activate their overlay. They change no
                // flag and no timer, so whatever the previous step set stays in force.
                inGameOnBoardingObjs[316].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnPlates:
                inGameOnBoardingObjs[317].SetActive(true);
                break;
            case InGameBoardingIDs.DragTacoOnPlate:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[318].SetActive(true);
                break;
            case InGameBoardingIDs.DragTacoOnPlate2:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[319].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnGuacamole:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[320].SetActive(true);
                break;
            case InGameBoardingIDs.DragGuacamoleOnPlate:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[321].SetActive(true);
                break;
            case InGameBoardingIDs.TacoIsReadyToServe:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[322].SetActive(true);
                break;
            case InGameBoardingIDs.CollectCoinsTaco:
                Global.isTapped = false;
                inGameOnBoardingObjs[323].SetActive(true);
                break;
            case InGameBoardingIDs.LetsMakeSomeChips:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[324].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnChipsMaker:
                // TapOnChipsMaker and WaitForChipsToCook likewise only switch on their overlays
                // and keep the previous step's tap and skip state.
                inGameOnBoardingObjs[325].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForChipsToCook:
                inGameOnBoardingObjs[326].SetActive(true);
                break;
            case InGameBoardingIDs.AddGuacamoleOnChips:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[327].SetActive(true);
                break;
            case InGameBoardingIDs.DragGuacamoleOnChips:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[328].SetActive(true);
                break;
            case InGameBoardingIDs.ReleaseGuacamoleOnChips:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[329].SetActive(true);
                break;
            case InGameBoardingIDs.ChipsIsReadyToServe:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[330].SetActive(true);
                break;
            case InGameBoardingIDs.customerOrderedBowlTaco:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                // Turns off the BoxCollider on entries 0 to 3 of
                // TacoKitchenManager.instance.appliance_HardShellTacoMaker, so physics raycasts
                // and mouse clicks no longer hit those appliances while this step is up. The array
                // must hold at least four entries, each with a BoxCollider, or the loop throws
                // partway and the overlay below is not shown. Nothing in this method turns the
                // colliders back on.
                for (int i = 0; i < 4; i++)
                {
                    TacoKitchenManager.instance.appliance_HardShellTacoMaker[i].GetComponent<BoxCollider>().enabled = false;
                }
                inGameOnBoardingObjs[331].SetActive(true);
                break;
            case InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[332].SetActive(true);
                break;
            case InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[333].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnBowlTacoMaker:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[334].SetActive(true);
                break;
            case InGameBoardingIDs.tacoBowlMakerEnding:
                Global.isTapped = false;
                // tacoBowlMakerEnding stamps startTimer but, unlike the other timed messages, does
                // not set onBoardingIsSkippable, so it keeps the previous step's skippability.
                startTimer = Time.time;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[335].SetActive(true);
                break;
            case InGameBoardingIDs.customerEmpanadaIntro:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                // Entry 342, used here, is the highest index in this method and sits outside the
                // 336 to 341 run used by the rice steps below. inGameOnBoardingObjs must therefore
                // hold at least 343 entries.
                inGameOnBoardingObjs[342].SetActive(true);
                break;
            case InGameBoardingIDs.LetsCookSomeMexicanRice:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[336].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnRiceCookerToStartCooking:
                inGameOnBoardingObjs[337].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnPlates2:
                inGameOnBoardingObjs[338].SetActive(true);
                break;
            case InGameBoardingIDs.DragMexicanRiceOnPlate:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[339].SetActive(true);
                break;
            case InGameBoardingIDs.DragMexicanRiceOnPlate2:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[340].SetActive(true);
                break;

            case InGameBoardingIDs.NowYouCanServeRiceWithTaco:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[341].SetActive(true);
                break;
            case InGameBoardingIDs.cityMapScreenMovement:
                // The city-map, space-street and cruise steps set MenuSystem.isBackDisabled.
                // Nothing in this method clears it, so it stays set until other code resets it.
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[264].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnSpaceStreetUnlockBtn:
                MenuSystem.isBackDisabled = true;
                // Disables the city screen's scroll component so the map cannot move under the
                // hint. This method never re-enables it.
                CitySelectionState.instance.screenScroll.enabled = false;
                inGameOnBoardingObjs[265].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnStarSteak:
                MenuSystem.isBackDisabled = true;
                // tapOnStarSteak uses the unscaled clock for its stamp but does not mark the step
                // skippable.
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[266].SetActive(true);
                break;
            case InGameBoardingIDs.waitForStarSteakToCook:
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[267].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnSpacePlate:
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[268].SetActive(true);
                break;
            case InGameBoardingIDs.dragStarSteakOnPlate:
                // The two star-steak drag steps toggle the drag animation and keep the back flag
                // set; neither resets the tap flag.
                ToggleDragAnimation();
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[269].SetActive(true);
                break;
            case InGameBoardingIDs.dragStarSteakToCustomer:
                ToggleDragAnimation();
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[270].SetActive(true);
                break;
            case InGameBoardingIDs.levelResultExplanation:
                MenuSystem.isBackDisabled = true;
                onBoardingIsSkippable = true;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                // Uses the unscaled clock, so the stamp is valid even if the result screen runs
                // with time scaled down or stopped.
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[271].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnInfoButtonPartyBus:
                // Adds a Canvas to handTapObject2, making the hand a nested canvas with its own
                // canvas settings, separate from its parent canvas. AddComponent attaches a new
                // component on each call and does not look for an existing one.
                handTapObject2.AddComponent<Canvas>();
                MenuSystem.isBackDisabled = true;
                Global.isTapped = false;
                inGameOnBoardingObjs[287].SetActive(true);
                break;
            case InGameBoardingIDs.HelloWillTeachHowToMakeBratwurst:
                // Written through the static instance reference rather than through this object.
                // The two refer to the same field only when this component is that instance.
                instance.disableTimer = true;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                // Invoke finds ToggleGirlAnimation by its string name and waits on scaled time, so
                // the girl animation starts 0.2 s of game time later and does not fire while
                // Time.timeScale is 0. Renaming the method would break this call without a compile
                // error.
                Invoke("ToggleGirlAnimation", 0.2f);
                // transform.gameObject returns the entry's own GameObject, so this is the same as
                // calling SetActive on the entry directly.
                inGameOnBoardingObjs[239].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.WeWillNeedToPrepareSausage:
                // Turns off the skippability that HelloWillTeachHowToMakeBratwurst turned on, so
                // the sausage preparation steps that follow start as non-skippable.
                onBoardingIsSkippable = false;
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[240].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.ItWillTakeAMoment:
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[241].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.SausageIsNowReadyTapToCook:
                ToggleDragAnimation();
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[242].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.WaitUntilItIsRoasted:
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[243].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.TapHereOnPlate:
                inGameOnBoardingObjs[244].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.TapHereToTakeOnePretzelBun:
                ToggleDragAnimation();
                inGameOnBoardingObjs[245].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.PlacePretzelBunHere:
                ToggleDragAnimation();
                inGameOnBoardingObjs[246].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.TakeSausageFromPan:
                ToggleDragAnimation();
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[247].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.PlaceSausageHere:
                ToggleDragAnimation();
                inGameOnBoardingObjs[248].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.CustomerAlsoWantsKetchup:
                ToggleDragAnimation();
                inGameOnBoardingObjs[249].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.PlaceKetchupHere:
                ToggleDragAnimation();
                inGameOnBoardingObjs[250].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.BratwurstIsReadyToServe:
                ToggleDragAnimation();
                Global.isTapped = false;
                // The closing bratwurst message turns skippability back on and restamps the
                // unscaled clock, mirroring the opening message of the sequence.
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[251].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.YouHaveUnlockedRosti:
                // The rosti sequence follows the bratwurst pattern: a skippable, unscaled-timed
                // opener with disableTimer raised, then a step that clears skippability, and a
                // skippable closer.
                instance.disableTimer = true;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[252].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.TapaOnGratedPotatoToStartCooking:
                onBoardingIsSkippable = false;
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[253].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.ItWillBeCookedInFewSeconds:
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[254].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese:
                ToggleDragAnimation();
                inGameOnBoardingObjs[255].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.PlaceCheeseHere:
                ToggleDragAnimation();
                inGameOnBoardingObjs[256].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.PlacePlateHere:
                ToggleDragAnimation();
                inGameOnBoardingObjs[257].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.RostiIsReadyToServe:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[258].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.TapOnSquareBaseCake:
                // The cake steps use entries 147 to 167 in order. Apart from the two wait steps,
                // which also schedule the girl animation, and TapOnSquareBaseCake and its repeat,
                // each toggles the drag animation and activates its entry.
                inGameOnBoardingObjs[147].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.TapOnButterCream:
                ToggleDragAnimation();
                inGameOnBoardingObjs[148].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.DragOnButterCream:
                ToggleDragAnimation();
                inGameOnBoardingObjs[149].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.SelectTheButterCreamCake:
                ToggleDragAnimation();
                inGameOnBoardingObjs[150].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.DragOnBakersOven:
                ToggleDragAnimation();
                inGameOnBoardingObjs[151].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForCakeToBake:
                ToggleDragAnimation();
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[152].SetActive(true);
                break;
            case InGameBoardingIDs.SelectCakeFromOven:
                ToggleDragAnimation();
                inGameOnBoardingObjs[153].SetActive(true);
                break;
            case InGameBoardingIDs.DragCakeToCustomer:
                ToggleDragAnimation();
                inGameOnBoardingObjs[154].SetActive(true);
                break;
            case InGameBoardingIDs.TapHereToMakeWaffels:
                ToggleDragAnimation();
                inGameOnBoardingObjs[155].SetActive(true);
                break;
            case InGameBoardingIDs.CanAddGlazeOnCake:
                Global.isTapped = false;
                // CanAddGlazeOnCake stamps the unscaled clock and clears the tap flag but does not
                // mark the step skippable.
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[156].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnSquareBaseCakeAgain:
                inGameOnBoardingObjs[157].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnButterCreamAgain:
                ToggleDragAnimation();
                inGameOnBoardingObjs[158].SetActive(true);
                break;
            case InGameBoardingIDs.DragOnButterCreamAgain:
                ToggleDragAnimation();
                inGameOnBoardingObjs[159].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnGlaze:
                ToggleDragAnimation();
                inGameOnBoardingObjs[160].SetActive(true);
                break;
            case InGameBoardingIDs.DragGlazeOnCake:
                ToggleDragAnimation();
                inGameOnBoardingObjs[161].SetActive(true);
                break;
            case InGameBoardingIDs.SelectTheGlazedButterCreamCake:
                ToggleDragAnimation();
                inGameOnBoardingObjs[162].SetActive(true);
                break;
            case InGameBoardingIDs.DragOnBakersOvenAgain:
                ToggleDragAnimation();
                inGameOnBoardingObjs[163].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForCakeToBakeAgain:
                ToggleDragAnimation();
                Invoke("ToggleGirlAnimation", 0.2f);
                inGameOnBoardingObjs[164].SetActive(true);
                break;
            case InGameBoardingIDs.SelectCakeFromOvenAgain:
                ToggleDragAnimation();
                inGameOnBoardingObjs[165].SetActive(true);
                break;
            case InGameBoardingIDs.DragCakeToCustomerAgain:
                ToggleDragAnimation();
                inGameOnBoardingObjs[166].SetActive(true);
                break;
            case InGameBoardingIDs.WeCanAddMeringue:
                // Freezes scaled time by setting Time.timeScale to 0. The start stamp therefore
                // uses the unscaled clock, because Time.time would not advance while this step is
                // shown. Nothing in this method restores the time scale.
                Time.timeScale = 0.0f;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[167].SetActive(true);
                break;

            case InGameBoardingIDs.firstCustomerCameMsg:
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                // Picks the localisation key by Global.isDemoLevelEnabled and writes the text into
                // the child named Text of entry 2. Transform.Find returns null when no such child
                // exists, which would throw here before any of the three panels is shown.
                if (Global.isDemoLevelEnabled)
                {
                    inGameOnBoardingObjs[2].transform.Find("Text").GetComponent<Text>().text = Localization.Get("onboardingNew31");
                }
                else
                {
                    inGameOnBoardingObjs[2].transform.Find("Text").GetComponent<Text>().text = Localization.Get("onboarding31");
                }
                // Entries 0, 1 and 2 are shown together. Entry 1 is turned back on by
                // pastaReadyToServeMsg if it has been switched off since.
                inGameOnBoardingObjs[0].SetActive(true);
                inGameOnBoardingObjs[1].SetActive(true);
                inGameOnBoardingObjs[2].SetActive(true);
                // Sent every time this step is shown; unlike the coffee prompt below, there is no
                // once-only flag.
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_first_prompt);
                break;
            case InGameBoardingIDs.tapOnPastaMsg:
                inGameOnBoardingObjs[3].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnRedSauceMsg:
                inGameOnBoardingObjs[4].SetActive(true);
                break;
            case InGameBoardingIDs.sauceWillNeedSomeTimeMsg:
                inGameOnBoardingObjs[5].SetActive(true);
                break;
            case InGameBoardingIDs.tapNPourRedSauceMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[6].SetActive(true);
                break;
            case InGameBoardingIDs.pourRedSauceHereMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[7].SetActive(true);
                break;
            case InGameBoardingIDs.pastaReadyToServeMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[8].SetActive(true);
                // Entry 1 is the same object that firstCustomerCameMsg turned on; it is switched
                // back on here if it has been deactivated since.
                if (!inGameOnBoardingObjs[1].activeSelf)
                {
                    inGameOnBoardingObjs[1].SetActive(true);
                }
                break;
            case InGameBoardingIDs.dropPastaHereMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[9].SetActive(true);
                break;
            case InGameBoardingIDs.firstEarningMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[10].SetActive(true);
                // The served-to-customer event is sent on every display of this step, with no
                // guard flag.
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_served_to_customer);
                break;
            case InGameBoardingIDs.customerWantsCoffeeMsg:
                inGameOnBoardingObjs[11].SetActive(true);
                inGameOnBoardingObjs[12].SetActive(true);
                // Global.IsFTUE015 is set before the event is sent, so later displays of this step
                // skip the event while the flag stays true.
                if (!Global.IsFTUE015)
                {
                    Global.IsFTUE015 = true;
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_coffee_prompt_shown);
                }
                break;
            case InGameBoardingIDs.coffeeReadyTapAndHandOverMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[13].SetActive(true);
                // Entry 11 is the overlay that customerWantsCoffeeMsg turned on together with
                // entry 12; it is restored here if it was deactivated.
                if (!inGameOnBoardingObjs[11].activeSelf)
                {
                    inGameOnBoardingObjs[11].SetActive(true);
                }
                break;
            case InGameBoardingIDs.dropCoffeeHereMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[14].SetActive(true);
                break;
            case InGameBoardingIDs.sauceBurnedMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[15].SetActive(true);
                inGameOnBoardingObjs[16].SetActive(true);
                break;
            case InGameBoardingIDs.dropSauceInDustbinMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[17].SetActive(true);
                // Entry 15 belongs to sauceBurnedMsg; it is restored here so it shows alongside
                // the dustbin hint.
                if (!inGameOnBoardingObjs[15].activeSelf)
                {
                    inGameOnBoardingObjs[15].SetActive(true);
                }
                break;
            case InGameBoardingIDs.levelUpMsg1:
                Global.isTapped = false;
                startTimer = Time.unscaledTime;
                // levelUpMsg1 raises onBoardingPlaying; levelUpMsg2 only restamps the unscaled
                // clock and shows entry 46.
                onBoardingPlaying = true;
                inGameOnBoardingObjs[18].SetActive(true);
                break;
            case InGameBoardingIDs.levelUpMsg2:
                Global.isTapped = false;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[46].SetActive(true);
                break;
            case InGameBoardingIDs.makeGarlicBreadMsg:
                // makeGarlicBreadMsg raises disableTimer before showing entries 19 and 20;
                // garlicBreadReadyMsg later restores entry 19 if it was deactivated.
                disableTimer = true;
                inGameOnBoardingObjs[19].SetActive(true);
                inGameOnBoardingObjs[20].SetActive(true);
                break;
            case InGameBoardingIDs.waitTillGarlicBreaReadyMsg:
                inGameOnBoardingObjs[21].SetActive(true);
                break;
            case InGameBoardingIDs.garlicBreadReadyMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[22].SetActive(true);
                if (!inGameOnBoardingObjs[19].activeSelf)
                {
                    inGameOnBoardingObjs[19].SetActive(true);
                }
                break;
            case InGameBoardingIDs.dropGarlicBreadMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[23].SetActive(true);
                break;
            case InGameBoardingIDs.canAddCheese:
                // Freezes scaled time, so this message is stamped on the unscaled clock.
                // canAddOlives below also uses the unscaled clock but does not stop time.
                Time.timeScale = 0.0f;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[24].SetActive(true);
                break;
            case InGameBoardingIDs.canAddOlives:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[25].SetActive(true);
                break;
            case InGameBoardingIDs.newlemonIcedTeatoMenu:                
                inGameOnBoardingObjs[26].SetActive(true);
                inGameOnBoardingObjs[27].SetActive(true);
                break;
            case InGameBoardingIDs.waitForLemonTeaToFill:
                inGameOnBoardingObjs[28].SetActive(true);
                break;
            case InGameBoardingIDs.lemonTeaReadyToServe:
                inGameOnBoardingObjs[29].SetActive(true);
                if (!inGameOnBoardingObjs[26].activeSelf)
                {
                    inGameOnBoardingObjs[26].SetActive(true);
                }
                break;
            case InGameBoardingIDs.dropLemonTeaHere:
                inGameOnBoardingObjs[30].SetActive(true);
                break;
            case InGameBoardingIDs.onceCheeseCakeMsg:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                inGameOnBoardingObjs[31].SetActive(true);
                inGameOnBoardingObjs[52].SetActive(true);
                break;
            case InGameBoardingIDs.youCanServeCheeseCake:
                // The cheesecake messages stop time and use the unscaled clock. The matching
                // bruschetta messages further down keep time running and stamp Time.time instead.
                Time.timeScale = 0.0f;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                // Entry 31 is shared with onceCheeseCakeMsg and is activated again here alongside
                // entry 32.
                inGameOnBoardingObjs[31].SetActive(true);
                inGameOnBoardingObjs[32].SetActive(true);
                break;
            case InGameBoardingIDs.servingCheeseCakeIsOptional:
                Time.timeScale = 0.0f;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[33].SetActive(true);
                break;
            case InGameBoardingIDs.youGotCheeseCakeFree:
                Time.timeScale = 0.0f;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[34].SetActive(true);
                break;
            case InGameBoardingIDs.ranOutOfCheeseCakes:
                // Marked skippable without a new startTimer stamp, so the value left by the
                // previous step stays in place.
                onBoardingIsSkippable = true;
                Global.isTapped = false;
                inGameOnBoardingObjs[35].SetActive(true);
                // Runs after entry 35 is already active.
                InGameState.instance.ComputeSize();

                // Writes the entry's name to the Unity console, prefixed with A, on every display
                // of this step.
                print("A" + inGameOnBoardingObjs[35].gameObject.name);
                break;
            case InGameBoardingIDs.onceBruschettaMsg:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                inGameOnBoardingObjs[47].SetActive(true);
                inGameOnBoardingObjs[53].SetActive(true);
                break;
            case InGameBoardingIDs.youCanServeBruschetta:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                // Entry 47 is shared with onceBruschettaMsg and is shown again together with entry
                // 48.
                inGameOnBoardingObjs[47].SetActive(true);
                inGameOnBoardingObjs[48].SetActive(true);                   
                break;
            case InGameBoardingIDs.servingBruschettaIsOptional:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                inGameOnBoardingObjs[49].SetActive(true);
                break;
            case InGameBoardingIDs.youGotBruschettaFree:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                inGameOnBoardingObjs[50].SetActive(true);
                break;
            case InGameBoardingIDs.ranOutOfBruschetta:
                onBoardingIsSkippable = true;
                Global.isTapped = false;
                inGameOnBoardingObjs[51].SetActive(true);
                break;
            case InGameBoardingIDs.youCanServeWhiteSaucePasta:
                // activeSelf reports only the entry's own flag, and a child stays invisible while
                // its parent is inactive. The parent is therefore switched on first, then the
                // entry. The same pattern recurs in the white-sauce, exterior and stats steps
                // below.
                if (!inGameOnBoardingObjs[69].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[69].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[69].SetActive(true);
                // Global.IsFTUE027_WhiteSaucePastaFTUEPrompt is set before the send, so this
                // analytics event goes out only while that flag is false.
                if (!Global.IsFTUE027_WhiteSaucePastaFTUEPrompt)
                {
                    Global.IsFTUE027_WhiteSaucePastaFTUEPrompt = true;
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_white_sauce_pasta_prompt);
                }
                break;
            case InGameBoardingIDs.tapOnWhiteSauce:
                if (!inGameOnBoardingObjs[70].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[70].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[70].SetActive(true);
                break;
            case InGameBoardingIDs.whiteSauceIsCooking:
                if (!inGameOnBoardingObjs[71].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[71].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[71].SetActive(true);
                break;
            case InGameBoardingIDs.whiteSauceIsReady:
                if (!inGameOnBoardingObjs[72].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[72].transform.parent.gameObject.SetActive(true);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[72].SetActive(true);
                break;
            case InGameBoardingIDs.pourWhiteSauceHere:
                ToggleDragAnimation();
                if (!inGameOnBoardingObjs[73].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[73].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[73].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnWhiteSauceAgain:
                // Reaches the same object as the other cases, through dragAnimator.gameObject
                // instead of dragAnimator directly. It hides the drag animator's parent before the
                // second white-sauce prompt.
                if (dragAnimator != null)
                {
                    dragAnimator.gameObject.transform.parent.gameObject.SetActive(false);
                }
                if (!inGameOnBoardingObjs[78].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[78].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[78].SetActive(true);
                break;
            case InGameBoardingIDs.extraWhiteSauce:
                inGameOnBoardingObjs[74].SetActive(true);
                break;
            case InGameBoardingIDs.savedByFoodWarmer:
                ToggleDragAnimation();
                inGameOnBoardingObjs[75].SetActive(true);
                break;
            case InGameBoardingIDs.foodWarmerIntro:
                inGameOnBoardingObjs[76].SetActive(true);
                break;
            case InGameBoardingIDs.basilIntro:
                // basilIntro stops time like the cheesecake messages and therefore stamps the
                // unscaled clock.
                Time.timeScale = 0.0f;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.unscaledTime;
                inGameOnBoardingObjs[77].SetActive(true);
                break;
            case InGameBoardingIDs.onceCheeseCakeMsgUI:
                // The UI variants of the cheesecake and bruschetta messages stamp Time.time but
                // never set onBoardingIsSkippable, so they keep the previous step's skippability.
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[54].SetActive(true);
                inGameOnBoardingObjs[62].SetActive(true);
                break;
            case InGameBoardingIDs.youCanServeCheeseCakeUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[54].SetActive(true);
                inGameOnBoardingObjs[55].SetActive(true);
                break;
            case InGameBoardingIDs.servingCheeseCakeIsOptionalUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[56].SetActive(true);
                break;
            case InGameBoardingIDs.youGotCheeseCakeFreeUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[57].SetActive(true);
                break;
            case InGameBoardingIDs.onceBruschettaMsgUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[58].SetActive(true);
                inGameOnBoardingObjs[63].SetActive(true);
                break;
            case InGameBoardingIDs.youCanServeBruschettaUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[58].SetActive(true);
                inGameOnBoardingObjs[59].SetActive(true);
                break;
            case InGameBoardingIDs.servingBruschettaIsOptionalUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[60].SetActive(true);
                break;
            case InGameBoardingIDs.youGotBruschettaFreeUI:
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[61].SetActive(true);
                break;
            case InGameBoardingIDs.peachTeaUnlocked:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                inGameOnBoardingObjs[36].SetActive(true);
                break;
            case InGameBoardingIDs.bruschettaUnlocked:
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                startTimer = Time.time;
                inGameOnBoardingObjs[37].SetActive(true);
                break;
            case InGameBoardingIDs.tapHereForUpgrade:
                Global.isTapped = false;
                // Entry 41 is shared by the three upgrade steps. It is paired here with 79, then
                // with 42 in withMoneyYouCanUpgrade and with 44 in tapOnTheUpgradeBtn.
                inGameOnBoardingObjs[41].SetActive(true);
                inGameOnBoardingObjs[79].SetActive(true);
                break;
            case InGameBoardingIDs.withMoneyYouCanUpgrade:
                // Shown over the upgrade screen; Update moves on to tapOnTheUpgradeBtn by tap or timeout.
                Global.isTapped = false;
                startTimer = Time.time;
                inGameOnBoardingObjs[41].SetActive(true);
                inGameOnBoardingObjs[42].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnTheUpgradeBtn:
                Global.isTapped = false;
                // Global.IsFTUE022 is set before the first upgrade-prompt event, so repeat
                // displays skip the event while the flag remains true.
                if (!Global.IsFTUE022)
                {
                    Global.IsFTUE022 = true;
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_first_upgrade_prompt1);
                }
                inGameOnBoardingObjs[41].SetActive(true);
                inGameOnBoardingObjs[44].SetActive(true);
                break;
            case InGameBoardingIDs.collectAllCoins:
                Global.isTapped = false;
                // Skippable with no new startTimer stamp, so any elapsed-time check works from the
                // previous step's stamp.
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[45].SetActive(true);
                break;
            case InGameBoardingIDs.achievementTapOnMissionBtn:
                // When scaled time is stopped, a delayed Invoke would not fire, so the girl
                // animation is toggled at once. Otherwise it is delayed 0.2 s of game time. The
                // comparison is exact, so a timeScale of 0.01 still takes the delayed path and
                // waits 20 real seconds for 0.2 game seconds.
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[65].SetActive(true);
                break;
            case InGameBoardingIDs.achievementClaimBtn:
                // Adds a Canvas to handTapObject, making it a nested canvas with its own canvas
                // settings. selectAnExteriorItem below does the same, and each call adds a new
                // component.
                handTapObject.AddComponent<Canvas>();
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;

                // string.Equals is an ordinal, case-sensitive comparison, so only the exact value
                // Arabic takes this branch. A null Global.oldLanguageSelected would throw here.
                if (Global.oldLanguageSelected.Equals("Arabic"))
                {
                    // Each claim button is looked up by name and toggled only when it is found. A
                    // missing button is skipped instead of throwing: the Arabic button is shown
                    // and the standard one hidden.
                    if (inGameOnBoardingObjs[66].transform.Find("Claim_Button_Arabic") != null)
                    {
                        inGameOnBoardingObjs[66].transform.Find("Claim_Button_Arabic").gameObject.SetActive(true);
                    }

                    if (inGameOnBoardingObjs[66].transform.Find("Claim_Button") != null)
                    {
                        inGameOnBoardingObjs[66].transform.Find("Claim_Button").gameObject.SetActive(false);
                    }

                    // These two lookups are not null-checked, unlike the buttons above. Both named
                    // children must exist under entry 66, or the step throws before the panel is
                    // activated.
                    Transform girlObjectLeft = inGameOnBoardingObjs[66].transform.Find("Girl Object_Left").gameObject.transform;

                    Transform girlObjectLeftArabic = inGameOnBoardingObjs[66].transform.Find("Girl Object_Left_Arabic").gameObject.transform;

                    // Copies local position, scale and rotation from the Arabic reference object
                    // onto the live left girl, so the girl takes the Arabic layout.
                    girlObjectLeft.localPosition = girlObjectLeftArabic.localPosition;
                    girlObjectLeft.localScale = girlObjectLeftArabic.localScale;
                    girlObjectLeft.localRotation = girlObjectLeftArabic.localRotation;

                    // Halves PopupBg's x and y scale and keeps z at 1.
                    inGameOnBoardingObjs[66].transform.Find("PopupBg").gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 1);

                    Transform tappingHandRight = inGameOnBoardingObjs[66].transform.Find("Tapping_Hand_Right").gameObject.transform;

                    Transform tappingHandRightArabic = inGameOnBoardingObjs[66].transform.Find("Tapping_Hand_Right_Arabic").gameObject.transform;

                    // The hand takes the reference object's local position and scale; its rotation
                    // is left unchanged.
                    tappingHandRight.localPosition = tappingHandRightArabic.localPosition;
                    tappingHandRight.localScale = tappingHandRightArabic.localScale;
                }
                else
                {
                    // Non-Arabic languages get the reverse button state: the Arabic button hidden
                    // and the standard one shown. The girl, popup and hand transforms are not
                    // touched in this branch.
                    if (inGameOnBoardingObjs[66].transform.Find("Claim_Button_Arabic") != null)
                    {
                        inGameOnBoardingObjs[66].transform.Find("Claim_Button_Arabic").gameObject.SetActive(false);
                    }

                    if (inGameOnBoardingObjs[66].transform.Find("Claim_Button") != null)
                    {
                        inGameOnBoardingObjs[66].transform.Find("Claim_Button").gameObject.SetActive(true);
                    }
                }

                // Activated last, after its children have been arranged for the current language.
                inGameOnBoardingObjs[66].SetActive(true);
                break;
            case InGameBoardingIDs.missionTapHereMsg1:
                if (Time.timeScale == 0.0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[67].SetActive(true);
                break;
            case InGameBoardingIDs.missionTapHereMsg2:
                if (Time.timeScale == 0.0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[68].SetActive(true);
                break;
            case InGameBoardingIDs.tapHereForExteriorUpgrade:
                Global.isTapped = false;
                if (!inGameOnBoardingObjs[80].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[80].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[80].SetActive(true);
                break;
            case InGameBoardingIDs.selectAnExteriorItem:
                handTapObject.AddComponent<Canvas>();
                // The exterior steps raise onBoardingPlaying, and this one also gives the hand its
                // own Canvas, as achievementClaimBtn does.
                onBoardingPlaying = true;
                Global.isTapped = false;
                if (!inGameOnBoardingObjs[81].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[81].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[81].SetActive(true);
                break;
            case InGameBoardingIDs.purchaseExteriorItem:
                onBoardingPlaying = true;
                Global.isTapped = false;
                if (!inGameOnBoardingObjs[82].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[82].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[82].SetActive(true);
                break;
            case InGameBoardingIDs.waitForExteriorItemDelivery:
                onBoardingPlaying = true;
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                // Both delivery steps make sure the parent of entry 80, the exterior-upgrade
                // hint's container, is active before showing their own entry's parent and the
                // entry itself.
                if (!inGameOnBoardingObjs[80].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[80].transform.parent.gameObject.SetActive(true);
                }
                if (!inGameOnBoardingObjs[83].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[83].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[83].SetActive(true);
                break;
            case InGameBoardingIDs.instantExteriorItemDelivery:
                onBoardingPlaying = true;
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                if (!inGameOnBoardingObjs[80].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[80].transform.parent.gameObject.SetActive(true);
                }
                if (!inGameOnBoardingObjs[84].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[84].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[84].SetActive(true);
                break;
            case InGameBoardingIDs.statsEarningInfo:
                Global.isTapped = false;
                if (!inGameOnBoardingObjs[86].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[86].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[86].SetActive(true);
                break;
            case InGameBoardingIDs.buyExteriorUpgrades:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                if (!inGameOnBoardingObjs[89].transform.parent.gameObject.activeSelf)
                {
                    inGameOnBoardingObjs[89].transform.parent.gameObject.SetActive(true);
                }
                inGameOnBoardingObjs[89].SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzatapOnTheBaseMsg:
                // Entries 90, 91 and 92 open the round pizza tutorial together. The following
                // pizza steps mostly toggle the drag animation and show one entry each.
                inGameOnBoardingObjs[90].transform.gameObject.SetActive(true);
                inGameOnBoardingObjs[91].transform.gameObject.SetActive(true);
                inGameOnBoardingObjs[92].transform.gameObject.SetActive(true);                
                break;
            case InGameBoardingIDs.roundPizzaAddSomeCheeseMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[93].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzaReadyForBakingMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[94].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[95].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzaIsBakingMsg:
                // The baking and collect-money steps hide the drag animator's parent without
                // toggling the drag animation.
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                inGameOnBoardingObjs[96].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzaIsDoneBakingMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[97].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzaReadyToServeMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[98].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.roundPizzacollectMoneyMsg:
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                inGameOnBoardingObjs[99].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.chickenWingsCookingMsg:
                inGameOnBoardingObjs[100].transform.gameObject.SetActive(true);
                inGameOnBoardingObjs[101].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvanceBakeMsg:
                inGameOnBoardingObjs[102].transform.gameObject.SetActive(true);
                inGameOnBoardingObjs[103].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[104].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[105].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvanceDragMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[106].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvancewaitMsg:
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                inGameOnBoardingObjs[107].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvanceReadyMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[108].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[109].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.pizzaInAdvanceAnotherCustomerMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[110].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaBaseSelectMsg:
                inGameOnBoardingObjs[111].transform.gameObject.SetActive(true);
                inGameOnBoardingObjs[112].transform.gameObject.SetActive(true);                
                break;
            case InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[113].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[114].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.putOliveOnPizza:
                // putOliveOnPizza neither toggles the drag animation nor changes any flag; it only
                // shows entry 115.
                inGameOnBoardingObjs[115].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[116].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaDragMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[117].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaWaitMsg:
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                inGameOnBoardingObjs[118].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[119].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg:
                ToggleDragAnimation();
                inGameOnBoardingObjs[120].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.takeATripOnCruiseRoyaleMsg:
                // Both cruise messages set the back flag and show their entry. The second one uses
                // entry 259, far from 121.
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[121].SetActive(true);
                break;
            case InGameBoardingIDs.takeATripOnCruiseRoyaleMsg2:
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[259].SetActive(true);
                break;
            case InGameBoardingIDs.LevelResultHandOnBoarding:
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[260].SetActive(true);
                break;
            case InGameBoardingIDs.LevelSelectionTapLevel1:
                MenuSystem.isBackDisabled = true;
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[261].SetActive(true);
                // Subscribes to the first location topic and unsubscribes from the other fourteen,
                // one call per topic with a one-element array. After this step the requested state
                // among these fifteen topics is subscribed to the first one only.
                TopicsManager.GetInstance().SubscribeToTopic("location_unlocked_1_pasta");
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_2_pizza" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_3_texmex" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_4_baker" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_5_sandwich" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_6_oriental" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_7_bbq" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_8_breakfast" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_9_waffle" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_10_icecream" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_11_bubbletea" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_12_fishnchips" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_13_bratwurst" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_14_tapas" });
                TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "location_unlocked_15_space" });
                break;
            case InGameBoardingIDs.LevelSelectionTapLevel1Again:
                inGameOnBoardingObjs[262].SetActive(true);
                // LevelSelection must be a component on MenuSystem.instance's GameObject. This
                // step disables its scroll rect but does not set MenuSystem.isBackDisabled, unlike
                // LevelSelectionTapLevel2 below.
                MenuSystem.instance.GetComponent<LevelSelection>().levelSelectionScrollRect.enabled = false;
                break;
            case InGameBoardingIDs.LevelSelectionTapLevel2:
                MenuSystem.isBackDisabled = true;
                inGameOnBoardingObjs[263].SetActive(true);
                MenuSystem.instance.GetComponent<LevelSelection>().levelSelectionScrollRect.enabled = false;
                break;
            case InGameBoardingIDs.tapOnForSaleButton:
                inGameOnBoardingObjs[122].transform.gameObject.SetActive(true);
                break;
            case InGameBoardingIDs.customerOrderMashPotato:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[123].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnMashPotato:
                // The mash potato drag toggles here and again in serveMashPotatoToCustomer.
                // dragMashPotatoToPlate in between does not toggle.
                ToggleDragAnimation();
                Global.isTapped = false;
                inGameOnBoardingObjs[124].SetActive(true);
                break;
            case InGameBoardingIDs.dragMashPotatoToPlate:
                Global.isTapped = false;
                inGameOnBoardingObjs[125].SetActive(true);
                break;
            case InGameBoardingIDs.serveMashPotatoToCustomer:
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                Global.isTapped = false;
                inGameOnBoardingObjs[126].SetActive(true);
                break;
            case InGameBoardingIDs.timeToBBQ:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[127].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnPorkChop:
                Global.isTapped = false;
                inGameOnBoardingObjs[128].SetActive(true);
                break;
            case InGameBoardingIDs.porkChopCooking:
                Global.isTapped = false;
                inGameOnBoardingObjs[129].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnPlate:
                Global.isTapped = false;
                inGameOnBoardingObjs[130].SetActive(true);
                break;
            case InGameBoardingIDs.dragPorkChopOnPlate:
                Global.isTapped = false;
                // The pork chop sequence mirrors the mash potato one: the drag starts on the plate
                // step and the serve step hides the animator's parent before toggling again.
                ToggleDragAnimation();
                inGameOnBoardingObjs[131].SetActive(true);
                break;
            case InGameBoardingIDs.servePorkChopToCustomer:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[132].SetActive(true);
                break;
            case InGameBoardingIDs.grilledCornIntro:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[133].SetActive(true);
                break;
            case InGameBoardingIDs.macNCheeseOvenReady:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[134].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnOven:
                Global.isTapped = false;
                inGameOnBoardingObjs[135].SetActive(true);
                break;
            case InGameBoardingIDs.waitForMacNCheeseCooking:
                Global.isTapped = false;
                inGameOnBoardingObjs[136].SetActive(true);
                break;
            case InGameBoardingIDs.canPutRootBeerOnMacNCheese:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[137].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnRootBeer:
                Global.isTapped = false;
                // tapOnRootBeer, like tapOnGrilledPotatos below, hides the drag animator's parent
                // before toggling, even though it is a tap step rather than a serving step.
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[138].SetActive(true);
                break;
            case InGameBoardingIDs.rootBeerOnThePlate:
                Global.isTapped = false;
                inGameOnBoardingObjs[139].SetActive(true);
                break;
            case InGameBoardingIDs.serveRootBeerToCustomer:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[140].SetActive(true);
                break;
            case InGameBoardingIDs.cornDogFryerAvailable:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[141].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnCornDogFryer:
                Global.isTapped = false;
                inGameOnBoardingObjs[142].SetActive(true);
                break;
            case InGameBoardingIDs.waitForCornDogCooking:
                Global.isTapped = false;
                inGameOnBoardingObjs[143].SetActive(true);
                break;
            case InGameBoardingIDs.tapOnGrilledPotatos:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[144].SetActive(true);
                break;
            case InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate:
                Global.isTapped = false;
                inGameOnBoardingObjs[145].SetActive(true);
                break;
            case InGameBoardingIDs.serveCornDogToCustomer:
                Global.isTapped = false;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                ToggleDragAnimation();
                inGameOnBoardingObjs[146].SetActive(true);
                break;
            case InGameBoardingIDs.FirstCustomerInWaffleStreet:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[168].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnWaffleMaker:
                Global.isTapped = false;
                inGameOnBoardingObjs[169].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForWaffleToCook:
                Global.isTapped = false;
                inGameOnBoardingObjs[170].SetActive(true);
                break;
            case InGameBoardingIDs.DragWaffleToTable:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[171].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceWaffleOnTable:
                Global.isTapped = false;
                inGameOnBoardingObjs[172].SetActive(true);
                break;
            case InGameBoardingIDs.DragChocolateSyrup:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[173].SetActive(true);
                break;
            case InGameBoardingIDs.DragChocolateSyrupOnWaffle:
                Global.isTapped = false;
                inGameOnBoardingObjs[174].SetActive(true);
                break;
            case InGameBoardingIDs.WaffleIsReady:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                // WaffleIsReady is a timed, skippable message that hides the drag animator's
                // parent without toggling the drag animation. DishReady_level15 repeats the same
                // pattern.
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                inGameOnBoardingObjs[175].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnWafflePlate:
                Global.isTapped = false;
                inGameOnBoardingObjs[176].SetActive(true);
                break;
            case InGameBoardingIDs.DragWaffleToPlate:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[177].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceWaffleOnPlate:
                Global.isTapped = false;
                inGameOnBoardingObjs[178].SetActive(true);
                break;
            case InGameBoardingIDs.ServeWaffleToCustomer:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[179].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnIceCreamAgain:
                Global.isTapped = false;
                inGameOnBoardingObjs[180].SetActive(true);
                break;
            case InGameBoardingIDs.DragBlueberrySyrup:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[181].SetActive(true);
                break;
            case InGameBoardingIDs.DragBlueberrySyrupOnTable:
                Global.isTapped = false;
                inGameOnBoardingObjs[182].SetActive(true);
                break;
            case InGameBoardingIDs.DragIceCreamDishToCustomer:
                Global.isTapped = false;
                inGameOnBoardingObjs[183].SetActive(true);
                break;
            case InGameBoardingIDs.DomePlate:
                // DomePlate raises disableTimer along with the usual timed, skippable setup.
                disableTimer = true;
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[184].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnIceCream_Level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[185].SetActive(true);
                break;
            case InGameBoardingIDs.PrepareSomeWaffle_Level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[186].SetActive(true);
                break;
            case InGameBoardingIDs.WaitWaffleForCooking_Level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[187].SetActive(true);
                break;
            case InGameBoardingIDs.DragWaffleOnTable_Level15:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[188].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceWaffleToTable_Level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[189].SetActive(true);
                break;
            case InGameBoardingIDs.DragStrawberySyrupOnTable_Level15:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[190].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[191].SetActive(true);
                break;
            case InGameBoardingIDs.DishReady_level15:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                if (dragAnimator != null)
                {
                    dragAnimator.transform.parent.gameObject.SetActive(false);
                }
                inGameOnBoardingObjs[192].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnPlateChuck_level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[193].SetActive(true);
                break;
            case InGameBoardingIDs.DragWaffleToPlate_level15:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[194].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceWaffleOnPlate_level15:
                Global.isTapped = false;
                inGameOnBoardingObjs[195].SetActive(true);
                break;
            case InGameBoardingIDs.YouWillGet3QuestsEveryday:
                // The quest messages use the unscaled clock, so their timing still advances if
                // time is stopped while the quest screen is open.
                startTimer = Time.unscaledTime;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[197].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnTheTrohpyToSeeYourQuests:
                inGameOnBoardingObjs[198].SetActive(true);
                break;
            case InGameBoardingIDs.EachQuestBarShows:
                startTimer = Time.unscaledTime;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[199].SetActive(true);
                break;
            case InGameBoardingIDs.QuestResetsAfter24hr:
                startTimer = Time.unscaledTime;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[200].SetActive(true);
                break;
            case InGameBoardingIDs.EachQuestBarShowsOffline:
                startTimer = Time.unscaledTime;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                // EachQuestBarShowsOffline uses entry 203, after the 199 to 202 used by its
                // neighbours. ServeWaffleToCustomer_level15 below uses 196. Index order does not
                // follow the order of the cases.
                inGameOnBoardingObjs[203].SetActive(true);
                break;
            case InGameBoardingIDs.GreatWorkCompletedFirstQuest:
                startTimer = Time.unscaledTime;
                Global.isTapped = false;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[201].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnTheTrophyToClaimYour1stQuest:
                inGameOnBoardingObjs[202].SetActive(true);
                break;
            case InGameBoardingIDs.ServeWaffleToCustomer_level15:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[196].SetActive(true);
                break;
            case InGameBoardingIDs.WelcomeToTheFloatingIslands:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[204].SetActive(true);
                // disableTimer is raised after the overlay is activated. In the other opening
                // steps that raise it, it is also set within the same case, so it is already in
                // place when the method returns.
                disableTimer = true;
                break;
            case InGameBoardingIDs.TapOnTheCandyFlossIceCreamMaker:
                Global.isTapped = false;
                inGameOnBoardingObjs[205].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForCandyFloss:
                Global.isTapped = false;
                inGameOnBoardingObjs[206].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnCandyFlossWafer:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[207].SetActive(true);
                break;
            case InGameBoardingIDs.DropTheWaferConeOnTheSlot:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[208].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnTheIceCreamMakerButtonStart:
                Global.isTapped = false;
                inGameOnBoardingObjs[209].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnTheIceCreamMakerButtonStop:
                Global.isTapped = false;
                inGameOnBoardingObjs[210].SetActive(true);
                break;
            case InGameBoardingIDs.ShowIceCreamOverflowMsg:
                Global.isTapped = false;
                startTimer = Time.time;
                // The overflow and melt messages stamp the scaled clock but are not marked
                // skippable.
                inGameOnBoardingObjs[211].SetActive(true);
                break;
            case InGameBoardingIDs.ShowIceCreamMeltMsg:
                startTimer = Time.time;
                Global.isTapped = false;
                inGameOnBoardingObjs[212].SetActive(true);
                break;
            case InGameBoardingIDs.AddSourPatch:
                Global.isTapped = false;
                inGameOnBoardingObjs[213].SetActive(true);
                break;
            case InGameBoardingIDs.PickTheSourPatch:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[214].SetActive(true);
                break;
            case InGameBoardingIDs.DropTheSourPatchOnIceCream:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[215].SetActive(true);
                break;
            case InGameBoardingIDs.ServeIceCreamToCustomer:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[216].SetActive(true);
                break;
            // Written on one line but the same shape as the others: a scaled stamp, the tap flag
            // cleared and entry 217 shown, with skippability left unchanged.
            case InGameBoardingIDs.ShowFridgeOnboarding: startTimer = Time.time; Global.isTapped = false; inGameOnBoardingObjs[217].SetActive(true); break;
            case InGameBoardingIDs.LetsmakeBubbleTea:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[218].SetActive(true);
                disableTimer = true;
                break;
            case InGameBoardingIDs.TapOnLimematcha:
                Global.isTapped = false;
                inGameOnBoardingObjs[219].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForLimeJuice:
                Global.isTapped = false;
                inGameOnBoardingObjs[220].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnglass:
                Global.isTapped = false;
                inGameOnBoardingObjs[221].SetActive(true);
                break;
            case InGameBoardingIDs.DragLimemtchaOnGlass:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[222].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceLimematchaOnGlass:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[223].SetActive(true);
                break;
            case InGameBoardingIDs.CustomerWantsSomeBoba:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[224].SetActive(true);
                // CustomerWantsSomeBoba repeats the bubble-tea opener: timed, skippable and with
                // disableTimer raised.
                disableTimer = true;
                break;
            case InGameBoardingIDs.TapAndHoldOnBoba:
                Global.isTapped = false;
                inGameOnBoardingObjs[225].SetActive(true);
                break;
            case InGameBoardingIDs.WhileHolding:
                Global.isTapped = false;
                inGameOnBoardingObjs[226].SetActive(true);
                break;
            case InGameBoardingIDs.DragBobaToGlass:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[227].SetActive(true);
                break;
            case InGameBoardingIDs.WhiledragingBoba:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[228].SetActive(true);
                break;
            case InGameBoardingIDs.DragWhippedcream:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[229].SetActive(true);
                break;
            case InGameBoardingIDs.PlaceWhippedCream:
                ToggleDragAnimation();
                Global.isTapped = false;
                inGameOnBoardingObjs[230].SetActive(true);
                break;
            case InGameBoardingIDs.ServerLimeTeaToCustomer:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[231].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnPretzelOven:
                Global.isTapped = false;
                inGameOnBoardingObjs[232].SetActive(true);
                break;
            case InGameBoardingIDs.FirstCustomerFishAndChips:
                Global.isTapped = false;
                startTimer = Time.time;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[233].SetActive(true);
                // FirstCustomerFishAndChips follows the same opener shape, and the fish steps
                // after it each clear the tap flag and show one entry.
                disableTimer = true;
                break;
            case InGameBoardingIDs.TapOnCod:
                Global.isTapped = false;
                inGameOnBoardingObjs[234].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnbeerBatter:
                Global.isTapped = false;
                inGameOnBoardingObjs[235].SetActive(true);
                break;
            case InGameBoardingIDs.WaitForFryCod:
                Global.isTapped = false;
                inGameOnBoardingObjs[236].SetActive(true);
                break;
            case InGameBoardingIDs.TapOnPlateFishAndChips:
                Global.isTapped = false;
                inGameOnBoardingObjs[237].SetActive(true);
                break;
            case InGameBoardingIDs.DragCodToPlateAndServeItToCustomer:
                Global.isTapped = false;
                ToggleDragAnimation();
                inGameOnBoardingObjs[238].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestEnable:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[272].SetActive(true);
                // Sets Global.isDailyQuestOpenFromOnBoarding, and the quest-introduction analytics
                // event is sent on every display of this step.
                Global.isDailyQuestOpenFromOnBoarding = true;
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.quest_ftue_introduction);
                break;
            case InGameBoardingIDs.dailyQuestScroller:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                // The daily-quest walkthrough sets Global.isTapped to true rather than clearing
                // it, the opposite of most steps.
                Global.isTapped = true;
                // Time.realtimeSinceStartup, like unscaledTime, ignores Time.timeScale, so the
                // stamp works while the quest screen has time stopped.
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                // Hides the previous quest step before showing entry 273. Each later step in this
                // chain hides its own predecessor in the same way.
                HideInGameOnBoarding(InGameBoardingIDs.dailyQuestEnable);
                inGameOnBoardingObjs[273].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestRewardSection:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    // From this step on, most quest steps delay the girl animation by 0.01 s
                    // instead of 0.2 s when time is running.
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = true;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                HideInGameOnBoarding(InGameBoardingIDs.dailyQuestScroller);
                inGameOnBoardingObjs[274].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestGrandRewardSection:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = true;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                HideInGameOnBoarding(InGameBoardingIDs.dailyQuestRewardSection);
                inGameOnBoardingObjs[275].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestTimer:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = true;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                HideInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardSection);
                inGameOnBoardingObjs[276].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestGoto:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                // dailyQuestGoto ends the chain of tapped, timed steps: it clears the tap flag,
                // takes no timestamp, and stays non-skippable unless an earlier step set the flag.
                Global.isTapped = false;
                HideInGameOnBoarding(InGameBoardingIDs.dailyQuestTimer);
                inGameOnBoardingObjs[277].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestClaimEnable:
                Global.isDailyQuestOpenFromOnBoarding = true;
                Global.isTapped = false;
                inGameOnBoardingObjs[278].SetActive(true);
                // Here the girl animation is started after the panel is activated, the reverse of
                // the order used in most quest steps.
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                break;
            case InGameBoardingIDs.dailyQuestClaim:
                Global.isTapped = false;
                inGameOnBoardingObjs[279].SetActive(true);

                // Counts entry 279's children so the language-specific message box can be picked
                // from the end of the child list.
                var msgBoxMasterChild = inGameOnBoardingObjs[279].transform.childCount;

                if (Global.oldLanguageSelected.Equals("Arabic"))
                {
                    // For Arabic the last child is shown; the other branch shows the second to
                    // last. With 5 children, index 4 is shown for Arabic and index 3 otherwise.
                    // Fewer than 2 children would throw in the other branch.
                    inGameOnBoardingObjs[279].transform.GetChild(msgBoxMasterChild - 1).gameObject.SetActive(true);

                    Transform girlObjectRight = inGameOnBoardingObjs[279].transform.Find("Girl Object_Right").gameObject.transform;

                    Transform girlObjectRightArabic = inGameOnBoardingObjs[279].transform.Find("Girl Object_Right_Arabic").gameObject.transform;

                    girlObjectRight.localPosition = girlObjectRightArabic.localPosition;
                    girlObjectRight.localScale = girlObjectRightArabic.localScale;
                    girlObjectRight.localRotation = girlObjectRightArabic.localRotation;

                    // Halves PopupBg's x and y, then resets PopupBg's first child to full scale.
                    inGameOnBoardingObjs[279].transform.Find("PopupBg").gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                    inGameOnBoardingObjs[279].transform.Find("PopupBg").gameObject.transform.GetChild(0).localScale = new Vector3(1, 1, 1); /*to scale up for arabic*/

                    Transform tappingHandRightLeft = inGameOnBoardingObjs[279].transform.Find("Tapping_Hand_Left").gameObject.transform;

                    Transform tappingHandLeftArabic = inGameOnBoardingObjs[279].transform.Find("Tapping_Hand_Left_Arabic").gameObject.transform;

                    // Copies local position and scale from the Arabic reference hand onto the live
                    // left hand; rotation is not copied.
                    tappingHandRightLeft.localPosition = tappingHandLeftArabic.localPosition;
                    tappingHandRightLeft.localScale = tappingHandLeftArabic.localScale;
                }
                else
                {
                    inGameOnBoardingObjs[279].transform.GetChild(msgBoxMasterChild - 2).gameObject.SetActive(true);
                }

                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                // The first-quest-completed event is sent on every display of this step, after the
                // girl animation is started or scheduled.
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.quest_ftue_first_quest_completed);
                break;
            case InGameBoardingIDs.dailyQuestClaim_ins1:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = true;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                // The two claim instruction steps restamp the real-time clock and set the tap
                // flag, but do not hide an earlier step.
                inGameOnBoardingObjs[280].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestClaim_ins2:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = true;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[281].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestProgressRewardClaimOpen:
                Global.isDailyQuestOpenFromOnBoarding = true;
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[282].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestProgressRewardClaim:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .01f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[283].SetActive(true);
                // The weekly-reward event is sent each time this step is shown, with no guard
                // flag.
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.quest_ftue_weekly_reward_qualified);
                break;
            case InGameBoardingIDs.dailyQuestGrandRewardClaimOpen:
                Global.isDailyQuestOpenFromOnBoarding = true;
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                inGameOnBoardingObjs[284].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestGrandRewardInstruction:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                // dailyQuestGrandRewardInstruction shows entry 286, while
                // dailyQuestGrandRewardIns_2 below shows 285, so the entries are in reverse order
                // to the steps.
                inGameOnBoardingObjs[286].SetActive(true);
                break;
            case InGameBoardingIDs.dailyQuestGrandRewardIns_2:
                if (Time.timeScale == 0f)
                {
                    ToggleGirlAnimation();
                }
                else
                {
                    Invoke("ToggleGirlAnimation", .2f);
                }
                Global.isTapped = false;
                startTimer = Time.realtimeSinceStartup;
                onBoardingIsSkippable = true;
                inGameOnBoardingObjs[285].SetActive(true);
                break;
        }
        
        // Runs for every ID after its case has activated its overlay. Both calls take the ID as a
        // parameter rather than reading currentBoardingID.
        SetOnboadingGirlAndHandPosition(id);
        SetHandTapPosition(id);
        
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState) {
		}
    }
}
