/// <summary>
/// Fourteen states numbered 0 to 13; NullStateID is 0, so it is the default of any unset StateID.
/// </summary>
public enum StateID
{
	NullStateID,
	MainMenuState,
	CitySelectionState,
	LevelSelectionState,
	InGameState,
	PauseMenuState,
	LevelResultState,
	UpgradeMenuState,
	StoreMenuState,
	AchievementState,
	ExteriorUpgradeState,
	SlotMachineState,
	CareerState,
	QuestUIState
}
