using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The parts of the city selection's unlock popup: the city's name and info, its dish images, the coin and gem price
/// and the unlock buttons.
/// </summary>
[System.Serializable]
public class CityUnlockInfoObjects
{
    public GameObject cityLockedPopUp;
    public Text cityName, cityInfo1, unlockInfoText, downloadingText, coinsForUnlock, gemsForUnlock;
    public string[] downloadingTextString;
    public GameObject[] bGIngredientImages, dishImages;
    public GameObject unlockGreen, unlockGray;
}
