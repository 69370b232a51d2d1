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
	public static int[] defaultDailyBonusAmount;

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

	// Kept while running.
	CityStateID cityStateID;
	public int storeID;
}
