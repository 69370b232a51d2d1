using UnityEngine;

/// <summary>
/// The store screen state. It shows the IAP screen with one of its tabs (storeID 0 coins, 1 gems)
/// and remembers the state it was opened from, to go back to. It also keeps the free-pack rewards
/// (index 0 Facebook login, 1 friend invite) and the social flags that go into the cloud record.
/// The state is enabled only while the store is open.
/// </summary>
public class StoreMenuState : MenuState
{
    public static StoreMenuState instance;

    public static bool isTwitterFollowed;
    public static bool twitterFollowedPopShown;
    public static bool isFBPageLiked;
    public static bool fbLikePopShown;

    public GameObject iapScreen;
    /// <summary>
    /// The store tabs, indexed by storeID.
    /// </summary>
    public GameObject[] storePanels;
    public GameObject christmasOfferLabel;

    public int[] freePackCoinValues = new int[2];
    public int[] freePackGemValues = new int[2];

    void Awake()
    {
        instance = this;
        stateID = StateID.StoreMenuState;
        this.enabled = false;
    }

    public override void OnEnter()
    {
        this.enabled = true;
        iapScreen.transform.parent.gameObject.SetActive(true);
        iapScreen.SetActive(true);
        SetChristmasOfferLabel();
    }

    public override void OnExit()
    {
        this.enabled = false;
        iapScreen.SetActive(false);
    }

    public override void OnBack()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        MenuSystem.instance.changeState(backID, true);
    }

    /// <summary>
    /// Opens the store from the current screen; MenuSystem records that screen as the one to go
    /// back to.
    /// </summary>
    public void OnClickStoreState()
    {
        if (MenuSystem.instance.CurrentStateID == StateID.StoreMenuState)
            return;
        MenuSystem.instance.changeState(StateID.StoreMenuState, false);
    }

    /// <summary>
    /// Shows tab storeID of the store.
    /// </summary>
    public void OnClickChooseInApp(int storeID)
    {
        if (storePanels == null)
            return;
        for (int i = 0; i < storePanels.Length; i++)
        {
            if (storePanels[i] != null)
                storePanels[i].SetActive(i == storeID);
        }
    }

    /// <summary>
    /// The Christmas label is on while the Christmas offer runs.
    /// </summary>
    public void SetChristmasOfferLabel()
    {
        if (christmasOfferLabel != null && ChristmasOffer.instance != null)
            christmasOfferLabel.SetActive(ChristmasOffer.instance.GetOfferDay() != -1);
    }
}
