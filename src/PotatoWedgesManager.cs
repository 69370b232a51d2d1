using System.Collections;
using UnityEngine;

/// <summary>
/// The appetizer station (garlic bread, wedges, croquettes, ...). StartNow starts one batch, which
/// is ready after the appetizer appliance's preparation time at its upgrade level; the kitchens reset
/// the station through ResetAfterRightDelivery once the ready item has been handed over or thrown
/// away.
/// </summary>
public class PotatoWedgesManager : MonoBehaviour
{
    public static PotatoWedgesManager instance;

    /// <summary>
    /// Preparation time of the last batch started in Tapas street (city 13). SoundManager reads it as
    /// the length of that city's appliance sound loop.
    /// </summary>
    public static int autoFryerCroquetteTimeTapas;

    /// <summary>
    /// Index of the appetizer appliance in this city's appliance upgrade list.
    /// </summary>
    public int applianceIndex;

    /// <summary>
    /// The prepared item that the player drags to a customer.
    /// </summary>
    public GameObject appetizer;

    public bool isPreparing;
    public bool isReady;

    private void Awake()
    {
        instance = this;
    }

    public void StartNow()
    {
        // Taco street's taps flag the station they start (its chips maker or rice cooker), which starts instead
        if (Global.cityID == 16 && TacoKitchenManager.instance.TakeFlaggedStation() is PotatoWedgesManager station && station != this)
        {
            station.StartNow();
            return;
        }
        // One batch at a time: a tap while cooking or while an item waits does nothing.
        if (isPreparing || isReady)
        {
            return;
        }
        ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceIndex];
        int time = appliance.preprationTime[(int)appliance.upgradeLevel];
        if (Global.cityID == 13)
        {
            autoFryerCroquetteTimeTapas = time;
        }
        isPreparing = true;
        StartCoroutine(Prepare(time));
    }

    private IEnumerator Prepare(int time)
    {
        yield return new WaitForSeconds(time);
        isPreparing = false;
        isReady = true;
        appetizer.SetActive(true);
        if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
        }
        // the tutorial's garlic bread is ready: its next step asks for it to be handed over
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.waitTillGarlicBreaReadyMsg)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.waitTillGarlicBreaReadyMsg);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
        }
    }

    public void ResetAfterRightDelivery()
    {
        StopAllCoroutines();
        isPreparing = false;
        isReady = false;
    }
}
