/// <summary>
/// One set of mission rows in the quest panel (the current city's missions).
/// </summary>
[System.Serializable]
public class MissionsUI
{
    public MissionsUIItems[] missionUIItems;
}
