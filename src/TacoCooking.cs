/*
 * Runs one taco cooker through a tick-driven cycle. Start picks the item and cooking time from the
 * cooker ID, using either the fixed auto-cooker setup or the city's appliance upgrade level, and
 * sets the sprites to match. StartCooking moves a raw (manual) or empty (auto) cooker into cooking
 * and subscribes cookingTimer to GamePlayTimer.scaledTimerEvent, which counts cTime down once per
 * tick. At zero, a manual cooker turns cooked and starts the burn countdown in burnTimer, while an
 * auto cooker instead slides its cooked item to the pickup position. ResetAppliance returns the
 * cooker to empty, and an auto cooker then begins its next batch at once.
 */
using System.Collections;
using UnityEngine;

public class TacoCooking : MonoBehaviour
{
	/// <summary>
	/// This class never sets raw_ready or been_used itself, yet manual cooking only starts once
	/// cookerState is raw_ready.
	/// </summary>
	public enum e_cookerState
	{
		empty,
		raw_ready,
		cooking,
		cooked,
		burnt,
		been_used,
		// The kitchen takes a tortilla only on an idle cooker, which it calls none and this class empty.
		none = empty
	}

	public enum e_TacoCookerState
	{
		autoCooker,
		notAutoCooker
	}

	public enum e_cooking
	{
		hardShellTaco,
		bowltaco
	}

	/// <summary>
	/// Chooses the item and the upgrade slot in Start. With the auto cooker, 0 is hard shell and 1
	/// is bowl; otherwise 0–3 are hard shell and 4–7 are bowl. Any other ID leaves cookingTime at 0
	/// and the item at hardShellTaco.
	/// </summary>
	public int tacoCookerID;

	private int upgradeLevel;

	private int cookingTime;

	private int burnTime;

	/// <summary>
	/// Ticks left until cooked. It is set from cookingTime when cooking starts and drops by one per
	/// scaledTimerEvent tick.
	/// </summary>
	public int cTime;

	/// <summary>
	/// Ticks left until a cooked item burns; StartBurning resets it from Global.dishBurnTime.
	/// </summary>
	public int bTime;

	/// <summary>
	/// While true, the burn countdown pauses; ResetAppliance clears it.
	/// </summary>
	public bool isInHand;

	/// <summary>
	/// On a manual cooker these lights are indexed by the appliance upgrade level; an auto cooker
	/// uses only index 0. Red is lit while cooking, and green when idle or done.
	/// </summary>
	public GameObject[] redLight;

	public GameObject[] greenLight;

	public GameObject[] hardShellTakoFryerFront;

	public GameObject rawObjectRef;

	public GameObject cookingObjectRef;

	public GameObject cookedObjectRef;

	public GameObject burnedObjectRef;

	public GameObject defaultObjRef;

	public HardShellTacoCookerAnimator tacoCookingAnimatorRef;

	public Transform autoCookerStartPos;

	public Transform autoCookerEndPos;

	public float autoCookerMoveSpeed;

	public e_cookerState cookerState;

	public e_cooking cookingItem;

	public e_TacoCookerState typeOfCooker = e_TacoCookerState.notAutoCooker;

	/// <summary>
	/// Appliance upgrade entry read in Start: slot 0 for hard shell cookers and slot 5 for bowl
	/// cookers. Only the manual path assigns it, and every manual-path light index goes through its
	/// upgradeLevel.
	/// </summary>
	private ApplianceUpgrade au;

