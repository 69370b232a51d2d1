using UnityEngine;

/// <summary>
/// A city on the city map.
/// </summary>
[System.Serializable]
public class CityDetails
{
    public GameObject itemUnlocked;
}
