using System.Collections;
using UnityEngine;

/// <summary>
/// The croquette fryer of Tapas street in auto mode: a new batch starts by itself once the last
/// croquette has been served or thrown away.
/// </summary>
public class CroquetteFyerManager : MonoBehaviour
{
    /// <summary>
    /// Starts the next croquette batch a frame after the last one left, the way a tap on the raw
    /// croquettes does.
    /// </summary>
    public IEnumerator PrepareCroquetteAuto()
    {
        yield return null;
        TapasKitchenManager.instance.startcroquetteFyer = true;
        PotatoWedgesManager.instance.StartNow();
    }
}
