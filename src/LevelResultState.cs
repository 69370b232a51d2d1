using UnityEngine;

/// <summary>
/// The level result screen state, on the MenuSystem object. Entering shows the result screen (and its
/// parent canvas) over the background overlay; leaving hides them.
/// </summary>
public partial class LevelResultState : MenuState
{
    public GameObject resultScreen;
    public GameObject bgOverlay;

    /// <summary>
    /// Set when the level ended without reaching its target; Param4.attemptResult reports it.
    /// </summary>
    [HideInInspector]
    public bool isLevelFailed;

    private void Awake()
    {
        this.stateID = StateID.LevelResultState;
    }

    public override void OnEnter()
    {
        bgOverlay.SetActive(true);
        resultScreen.transform.parent.gameObject.SetActive(true);
        resultScreen.SetActive(true);
    }

    public override void OnExit()
    {
        resultScreen.transform.parent.gameObject.SetActive(false);
        resultScreen.SetActive(false);
        bgOverlay.SetActive(false);
    }
}
