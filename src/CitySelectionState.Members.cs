using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of CitySelectionState: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class CitySelectionState : MenuState
{
	public static CitySelectionState instance;
	public static bool isPlayButtonClicked;
	public static bool challengeOfflinePopupActive;
	public static int LastPlayedCityID;
	public static int levelCompleted;
	// The daily bonus per city before any change; NotificationManager compares Global.dailyBonusAmount with it.
	public static int[] defaultDailyBonusAmount = new int[Global.dailyBonusAmount.Length];

	// Set in the inspector.
	public CityUnlockInfoObjects cityUnlockInfoObjects;
	public string[] cityKeys;
	public string[] unlockPopUpText;
	public GameObject cityNotUnlockedPopUp;
	public GameObject cityUnlockPopUpDiscountTimerObject;
	public GameObject loadingScreen;
	public ScrollRect screenScroll;
	public CityDetails[] cities;
	public GameObject citySelectionObj;
	public GameObject gridPos;
	// The city map; the unlock and not-implemented popups hide it while they are open.
	public GameObject CityMapScreenCanvas;
	// The stats screen of a city, opened over the map; its Play button is OnClickStatPlayButton.
	public GameObject statScreen;
	public Text statScreenCityName;
	public Text statScreenLevelsCompleted;
	public Text statScreenStars;
	public GameObject allLevelsCompletePopUp;
	// The carnival challenge's shortcut on the map; the quest panel shows it on closing while a challenge is open.
	public GameObject carnivalChallengeShortcutButton;

	// Kept while running. The city the stats screen's Play opens; null when the tap opened none.
	CityStateID? cityStateID;
	public int storeID;
}