	private void Start()
	{
		cookerState = e_cookerState.empty;
		if (Global.IsAutoCookerEnabledForTacoStreet)
		{
			typeOfCooker = e_TacoCookerState.autoCooker;
			switch (tacoCookerID)
			{
			case 0:
				cookingItem = e_cooking.hardShellTaco;
				// The auto cooker time is fixed at 3 ticks whatever the upgrades: burning starts
				// the animator at the second tick and the item is ready at the third.
				cookingTime = 3;
				break;
            case 1:
                cookingItem = e_cooking.bowltaco;
                cookingTime = 3;
                break;
            }
		}
		else
		{
			switch (tacoCookerID)
			{
			case 0:
			case 1:
			case 2:
			case 3:
				cookingItem = e_cooking.hardShellTaco;
				au = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
				// Cooking time follows the current level, e.g. level 2 reads preprationTime[2].
				cookingTime = au.preprationTime[au.upgradeLevel];
				// All four front-layer objects get the current level's sprite, but only the one
				// matching the level is activated below, so the level has to fall in 0–3.
				for(int i = 0; i <4; i++)
										{

                    hardShellTakoFryerFront[i].GetComponent<SpriteRenderer>().sprite = TacoKitchenManager.instance.appliance_HardShellTacoMaker_FrontLayer_SpriteDetails[au.upgradeLevel].sprite;
										}

				hardShellTakoFryerFront[au.upgradeLevel].SetActive(true);
				greenLight[au.upgradeLevel].SetActive(true);
				// Ingredient sprites follow the level of ingredient upgrade slot 0 for both item
				// types, while the burnt sprite is the same at every level.
				rawObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoRawInHardShellTaco_SpriteDetails [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite;
				cookingObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoRawInHardShellTaco_SpriteDetails [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite;
				cookedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoCookedInHardShellTaco_SpriteDetails [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite;
				burnedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoBurnedInHardShellTaco_SpriteDetails.sprite;
				break;
			case 4:
			case 5:
			case 6:
			case 7:
				cookingItem = e_cooking.bowltaco;
				au = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
				cookingTime = au.preprationTime[au.upgradeLevel];
				defaultObjRef.SetActive(true);
				greenLight[au.upgradeLevel].SetActive(true);
				// The bowl maker body shows the open sprite in the idle, raw, cooked and burnt
				// states, and the closed one only while cooking.
				defaultObjRef.transform.GetComponent<SpriteRenderer>().sprite = TacoKitchenManager.instance.appliance_BowlTacoMaker_Open_SpriteDetails[au.upgradeLevel].sprite;
				rawObjectRef.transform.GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.appliance_BowlTacoMaker_Open_SpriteDetails [au.upgradeLevel].sprite;
				cookingObjectRef.transform.GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.appliance_BowlTacoMaker_Close_SpriteDetails [au.upgradeLevel].sprite;
				cookedObjectRef.transform.GetComponent<SpriteRenderer>().sprite = TacoKitchenManager.instance.appliance_BowlTacoMaker_Open_SpriteDetails [au.upgradeLevel].sprite;
				burnedObjectRef.transform.GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.appliance_BowlTacoMaker_Open_SpriteDetails [au.upgradeLevel].sprite;
				rawObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoRawInBowlTaco_SpriteDetails [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite;
				cookedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoCookedInBowlTaco_SpriteDetails [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite;
				burnedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =TacoKitchenManager.instance.ingredient_TacoBurnedInBowlTaco_SpriteDetails.sprite;
				break;
			}
		}
	}

	private IEnumerator cooking()
	{
		// A manual cooker cooks only from raw_ready; a call in any other state changes nothing.
		if (typeOfCooker == e_TacoCookerState.notAutoCooker)
		{
			if (cookerState == e_cookerState.raw_ready)
			{
				switch (cookingItem)
				{
				case e_cooking.hardShellTaco:
				{
					// During onboarding, a hard shell starts only on the WaitFortacoToBeReady
					// step, which it then replaces with the TapOnPlates hint; at any other step
					// the call is ignored.
					if (OnBoarding.instance.onBoardingPlaying)
					{
						if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitFortacoToBeReady)
						{
							cTime = cookingTime;
							cookerState = e_cookerState.cooking;
							redLight[au.upgradeLevel].SetActive(true);
							greenLight[au.upgradeLevel].SetActive(false);
							rawObjectRef.SetActive(false);
							// cookingTimer now runs once per tick. Since the state is already
							// cooking, a repeat call can't add a second subscription.
							GamePlayTimer.scaledTimerEvent += cookingTimer;
							cookingObjectRef.SetActive(true);
							// The cooker can't be tapped while it cooks or holds its result, until
							// ResetAppliance turns the collider back on.
							base.gameObject.GetComponent<BoxCollider>().enabled = false;
							SoundManager.instance.PlaySFX(SoundState.SFX_HARD_SHELL_TACOMAKER_COOKING);
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WaitFortacoToBeReady);
							OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnPlates);
						}
					}
					else
					{
						cTime = cookingTime;
						cookerState = e_cookerState.cooking;
						redLight[au.upgradeLevel].SetActive(true);
						greenLight[au.upgradeLevel].SetActive(false);
						rawObjectRef.SetActive(false);
						GamePlayTimer.scaledTimerEvent += cookingTimer;
						cookingObjectRef.SetActive(true);
						base.gameObject.GetComponent<BoxCollider>().enabled = false;
						SoundManager.instance.PlaySFX(SoundState.SFX_HARD_SHELL_TACOMAKER_COOKING);
					}
					break;
				}
				case e_cooking.bowltaco:
					cTime = cookingTime;
					cookerState = e_cookerState.cooking;
					redLight[au.upgradeLevel].SetActive(true);
					greenLight[au.upgradeLevel].SetActive(false);
					rawObjectRef.SetActive(false);
					GamePlayTimer.scaledTimerEvent += cookingTimer;
					cookingObjectRef.SetActive(true);
					base.gameObject.GetComponent<BoxCollider>().enabled = false;
					SoundManager.instance.PlaySFX(SoundState.SFX_WAFFLE_COOK);
					break;
				}
			}
		}
		else if (cookerState == e_cookerState.empty)
		{
			switch (cookingItem)
			{
			case e_cooking.hardShellTaco:
				cTime = cookingTime;
				cookerState = e_cookerState.cooking;
				redLight[0].SetActive(true);
				greenLight[0].SetActive(false);
				GamePlayTimer.scaledTimerEvent += cookingTimer;
				cookedObjectRef.GetComponent<BoxCollider>().enabled = false;
				break;
			case e_cooking.bowltaco:
				cTime = cookingTime;
				cookerState = e_cookerState.cooking;
				redLight[0].SetActive(true);
				greenLight[0].SetActive(false);
				GamePlayTimer.scaledTimerEvent += cookingTimer;
				cookedObjectRef.GetComponent<BoxCollider>().enabled = false;
				break;
			}
		}
		// All state changes happen before this first yield, so they are in place by the time
		// StartCoroutine returns; nothing runs after the wait.
		yield return new WaitForSeconds(0.1f);
	}

	public void StartCooking()
	{
		StartCoroutine(cooking());
	}

	private IEnumerator burning()
	{
		// One tick of the cooking countdown, started through cookingTimer.
		cTime--;
		// One tick before the end, the auto cooker's kitchen animator is enabled and rebound so it
		// replays from the start. E.g. cookingTime 3 counts 2, then 1 here, then 0 to finish.
		if (cTime == 1 && typeOfCooker == e_TacoCookerState.autoCooker)
		{
			switch (cookingItem)
			{
			case e_cooking.hardShellTaco:
				TacoKitchenManager.instance.autocookerAnimatorHardShell.enabled = true;
				TacoKitchenManager.instance.autocookerAnimatorHardShell.Rebind();
				break;
			case e_cooking.bowltaco:
				TacoKitchenManager.instance.autocookerAnimatorBowl.enabled = true;
				TacoKitchenManager.instance.autocookerAnimatorBowl.Rebind();
				break;
			}
			SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_TACO_START);
		}
		// Removing cookingTimer here is what ends the countdown; without it, later ticks would
		// keep driving cTime below zero.
		if (cTime <= 0)
		{
			if (typeOfCooker == e_TacoCookerState.notAutoCooker)
			{
				switch (cookingItem)
				{
				case e_cooking.hardShellTaco:
					cookingObjectRef.SetActive(false);
					GamePlayTimer.scaledTimerEvent -= cookingTimer;
					cookedObjectRef.SetActive(true);
					redLight[au.upgradeLevel].SetActive(false);
					greenLight[au.upgradeLevel].SetActive(true);
					// StartBurning sets the cooked state and starts the burn countdown.
					StartBurning();
					break;
				case e_cooking.bowltaco:
					GamePlayTimer.scaledTimerEvent -= cookingTimer;
					cookingObjectRef.SetActive(false);
					cookedObjectRef.SetActive(true);
					redLight[au.upgradeLevel].SetActive(false);
					greenLight[au.upgradeLevel].SetActive(true);
					StartBurning();
					break;
				}
				SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
			}
			else
			{
				// The auto path never starts a burn countdown. Its item becomes tappable only once
				// it reaches autoCookerEndPos.
				switch (cookingItem)
				{
				case e_cooking.hardShellTaco:
					GamePlayTimer.scaledTimerEvent -= cookingTimer;
					redLight[0].SetActive(false);
					greenLight[0].SetActive(true);
					cookedObjectRef.SetActive(true);
					cookerState = e_cookerState.cooked;
					StartCoroutine(StartMoving(cookedObjectRef, autoCookerStartPos, autoCookerEndPos, autoCookerMoveSpeed));
					break;
				case e_cooking.bowltaco:
					GamePlayTimer.scaledTimerEvent -= cookingTimer;
					redLight[0].SetActive(false);
					greenLight[0].SetActive(true);
					cookedObjectRef.SetActive(true);
					cookerState = e_cookerState.cooked;
					StartCoroutine(StartMoving(cookedObjectRef, autoCookerStartPos, autoCookerEndPos, autoCookerMoveSpeed));
					break;
				}
			}
		}
		yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Handler on scaledTimerEvent; each tick starts a fresh burning coroutine, and that coroutine
	/// does its work before its first yield.
	/// </summary>
	private void cookingTimer()
	{
		StartCoroutine(burning());
	}

	public void StartBurning()
	{
		// Burn time is counted in the same scaledTimerEvent ticks as cooking time.
		bTime = Global.dishBurnTime;
		cookerState = e_cookerState.cooked;
		GamePlayTimer.scaledTimerEvent += burnTimer;
	}

	private void burnTimer()
	{
		// The countdown stands still while the item is held or any onboarding is playing, so a
		// dish can't burn during a tutorial step.
		if (!isInHand && !OnBoarding.instance.onBoardingPlaying)
		{
			bTime--;
			if (bTime <= 0)
			{
				switch (cookingItem)
				{
				case e_cooking.hardShellTaco:
					GamePlayTimer.scaledTimerEvent -= burnTimer;
					cookerState = e_cookerState.burnt;
					cookedObjectRef.SetActive(false);
					burnedObjectRef.SetActive(true);
					break;
				case e_cooking.bowltaco:
					GamePlayTimer.scaledTimerEvent -= burnTimer;
					cookerState = e_cookerState.burnt;
					cookedObjectRef.SetActive(false);
					burnedObjectRef.SetActive(true);
					break;
				}
				SoundManager.instance.PlaySFX(SoundState.SFX_BURNT);
			}
		}
	}

	public void ResetAppliance()
	{
		// A manual cooker is left empty and tappable, waiting for raw input again. The child
		// sprite renderers of the cooked and burnt objects are re-enabled so the next batch shows.
		if (typeOfCooker == e_TacoCookerState.notAutoCooker)
		{
			switch (cookingItem)
			{
			case e_cooking.hardShellTaco:
				GamePlayTimer.scaledTimerEvent -= burnTimer;
				cookerState = e_cookerState.empty;
				cookedObjectRef.SetActive(false);
				cookedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
				burnedObjectRef.SetActive(false);
				burnedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
				base.gameObject.GetComponent<BoxCollider>().enabled = true;
				isInHand = false;
				break;
			case e_cooking.bowltaco:
				GamePlayTimer.scaledTimerEvent -= burnTimer;
				cookerState = e_cookerState.empty;
				cookedObjectRef.SetActive(false);
				cookedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
				burnedObjectRef.SetActive(false);
				burnedObjectRef.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
				defaultObjRef.SetActive(true);
				base.gameObject.GetComponent<BoxCollider>().enabled = true;
				isInHand = false;
				break;
			}
			return;
		}
		// An auto cooker snaps its item back to the start position, stops its animator and begins
		// the next batch at once, so it keeps cycling.
		switch (cookingItem)
		{
		case e_cooking.hardShellTaco:
			cookerState = e_cookerState.empty;
			cookedObjectRef.SetActive(false);
			cookedObjectRef.transform.GetComponent<SpriteRenderer>().enabled = true;
			cookedObjectRef.transform.localPosition = autoCookerStartPos.localPosition;
			TacoKitchenManager.instance.autocookerAnimatorHardShell.enabled = false;
			isInHand = false;
			break;
		case e_cooking.bowltaco:
			cookerState = e_cookerState.empty;
			cookedObjectRef.SetActive(false);
			cookedObjectRef.transform.GetComponent<SpriteRenderer>().enabled = true;
			cookedObjectRef.transform.localPosition = autoCookerStartPos.localPosition;
			TacoKitchenManager.instance.autocookerAnimatorBowl.enabled = false;
			isInHand = false;
			break;
		}
		// This goes ahead because cookerState was just set to empty, the only state from which an
		// auto cooker starts.
		StartCooking();
	}

	public void StopTimers()
	{
		// Removing a handler that isn't subscribed does nothing, so this can be called in any
		// state.
		GamePlayTimer.scaledTimerEvent -= burnTimer;
		GamePlayTimer.scaledTimerEvent -= cookingTimer;
	}

	/// <summary>
	/// Forces the cooked state with both timers removed, so the item neither finishes on its own
	/// schedule nor burns; the lights use index 0.
	/// </summary>
	public void FinishTacoCookingForOnBoarding()
	{
		StopTimers();
		SoundManager.instance.RemoveAllSFXFromList();
		cookerState = e_cookerState.cooked;
		cookedObjectRef.SetActive(true);
		burnedObjectRef.SetActive(false);
		cookingObjectRef.SetActive(false);
		rawObjectRef.SetActive(false);
		redLight[0].SetActive(false);
		greenLight[0].SetActive(true);
	}

	public IEnumerator StartMoving(GameObject item, Transform from, Transform end, float speed)
	{
		// The loop runs until the item sits exactly at end. Vector3.MoveTowards returns the target
		// once it is within one step, so the exact match is reached. E.g. speed 2 at 0.5 s per
		// frame moves 1 unit per frame.
		while (!end.localPosition.Equals(item.transform.localPosition))
		{
			float step = speed * Time.deltaTime;
			item.transform.localPosition = Vector3.MoveTowards(item.transform.localPosition, end.localPosition, step);
			yield return new WaitForEndOfFrame();
		}
		// This enables the collider on cookedObjectRef rather than on item, which is the same
		// object when burning makes the call.
		cookedObjectRef.GetComponent<BoxCollider>().enabled = true;
	}
}
