using System.Collections;
using UnityEngine;

/// <summary>
/// The pretzel oven of Bubble Tea street (city 10). A tap on the oven starts one batch while
/// canStartpretzelOven is set (BubbleTeaKitchenManager.StartPretzelOven); after the pretzel oven
/// appliance's preparation time at its upgrade level, a pretzel comes out in every empty slot.
/// Serving or binning a pretzel hides its slot again; ResetpretzelOven stops a batch between rounds.
/// </summary>
public class PretzelOvenMaker : MonoBehaviour
{
    public static PretzelOvenMaker instance;

    /// <summary>
    /// The pretzel slots. A slot is active while a baked pretzel waits in it.
    /// </summary>
    public GameObject[] pretzel;

    /// <summary>
    /// False while a batch bakes, so a second tap does not start another.
    /// </summary>
    public bool canStartpretzelOven = true;

    private void Awake()
    {
        instance = this;
    }

    public void StartingPretzelOven()
    {
        canStartpretzelOven = false;
        StartCoroutine(BakePretzels());
    }

    private IEnumerator BakePretzels()
    {
        // Appliance 4 of this city is the pretzel oven (UMApplianceId.bubbleTeaPretzelOven).
        ApplianceUpgrade oven = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
        yield return new WaitForSeconds(oven.preprationTime[oven.upgradeLevel]);
        for (int i = 0; i < pretzel.Length; i++)
        {
            if (!pretzel[i].activeSelf)
            {
                pretzel[i].SetActive(true);
            }
        }
        if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
        }
        canStartpretzelOven = true;
    }

    /// <summary>
    /// Stops a batch still baking and lets the oven be started again.
    /// </summary>
    public void ResetpretzelOven()
    {
        StopAllCoroutines();
        canStartpretzelOven = true;
    }
}
