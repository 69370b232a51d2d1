using System.Collections;
using UnityEngine;

/// <summary>
/// The waffle maker of Waffle street (city 8). A tap on it (WaffleKitchenManager) calls StartNow,
/// which bakes one batch: after the maker's preparation time at its upgrade level (appliance 1 of
/// the city) the free waffle slots, as many as its capacity at that level, show a cooked waffle.
/// The waffles are named "Waffle_0", "Waffle_1", ...; the kitchen drags a copy of one and, once the
/// copy is put on the waffle slab or thrown away, calls Reset with the copy's name to free that
/// slot. The sprite arrays are the waffle as it looks on the slab and on a plate or in a dome, by
/// the waffle's upgrade level (ingredient 0 of the city).
/// </summary>
public class WaffleMaker : MonoBehaviour
{
    public static WaffleMaker instance;

    public Sprite[] wafflesOverSlabSprite;
    public Sprite[] wafflesOverM_PlateSprite;

    /// <summary>
    /// The waffle slots of the maker; a slot whose waffle is inactive is free.
    /// </summary>
    public GameObject[] waffles;

    public bool isPreparing;

    private void Awake()
    {
        instance = this;
    }

    public void StartNow()
    {
        // One batch at a time; a tap while baking, or while every slot still holds a waffle, does
        // nothing.
        if (isPreparing || FreeSlotCount() == 0)
        {
            return;
        }
        ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
        int time = appliance.preprationTime[appliance.upgradeLevel];
        isPreparing = true;
        SoundManager.instance.PlaySFX(SoundState.SFX_WAFFLE_COOK);

        if (OnBoarding.instance.onBoardingPlaying)
        {
            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnWaffleMaker)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnWaffleMaker);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WaitForWaffleToCook);
            }
            else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PrepareSomeWaffle_Level15)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PrepareSomeWaffle_Level15);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WaitWaffleForCooking_Level15);
            }
        }
        StartCoroutine(Bake(time));
    }

    private IEnumerator Bake(int time)
    {
        yield return new WaitForSeconds(time);
        isPreparing = false;

        ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
        int capacity = appliance.capacity[appliance.upgradeLevel];
        int made = 0;
        for (int i = 0; i < waffles.Length && i < capacity; i++)
        {
            if (!waffles[i].activeSelf)
            {
                waffles[i].SetActive(true);
                waffles[i].GetComponent<SpriteRenderer>().enabled = true;
                made++;
            }
        }
        Global.NoOfWafflesMade += made;

        if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
        }

        if (OnBoarding.instance.onBoardingPlaying)
        {
            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitForWaffleToCook)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WaitForWaffleToCook);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragWaffleToTable);
            }
            else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitWaffleForCooking_Level15)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WaitWaffleForCooking_Level15);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragWaffleOnTable_Level15);
            }
        }
    }

    /// <summary>
    /// Frees the slot of the waffle a dragged copy was made from. The copy carries the slot's name
    /// followed by "(Clone)".
    /// </summary>
    public void Reset(string name)
    {
        string slotName = name.Replace("(Clone)", string.Empty);
        for (int i = 0; i < waffles.Length; i++)
        {
            if (waffles[i].name.Equals(slotName))
            {
                waffles[i].GetComponent<SpriteRenderer>().enabled = true;
                waffles[i].SetActive(false);
                break;
            }
        }
    }

    int FreeSlotCount()
    {
        ApplianceUpgrade appliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
        int capacity = appliance.capacity[appliance.upgradeLevel];
        int free = 0;
        for (int i = 0; i < waffles.Length && i < capacity; i++)
        {
            if (!waffles[i].activeSelf)
            {
                free++;
            }
        }
        return free;
    }
}
