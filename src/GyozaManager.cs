using System.Collections;
using UnityEngine;

/// <summary>
/// The gyoza oven of Ramen Street in auto mode: a new batch starts by itself once the last one has gone.
/// </summary>
public class GyozaManager : MonoBehaviour
{
    /// <summary>
    /// Starts the next gyoza batch a frame after the plate was delivered or dumped, the way a tap on the oven does.
    /// </summary>
    public IEnumerator PrepareGyozaAuto()
    {
        yield return null;
        PotatoWedgesManager.instance.StartNow();
    }
}
