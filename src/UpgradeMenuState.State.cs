using UnityEngine;

/// <summary>
/// The interior upgrade screen as a MenuState: opened from a city's screens (or straight into a
/// city by CitySelectionState.LoadInteriorUpgradeScreen), it lays out and refreshes the rows of the
/// current city each time it is entered. The component is enabled only while it is the current
/// state.
/// </summary>
public partial class UpgradeMenuState : MenuState
{
	void Awake()
	{
		stateID = StateID.UpgradeMenuState;
		// The first screen of the city's scene (the stats screen's interior entry) keeps this back: the city map, as
		// level selection's.
		backID = StateID.CitySelectionState;
		this.enabled = false;
		// ResetScrollArea puts both grids back here each time the screen opens.
		appliancesGridPos = appliancesGrid.localPosition;
		ingredientsGridPos = ingredientsGrid.localPosition;
	}

	public override void OnEnter()
	{
		this.enabled = true;
		Global.loadInteriorUpgradeScreen = false;
		CheckLockedItems();
		ResetScrollArea();
		UpdateUpgradeItems();
		// The tutorial's "tap here for upgrade" points at the button that opened this screen; it
		// goes on to the message that leads to the first upgrade.
		if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapHereForUpgrade)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapHereForUpgrade);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.withMoneyYouCanUpgrade);
		}
	}

	public override void OnExit()
	{
		this.enabled = false;
	}

	public override void OnBack()
	{
		OnClickBackButton();
	}
}
