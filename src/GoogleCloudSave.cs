using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saves a city's progress to the cloud. The cloud service is not reachable from this build: the
/// city stays saved on the device (its data is in PlayerPrefs already) and is put on
/// Global.listOfKeysToBePushedtoCloud, the list of cities still to be pushed, which is kept in
/// PlayerPrefs too and loaded back when the service starts.
/// </summary>
public class GoogleCloudSave : MonoBehaviour
{
    public static GoogleCloudSave instance;

    const string CountKey = "listOfKeysToBePushedtoCloudCount";

    void Awake()
    {
        instance = this;
        // Global.LoadCloudSaveList fills the list in place, so it is first given the saved length.
        Global.listOfKeysToBePushedtoCloud = new List<int>(new int[PlayerPrefs.GetInt(CountKey, 0)]);
        Global.LoadCloudSaveList();
    }

    public void SaveCityDataOnCloud(int cityID)
    {
        if (!Global.listOfKeysToBePushedtoCloud.Contains(cityID))
            Global.listOfKeysToBePushedtoCloud.Add(cityID);
        Global.SaveCloudSaveList();
        PlayerPrefs.SetInt(CountKey, Global.listOfKeysToBePushedtoCloud.Count);
        PlayerPrefs.Save();
        Debug.Log("Cloud save not reachable; city " + cityID + " kept for the next push.");
    }
}
