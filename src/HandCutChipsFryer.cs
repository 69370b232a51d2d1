using System.Collections;
using UnityEngine;

/// <summary>
/// The deep fryer of hand cut chips. StartNow fries one batch, which is ready after the deep fryer
/// appliance's preparation time at its upgrade level; the chips are then shown. Like the appetizer
/// station (PotatoWedgesManager), a tap while frying or while the chips still wait does nothing;
/// the fryer is free again once the chips have been taken (hidden).
/// </summary>
public class HandCutChipsFryer : MonoBehaviour
{
	public static HandCutChipsFryer instance;

	/// <summary>
	/// Index of the deep fryer in this city's appliance upgrade list.
	/// </summary>
	public int applianceIndex;

	/// <summary>
	/// The fried chips that the player takes.
	/// </summary>
	public GameObject chips;

	public bool isFrying;

	private void Awake()
	{
		instance = this;
	}

	public void StartNow()
	{
		if (isFrying || chips.activeSelf)
		{
			return;
		}
		ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceIndex];
		int time = appliance.preprationTime[appliance.upgradeLevel];
		isFrying = true;
		SoundManager.instance.PlaySFX(SoundState.SFX_FRYER_ON);
		StartCoroutine(Fry(time));
	}

	private IEnumerator Fry(int time)
	{
		yield return new WaitForSeconds(time);
		isFrying = false;
		chips.SetActive(true);
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
		}
	}
}
