using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The city asset bundles. Cities past the first two are downloaded: bundleFileName[i] is city i's
/// bundle file in the persistent data path, bundleVersion[i] the version the game needs, and
/// Global.bundleVersion[i] the version on the device. CheckDownloading fetches every downloaded
/// city whose copy is out of date (the menu has already deleted the old file) from the file
/// server at bundleBaseUrl. The file server's address is not part of the game's code; it is set on
/// the component, and with none set the download fails and the no-internet screen shows.
/// spriteDict[i] holds the sprites of city i's bundle by name once it is loaded.
/// </summary>
public class Game : MonoBehaviour
{
    public static Game instance;

    public static int[] bundleVersion = new int[17];
    /// <summary>
    /// Bundles still to be fetched.
    /// </summary>
    public static int downloadCounter;
    public static Dictionary<string, Sprite>[] spriteDict = new Dictionary<string, Sprite>[17];

    public string[] bundleFileName = { "city1", "city2", "city3", "city4", "city5", "city6", "city7", "city8", "city9",
        "city10", "city11", "city12", "city13", "city14", "city15", "city16", "city17" };
    /// <summary>
    /// The bundle versions this build needs, as set on the component; copied into bundleVersion.
    /// </summary>
    public int[] requiredBundleVersion = new int[0];
    public string bundleBaseUrl = string.Empty;
    /// <summary>
    /// The loading background shown over the menu while bundles are checked.
    /// </summary>
    public GameObject loadingBG;

    bool downloading;

    void Awake()
    {
        instance = this;
        for (int i = 0; i < requiredBundleVersion.Length && i < bundleVersion.Length; i++)
            bundleVersion[i] = requiredBundleVersion[i];
        // The versions of the bundles on the device, as saved after their last download.
        for (int i = 0; i < Global.bundleVersion.Length; i++)
            Global.bundleVersion[i] = PlayerPrefs.GetInt("bundleVersion" + i, Global.bundleVersion[i]);
        for (int i = 0; i < spriteDict.Length; i++)
        {
            if (spriteDict[i] == null)
                spriteDict[i] = new Dictionary<string, Sprite>();
        }
    }

    /// <summary>
    /// Counts the downloaded cities whose bundle version differs from the one the game needs.
    /// </summary>
    public static int GetNumberOfBundlesToBeUpdated()
    {
        int count = 0;
        for (int i = 0; i < bundleVersion.Length && i < Global.bundleVersion.Length; i++)
        {
            if (bundleVersion[i] != Global.bundleVersion[i] && Global.citiesDownloaded[i])
                count++;
        }
        return count;
    }

    public void CheckDownloading()
    {
        if (downloadCounter <= 0 || downloading)
            return;
        StartCoroutine(DownloadBundles());
    }

    IEnumerator DownloadBundles()
    {
        downloading = true;
        for (int i = 0; i < bundleVersion.Length && i < Global.bundleVersion.Length; i++)
        {
            if (bundleVersion[i] == Global.bundleVersion[i] || !Global.citiesDownloaded[i])
                continue;

            string path = Path.Combine(Application.persistentDataPath, bundleFileName[i]);
            bool done = false;
            if (!string.IsNullOrEmpty(bundleBaseUrl))
            {
                using (UnityWebRequest request = UnityWebRequest.Get(bundleBaseUrl.TrimEnd('/') + "/" + bundleFileName[i]))
                {
                    request.SendWebRequest();
                    while (!request.isDone)
                        yield return null;

                    if (string.IsNullOrEmpty(request.error))
                    {
                        File.WriteAllBytes(path, request.downloadHandler.data);
                        done = true;
                    }
                }
            }

            if (!done)
            {
                // The city stays marked as not downloaded, so it is fetched again when next
                // played; the menu shows the no-internet variant of the downloading screen.
                Global.citiesDownloaded[i] = false;
                Global.SaveCityDetails();
                downloadCounter = 0;
                downloading = false;
                ShowDownloadScreen(false);
                yield break;
            }

            Global.bundleVersion[i] = bundleVersion[i];
            PlayerPrefs.SetInt("bundleVersion" + i, bundleVersion[i]);
            downloadCounter--;
        }

        downloadCounter = 0;
        downloading = false;
        Global.SaveCityDetails();
        HideDownloadScreen();
    }

    void ShowDownloadScreen(bool withInternet)
    {
        MainMenuState menu = MainMenuState.instance;
        if (menu == null)
            return;
        menu.assetDownloadingScreen.transform.parent.gameObject.SetActive(true);
        menu.assetDownloadingScreen.SetActive(true);
        menu.assetDownloadingScreenWithInternet.SetActive(withInternet);
        menu.assetDownloadingScreenNoInternet.SetActive(!withInternet);
    }

    void HideDownloadScreen()
    {
        MainMenuState menu = MainMenuState.instance;
        if (menu == null || !menu.assetDownloadingScreen.activeSelf)
            return;
        menu.assetDownloadingScreen.SetActive(false);
        menu.assetDownloadingScreenWithInternet.SetActive(false);
        menu.assetDownloadingScreenNoInternet.SetActive(false);
        menu.assetDownloadingScreen.transform.parent.gameObject.SetActive(false);
        if (menu.CityMapCanvas != null)
        {
            menu.CityMapCanvas.transform.parent.gameObject.SetActive(true);
            menu.CityMapCanvas.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the loading background once no bundle is being fetched any more.
    /// </summary>
    public IEnumerator DisableLoadingBG()
    {
        while (downloading)
            yield return null;
        if (loadingBG != null)
            loadingBG.SetActive(false);
    }
}
