using UnityEngine;

/// <summary>
/// The parts of one mission row: those of an achievement row, on the row object missionUIObject.
/// </summary>
[System.Serializable]
public class MissionsUIItems : AchievementUI
{
    public GameObject missionUIObject;
}
