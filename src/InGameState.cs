using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gameplay screen state. Besides entering and leaving the level it owns the in-game refill
/// popup for special items: the kitchens open it on a refill tap (placing it at refillPopupPos and
/// writing the gem cost), and close it again through DisableRefillPopupNotPurchased when the player
/// taps elsewhere.
/// </summary>
public class InGameState : MenuState
{
    public static InGameState instance;

    public GameObject refillPopup;
    public Transform refillPopupPos;
    public Text refillButtonGemCostText;
    public GameObject refillButton;
    /// <summary>
    /// The "+" button on the second special item's tray, shown while its stock can be refilled.
    /// </summary>
    public GameObject refillSpecialItem2;
    public GameObject pauseBtn;

    /// <summary>
    /// Aspect ratio (width / height) the kitchen art is laid out for.
    /// </summary>
    public float designAspect = 16f / 9f;

    void Awake()
    {
        instance = this;
        stateID = StateID.InGameState;
    }

    public override void OnEnter()
    {
        this.enabled = true;
        Time.timeScale = 1;
        ComputeSize();
        GameManager.instance.StartLevel();
    }

    public override void OnExit()
    {
        this.enabled = false;
        if (refillPopup != null && refillPopup.activeSelf)
            refillPopup.SetActive(false);
    }

    /// <summary>
    /// Letterboxes the main camera to designAspect, so the counter keeps its layout on any screen:
    /// bars top and bottom on a narrower screen, left and right on a wider one.
    /// </summary>
    public void ComputeSize()
    {
        Camera cam = Camera.main;
        if (cam == null || Screen.height == 0)
            return;

        float scale = ((float)Screen.width / Screen.height) / designAspect;
        if (scale < 1f)
            cam.rect = new Rect(0f, (1f - scale) / 2f, 1f, scale);
        else
            cam.rect = new Rect((1f - 1f / scale) / 2f, 0f, 1f / scale, 1f);
    }

    /// <summary>
    /// Closes the refill popup without buying.
    /// </summary>
    public void DisableRefillPopupNotPurchased()
    {
        refillPopup.SetActive(false);
        if (refillButton != null)
            refillButton.SetActive(false);
    }

    public void EnableRefillPlusButton()
    {
        if (refillSpecialItem2 != null && !refillSpecialItem2.activeSelf)
            refillSpecialItem2.SetActive(true);
    }
}
