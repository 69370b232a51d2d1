using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/*
	Name    : MenuSystem.cs
	Description : Switches between the menu screens. Every screen is a MenuState component on
	this GameObject; changeState calls the old screen's OnExit and the new screen's OnEnter.
*/

public class MenuSystem : MonoBehaviour
{
    public static MenuSystem instance = null;

    /// <summary>
    /// Raised once a frame from Update. Customers and ovens do their per-frame work on it.
    /// </summary>
    public static event Action OnUpdate;

    /// <summary>
    /// Set while an onboarding step must not be left with the back button.
    /// </summary>
    public static bool isBackDisabled;

    /// <summary>
    /// Lets code write MenuSystem.StateID.X; the values are the global StateID ones, so they
    /// compare directly with CurrentStateID.
    /// </summary>
    public static class StateID
    {
        public const global::StateID InGameState = global::StateID.InGameState;
    }

    /// <summary>
    /// The screen shown now. NullStateID until the first changeState.
    /// </summary>
    public global::StateID CurrentStateID = global::StateID.NullStateID;

    public GameObject miniStoreOuterBG;
    public GameObject cloudObject;
    public Animator cloudAnimator;
    public GameObject dataSyncInProgressPopUp;
    public GameObject loadingScreen;
    public GameObject resetSyncPopUp;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // The HUD shows the saved level, experience, coins and gems from the first frame.
        PlayerExperience.CalculatePlayerExperience();
        PlayerExperience.SetHUDValue();
        // The main menu opens on its own screen; a city on the screen the Global.load*Screen flags
        // pick (level selection unless an upgrade screen was asked for).
        if (SceneManager.GetActiveScene().name.StartsWith("City"))
        {
            StartCoroutine(MainMenuState.instance.OnClickPlayButton(0));
        }
        else
        {
            changeState(global::StateID.MainMenuState, false);
        }
    }

    void Update()
    {
        if (OnUpdate != null)
        {
            OnUpdate();
        }
    }

    /// <summary>
    /// Leaves the current screen and enters the screen with the given ID. Moving forward
    /// (isBack false) records the screen being left as the new screen's backID, so its back
    /// button returns there; going back (isBack true) leaves backID as it was, and so does the
    /// first screen of a scene, which keeps the back its Awake gave it, and a move forward to the
    /// screen the current one was opened from, which is a return.
    /// </summary>
    public void changeState(global::StateID stateID, bool isBack)
    {
        MenuState previous = GetState(CurrentStateID);
        MenuState next = GetState(stateID);

        if (next == null)
        {
            Debug.LogError("MenuSystem: no MenuState with ID " + stateID);
            return;
        }

        if (previous != null)
        {
            previous.OnExit();
        }

        if (!isBack && CurrentStateID != stateID && CurrentStateID != global::StateID.NullStateID && previous.backID != stateID)
        {
            next.backID = CurrentStateID;
        }

        CurrentStateID = stateID;
        next.OnEnter();
    }

    MenuState GetState(global::StateID stateID)
    {
        if (stateID == global::StateID.NullStateID)
        {
            return null;
        }

        MenuState[] states = GetComponents<MenuState>();
        for (int i = 0; i < states.Length; i++)
        {
            if (states[i].ID == stateID)
            {
                return states[i];
            }
        }
        return null;
    }

    /// <summary>
    /// True when the device has any network connection.
    /// </summary>
    public static bool CheckInternetConnection()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
