using UnityEngine;

/// <summary>
/// The banner of the city-unlock screen: one banner per city, and index (set before
/// OnEnableCustom) says which city was just unlocked.
/// </summary>
public class EnableCityBanner : MonoBehaviour
{
    public static int index;

    public GameObject[] cityBanners;

    public void OnEnableCustom()
    {
        for (int i = 0; i < cityBanners.Length; i++)
        {
            if (cityBanners[i] != null)
                cityBanners[i].SetActive(i == index);
        }
    }

    public void OnDisableCustom()
    {
        for (int i = 0; i < cityBanners.Length; i++)
        {
            if (cityBanners[i] != null)
                cityBanners[i].SetActive(false);
        }
    }
}
