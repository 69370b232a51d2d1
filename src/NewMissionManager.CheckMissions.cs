/// <summary>
/// The mission check the kitchens run (through MissionSystemManager.instance) after a serve, a
/// discard or a coin pickup. It lives in NewMissionManager because the per-mission checks it runs
/// are private to this class.
/// </summary>
public partial class NewMissionManager
{
	/// <summary>
	/// Runs the check of every mission of the current city. Each check unlocks its mission when
	/// the live value reaches the target, refreshes the shown progress and saves the mission.
	/// Nothing runs before the mission data has been parsed for this city.
	/// </summary>
	public void CheckMissions()
	{
		int cityID = Global.cityID;
		if (cityID < 0 || cityID >= _newMissionLIst.Count || _newMissionLIst[cityID] == null)
			return;

		for (int i = 0; i < _newMissionLIst[cityID].Length; i++)
		{
			if (_newMissionLIst[cityID][i] == null)
				continue;
			CheckMissionSetForAllCity(_newMissionLIst[cityID][i].MissionID, cityID);
		}
	}
}
