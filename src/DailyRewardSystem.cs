using UnityEngine;

/// <summary>
/// The daily reward pop-up. MainMenuState holds back the level-up screens while it is open, and the
/// analytics reward day reads userCurrentDayInGame. The reward flow itself is not in the code.
/// </summary>
public class DailyRewardSystem : MonoBehaviour
{
    public static DailyRewardSystem instance;

    public static string userCurrentDayInGame;

    public GameObject dailyRewardPopUp;

    private void Awake()
    {
        instance = this;
    }
}
