using System.Collections;
using UnityEngine;

/// <summary>
/// One unit of the sausage maker. sausage is the raw sausage the unit puts out (the kitchen's
/// "SausageRaw_&lt;n&gt;" object for unit n), hidden while the unit is empty or working.
/// </summary>
[System.Serializable]
public class SausageMakerUnit
{
	public GameObject sausage;
	public bool isPreparing;
}

/// <summary>
/// The Alpine street (city 12) sausage maker: three units, each started by its own switch
/// ("Switch_1" to "Switch_3", AlpineKitchenManager.StartSausageUnit(1 to 3)). A started unit works
/// for the sausage maker appliance's preparation time at its upgrade level and then shows its raw
/// sausage, which the player taps to put it on a free grill pan. A unit takes no new start while it
/// works or while its sausage is still waiting to be taken; the kitchen hides the sausage when it
/// is taken, which frees the unit.
/// </summary>
public class SausageMaker : MonoBehaviour
{
	public static SausageMaker instance;

	public SausageMakerUnit[] sausageUnit;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Starts unit unitNo, counted from 1 as the switches are numbered.
	/// </summary>
	public void StartSausageUnit(int unitNo)
	{
		int i = unitNo - 1;
		SausageMakerUnit unit = sausageUnit[i];
		if (unit.isPreparing || unit.sausage.activeSelf)
		{
			return;
		}
		ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)UMApplianceID.alpineSausageMaker];
		int time = appliance.preprationTime[appliance.upgradeLevel];
		unit.isPreparing = true;
		SoundManager.instance.PlaySFX(SoundState.SFX_FRYER_ON);
		StartCoroutine(PrepareSausage(i, time));
	}

	private IEnumerator PrepareSausage(int i, int time)
	{
		yield return new WaitForSeconds(time);
		SausageMakerUnit unit = sausageUnit[i];
		unit.isPreparing = false;
		unit.sausage.SetActive(true);
		// The raw sausage takes the sprite of the sausage ingredient's upgrade level (slot 0), as the
		// auto cooker's ready sausage does.
		IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
		unit.sausage.GetComponent<SpriteRenderer>().sprite = AlpineKitchenManager.instance.sausageSprite[ingredientUpgrade.upgradeLevel];
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
		}

		// The bratwurst lesson waits on "it will take a moment" until a sausage is out, then asks
		// for a tap on it.
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ItWillTakeAMoment)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ItWillTakeAMoment);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.SausageIsNowReadyTapToCook);
		}
	}
}
