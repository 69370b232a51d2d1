using System.Collections;
using UnityEngine;

/// <summary>
/// The Alpine street (city 12) potato oven. A tap on it (AlpineKitchenManager.StartPotatoOven)
/// bakes one batch when canStartPotatoOven is set: after the oven appliance's preparation time at
/// its upgrade level the potatoes (potato, three slots) are shown. The oven takes no new batch
/// while it bakes or while any potato of the last batch is still showing. The kitchen hides the
/// potatoes and calls ResetpotatoOven when the street's progress is reset.
/// </summary>
public class PotatoOven : MonoBehaviour
{
	public static PotatoOven instance;

	public GameObject[] potato;

	public bool canStartPotatoOven = true;

	private bool isBaking;

	private void Awake()
	{
		instance = this;
	}

	private void Update()
	{
		// The oven is free again once it is not baking and every potato has been taken.
		if (!isBaking && !canStartPotatoOven)
		{
			bool anyPotato = false;
			for (int i = 0; i < potato.Length; i++)
			{
				if (potato[i].activeSelf)
				{
					anyPotato = true;
					break;
				}
			}
			canStartPotatoOven = !anyPotato;
		}
	}

	public void StartingPotatoOven()
	{
		canStartPotatoOven = false;
		isBaking = true;
		ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)UMApplianceID.alpineOven];
		int time = appliance.preprationTime[appliance.upgradeLevel];
		// SoundManager plays the oven loop in city 12 for this same preparation time.
		SoundManager.instance.PlaySFX(SoundState.SFX_OVEN);
		StartCoroutine(BakePotatoes(time));
	}

	private IEnumerator BakePotatoes(int time)
	{
		yield return new WaitForSeconds(time);
		isBaking = false;
		for (int i = 0; i < potato.Length; i++)
		{
			potato[i].SetActive(true);
		}
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
		}
	}

	public void ResetpotatoOven()
	{
		StopAllCoroutines();
		isBaking = false;
		canStartPotatoOven = true;
	}
}
