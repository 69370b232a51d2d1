using UnityEngine;

/// <summary>
/// The game's ad manager. Ads are not part of this build: this stand-in shows no ad, so a request
/// for one (the view_ad deep link) pays no reward.
/// </summary>
public class AdManager
{
    public static AdManager instance = new AdManager();

    /// <summary>
    /// Would show a rewarded ad for free coins; there is no ad to show, so nothing is rewarded.
    /// </summary>
    public void ShowAdForFreeCoin()
    {
        Debug.Log("AdManager: no ad to show for free coins");
    }
}
