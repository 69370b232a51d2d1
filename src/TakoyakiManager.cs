using UnityEngine;

/// <summary>
/// The takoyaki maker of Ramen Street: its red and green lights, and the place of those lights for each upgrade level
/// of the appetizer appliance.
/// </summary>
public class TakoyakiManager : MonoBehaviour
{
    public GameObject redLight, greenLight;
    public LightPositions[] appetizerApplianceLightPos;

    [System.Serializable]
    public class LightPositions
    {
        public Transform redLight, greenLight;
    }
}
