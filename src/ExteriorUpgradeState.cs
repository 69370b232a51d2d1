using UnityEngine;

/// <summary>
/// The exterior upgrade screen state. ExteriorUpgradeTapIssue routes taps on an item to these
/// handlers by the name of the part tapped. The item data, costs and install timers of the exterior
/// purchase are not in the code, so buying and instant install are not rebuilt here.
/// </summary>
public class ExteriorUpgradeState : MenuState
{
	public static ExteriorUpgradeState instance;

	public GameObject exteriorUpgradeScreen;
	public GameObject itemInfoPopUp;
	public GameObject storeOkButton;

	private void Awake()
	{
		instance = this;
		this.stateID = StateID.ExteriorUpgradeState;
	}

	public override void OnEnter()
	{
		Global.loadExteriorUpgradeScreen = false;
		exteriorUpgradeScreen.SetActive(true);
	}

	public override void OnExit()
	{
		itemInfoPopUp.SetActive(false);
		exteriorUpgradeScreen.SetActive(false);
	}

	public void OnClickItemSelect(int itemID)
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
	}

	public void OnClickInfoButton()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		itemInfoPopUp.SetActive(!itemInfoPopUp.activeSelf);
	}

	public void OnClickBuyItem()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
	}

	public void OnClickInstantInstall()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
	}
}
