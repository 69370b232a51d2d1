/*
 * Awake sets the state's id and makes city selection the Back target. OnEnter and OnExit switch
 * the component and its screen on and off. OnEnter also fills both counters from GameManager.TC
 * and TG.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The casino (fortune wheel) screen state, with its own coin and gem counters.
/// </summary>
public class SlotMachineState : MenuState
{
    public GameObject slotMachineScreen;
    public Text slotMachineCoinsText;
    public Text slotMachineGemsText;

    void Awake()
    {
        stateID = StateID.SlotMachineState;
        backID = StateID.CitySelectionState;
    }

    public override void OnEnter()
    {
        this.enabled = true;
        // slotMachineScreen may be left unset, and then the screen toggle is skipped.
        if (slotMachineScreen != null)
            slotMachineScreen.SetActive(true);
        // The counters are read once here, so a balance change while the screen is open shows only
        // when this method runs again.
        UpdateCoinsAndGemsInSlotMachineHUD();
    }

    public override void OnExit()
    {
        this.enabled = false;
        if (slotMachineScreen != null)
            slotMachineScreen.SetActive(false);
    }

    public override void OnBack()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        MenuSystem.instance.changeState(backID, true);
    }

    public void UpdateCoinsAndGemsInSlotMachineHUD()
    {
        slotMachineCoinsText.text = GameManager.TC.ToString();
        slotMachineGemsText.text = GameManager.TG.ToString();
    }
}
