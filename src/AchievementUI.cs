using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The parts of one achievement row of the achievements list.
/// </summary>
[System.Serializable]
public class AchievementUI
{
    public GameObject achievementUIObject;
    public Image achievementProgressBar;
    public GameObject claimButtonObject, claimButtonGrey, claimInfoObject, tickObject;
    public Text currentProgressText, descriptionText, titleText, rewardText, statusText, xpText;
}
