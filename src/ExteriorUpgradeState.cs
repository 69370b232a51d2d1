using UnityEngine;

/// <summary>
/// The exterior upgrade screen state. ExteriorUpgradeTapIssue routes taps on an item to these
/// handlers by the name of the part tapped: selecting an item shows its next level in the info
/// panel (coin, gem and XP price, install timer, instant-install gems); buying it takes the price
/// and starts the installation, whose end time is saved; gems install it at once. When the
/// installation ends the item's level goes up and is saved, and its XP is granted. The component is
/// enabled only while it is the current state, when it watches the installations of the city.
/// </summary>
public class ExteriorUpgradeState : MenuState
{
	public static ExteriorUpgradeState instance;

	public GameObject exteriorUpgradeScreen;
	public GameObject itemInfoPopUp;
	public GameObject storeOkButton;
	public ExteriorUpgradeItemInfo itemInfo;

	/// <summary>
	/// The item last selected, which the buy and instant-install buttons act on.
	/// </summary>
	int selectedItemID;

	private void Awake()
	{
		instance = this;
		this.stateID = StateID.ExteriorUpgradeState;
		// The first screen of the city's scene (the stats screen's exterior entry) keeps this back: the city map, as the
		// interior upgrade screen's and level selection's.
		this.backID = StateID.CitySelectionState;
		this.enabled = false;
	}

	public override void OnEnter()
	{
		this.enabled = true;
		Global.loadExteriorUpgradeScreen = false;
		exteriorUpgradeScreen.SetActive(true);
		FinishEndedInstallations();
		ShowItemInfo();
		MoveOnboarding(InGameBoardingIDs.tapHereForExteriorUpgrade, InGameBoardingIDs.selectAnExteriorItem);
	}

	public override void OnExit()
	{
		this.enabled = false;
		itemInfoPopUp.SetActive(false);
		exteriorUpgradeScreen.SetActive(false);
	}

	public override void OnBack()
	{
		OnClickBackButton();
	}

	/// <summary>
	/// The back button, as the interior upgrade screen's (UpgradeMenuState.OnClickBackButton).
	/// </summary>
	public void OnClickBackButton()
	{
		UpgradeMenuState.LeaveForBackScreen(this);
	}

	void Update()
	{
		FinishEndedInstallations();
		ShowItemInfo();
	}

	public void OnClickItemSelect(int itemID)
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		selectedItemID = itemID;
		ShowItemInfo();
		MoveOnboarding(InGameBoardingIDs.selectAnExteriorItem, InGameBoardingIDs.purchaseExteriorItem);
	}

	public void OnClickInfoButton()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		itemInfoPopUp.SetActive(!itemInfoPopUp.activeSelf);
	}

	/// <summary>
	/// Buys the selected item's next level: refused while it installs or is at its highest level,
	/// and without the coins and gems it costs.
	/// </summary>
	public void OnClickBuyItem()
	{
		InteriorUpgrade item = SelectedItem;
		if (UpgradeManager.InstallSecondsLeft(Global.cityID, selectedItemID) >= 0 || item.upgradeLevel >= item.maxUpgradeLevel)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		int level = item.upgradeLevel + 1;
		if (UpgradeManager.Buy(item.upgradeCostCoins[level], item.upgradeCostGolds[level], item.name, level, "Exterior Upgrade"))
		{
			UpgradeManager.StartInstall(selectedItemID);
			SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
			MainMenuState.instance.UpdateTreasury();
			ShowItemInfo();
			MoveOnboarding(InGameBoardingIDs.purchaseExteriorItem, InGameBoardingIDs.waitForExteriorItemDelivery);
		}
	}

	/// <summary>
	/// Ends the selected item's installation now for the gems its next level asks, when it is
	/// installing and the gems are there.
	/// </summary>
	public void OnClickInstantInstall()
	{
		InteriorUpgrade item = SelectedItem;
		if (UpgradeManager.InstallSecondsLeft(Global.cityID, selectedItemID) <= 0)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		int level = item.upgradeLevel + 1;
		if (UpgradeManager.Buy(0, item.instantInstallGolds[level], item.name, level, "Exterior Instant Install"))
		{
			FinishInstallation(selectedItemID);
			if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.instantExteriorItemDelivery)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.instantExteriorItemDelivery);
				OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
			}
		}
	}

	InteriorUpgrade SelectedItem
	{
		get { return UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[selectedItemID]; }
	}

	void FinishEndedInstallations()
	{
		for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
		{
			if (UpgradeManager.InstallSecondsLeft(Global.cityID, i) == 0)
			{
				FinishInstallation(i);
			}
		}
	}

	/// <summary>
	/// An installation ends: the level is raised and saved, its XP granted, and the tips and the
	/// missions that read exterior levels, the city's cloud copy and the HUD follow.
	/// </summary>
	void FinishInstallation(int itemID)
	{
		UpgradeManager.FinishInstall(itemID);
		InteriorUpgrade item = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[itemID];
		PlayerExperience.PX += item.xpRewarded[item.upgradeLevel];
		PlayerExperience.IncreaseXPForSourceAndSync();
		UpgradeManager.CalculateUpgradeAffected();
		MissionSystemManager.instance.CheckMissions();
		GoogleCloudSave.instance.SaveCityDataOnCloud(Global.cityID);
		SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
		MainMenuState.instance.UpdateTreasury();
		ShowItemInfo();
	}

	/// <summary>
	/// The info panel of the selected item: its level, and for the next level the prices and XP,
	/// or the install timer and its instant-install gems while it installs.
	/// </summary>
	void ShowItemInfo()
	{
		InteriorUpgrade item = SelectedItem;
		bool maxed = item.upgradeLevel >= item.maxUpgradeLevel;
		double left = UpgradeManager.InstallSecondsLeft(Global.cityID, selectedItemID);
		itemInfo.itemName.text = Localization.Get(item.name);
		for (int i = 0; i < itemInfo.upgradeLevelIndicator.Length; i++)
		{
			itemInfo.upgradeLevelIndicator[i].SetActive(i < item.upgradeLevel);
		}
		itemInfo.upgradeMaxedOut.SetActive(maxed);
		itemInfo.upgradeButtonObj.SetActive(!maxed && left < 0);
		itemInfo.timeBarObj.SetActive(left > 0);
		if (maxed)
		{
			return;
		}
		int level = item.upgradeLevel + 1;
		itemInfo.coinCostInPopUp.text = item.upgradeCostCoins[level].ToString();
		itemInfo.goldCostInPopUp.text = item.upgradeCostGolds[level].ToString();
		itemInfo.xpTextInPopUp.text = "+" + item.xpRewarded[level];
		itemInfo.instantInstallCostInPopUp.text = item.instantInstallGolds[level].ToString();
		if (left > 0)
		{
			itemInfo.installTimer.text = System.TimeSpan.FromSeconds(System.Math.Ceiling(left)).ToString(@"mm\:ss");
			itemInfo.timeProgress.fillAmount = 1f - (float)(left / item.installTime[level]);
		}
	}

	/// <summary>
	/// The exterior tutorial goes on from the step the player has just done.
	/// </summary>
	void MoveOnboarding(InGameBoardingIDs done, InGameBoardingIDs next)
	{
		if (OnBoarding.instance.currentBoardingID == done)
		{
			OnBoarding.instance.HideInGameOnBoarding(done);
			OnBoarding.instance.DisplayInGameOnBoarding(next);
		}
	}
}
