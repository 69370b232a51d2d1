using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the start in the Splash scene: logs the player in, loads the saved game and moves on to
/// the MainMenu scene. Every login is a guest login that plays from the data saved on the device
/// (PlayerPrefs); the backend's answer to it only gives the live version of the store's catalogue.
/// </summary>
public class ServerDataHandler : MonoBehaviour
{
    public static ServerDataHandler instance = null;

    /// <summary>
    /// True while the first-time demo level is being played; the kitchens then give no XP and
    /// check no missions. Cleared by the A/B configuration when the demo level is switched off.
    /// </summary>
    public static bool OpenDemoLevel;

    /// <summary>
    /// Storage bucket chosen from the remote configuration (StorageResponse).
    /// </summary>
    public static ServerData.BucketDetail bucketDetail;

    /// <summary>
    /// How far loading has got, 0 to 1; the main menu's loading bar starts from it.
    /// </summary>
    public static float progressCounter;

    /// <summary>
    /// Loading label on the splash screen, updated by ServerIAPHandler.
    /// </summary>
    public Text loadingText;

    bool loginStarted;

    void Awake()
    {
        instance = this;
        progressCounter = 0;
    }

    void Start()
    {
        GuestLogin();
    }

    /// <summary>
    /// Logs in as a guest: the backend is asked for the live catalogue version, and the game plays
    /// from the saved game on the device. Later calls while the first login runs are ignored.
    /// </summary>
    public void GuestLogin()
    {
        if (loginStarted)
        {
            return;
        }
        loginStarted = true;
        new Miveria.LoginRequest().Execute();
        CallLoadOfflineGameData();
    }

    /// <summary>
    /// Loads the saved game from PlayerPrefs, brings the store catalogue up to date and opens the
    /// main menu. Also the fallback when the remote configuration cannot be read.
    /// </summary>
    public void CallLoadOfflineGameData()
    {
        StartCoroutine(LoadOfflineGameData());
    }

    IEnumerator LoadOfflineGameData()
    {
        Global.LoadCityDetails();
        Global.LoadCurrentLevelOfCities();
        Global.LoadStarsAchievedPerLevel();
        Global.LoadChallengeCityDetails();
        Global.LoadChallangeCurrentLevelOfCities();
        Global.LoadChallangeStarsAchievedPerLevel();
        Global.LoadChallangedtimerEnd();
        Global.LoadChallangeTimer();
        Global.LoadDailyBonus();
        UpgradeManager.LoadUpgradeLevels();
        // every city's missions (design data) with their saved progress
        NewMissionManager._newMissionLIst.Clear();
        NewMissionManager.ParsingJsonMissionData(Resources.Load<TextAsset>("MissionData").text);
        progressCounter = 0.5f;
        yield return null;

        // Coins, gems, level and experience need no loading: GameManager.TC/TG and
        // PlayerExperience.PL/PX read PlayerPrefs whenever they are used.

        // The A/B answers switch features on or off before the catalogue and the menus read them.
        SwrveManager.GetInstance().CheckAnyABTestingEnabled();

        // The login's answer gave the live catalogue version ("-1", the local copy, when none came):
        // StartCustom downloads a newer one, else works from the copy on the device.
        ServerIAPHandler.Instance.StartCustom();
        progressCounter = 1f;
        yield return null;

        SceneManager.LoadScene("MainMenu");
    }
}
