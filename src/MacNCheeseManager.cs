using System.Collections;
using UnityEngine;

/// <summary>
/// The BBQ auto oven. With the auto oven on, taking a mac and cheese starts the next batch by
/// itself, as a tap on the oven would: after the delay the oven is started and the wedges manager
/// begins cooking.
/// </summary>
public static class MacNCheeseManager
{
    /// <summary>
    /// Seconds between taking a mac and cheese and the oven starting again.
    /// </summary>
    public static float restartDelay = 0.5f;

    public static IEnumerator PrepareMacNCheeseAuto()
    {
        yield return new WaitForSeconds(restartDelay);

        if (!Global.isAutoOvenEnabledForBBQ || BBQKitchenManager.instance == null)
            yield break;

        BBQKitchenManager.instance.startMacNCheeseOven = true;
        PotatoWedgesManager.instance.StartNow();
    }
}
