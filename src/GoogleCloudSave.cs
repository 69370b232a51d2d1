using UnityEngine;

/// <summary>
/// Saves a city's progress to the cloud. The cloud service is not reachable from this build: the
/// city stays saved on the device (its data is in PlayerPrefs already) and is put on
/// Global.listOfKeysToBePushedtoCloud, the list of cities still to be pushed, which is kept in
/// PlayerPrefs too.
/// </summary>
public class GoogleCloudSave : MonoBehaviour
{
    public static GoogleCloudSave instance;

    void Awake()
    {
        instance = this;
    }

    public void SaveCityDataOnCloud(int cityID)
    {
        if (!Global.listOfKeysToBePushedtoCloud.Contains(cityID))
            Global.listOfKeysToBePushedtoCloud.Add(cityID);
        Global.SaveCloudSaveList();
        PlayerPrefs.Save();
        Debug.Log("Cloud save not reachable; city " + cityID + " kept for the next push.");
    }
}
