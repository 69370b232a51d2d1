using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The daily-quest data: the quest definitions and the milestone rewards. The scene holds a
/// default set; DownloadDataFromServer replaces it with the quest server's copy. The quest
/// server's address is not part of the game's code: it is set on the component (dataUrl), and
/// with none set, or when the request fails, the default set stays in use.
/// </summary>
public class DailyQuestServerHandler : MonoBehaviour
{
    public static DailyQuestServerHandler Instance;

    /// <summary>
    /// The shape of the quest server's data (JSON, field names as below).
    /// </summary>
    [System.Serializable]
    public class DailyQuestServerData
    {
        public List<DailyQuestDataFromServer> lis_dailyQuestDataFromServer = new List<DailyQuestDataFromServer>();
        public List<DailyQuestMilestoneData> lis_dailyQuestMilestoneData = new List<DailyQuestMilestoneData>();
    }

    public string dataUrl = string.Empty;

    public List<DailyQuestDataFromServer> lis_dailyQuestDataFromServer = new List<DailyQuestDataFromServer>();
    public List<DailyQuestMilestoneData> lis_dailyQuestMilestoneData = new List<DailyQuestMilestoneData>();

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void DownloadDataFromServer()
    {
        if (string.IsNullOrEmpty(dataUrl))
        {
            Debug.Log("Daily quest server not set; the built-in quests are used.");
            return;
        }
        StartCoroutine(Download());
    }

    IEnumerator Download()
    {
        using (UnityWebRequest request = UnityWebRequest.Get(dataUrl))
        {
            request.SendWebRequest();
            while (!request.isDone)
                yield return null;

            if (!string.IsNullOrEmpty(request.error))
            {
                Debug.Log("Daily quest download failed: " + request.error);
                yield break;
            }

            DailyQuestServerData data = JsonUtility.FromJson<DailyQuestServerData>(request.downloadHandler.text);
            if (data == null)
                yield break;
            if (data.lis_dailyQuestDataFromServer != null && data.lis_dailyQuestDataFromServer.Count > 0)
                lis_dailyQuestDataFromServer = data.lis_dailyQuestDataFromServer;
            if (data.lis_dailyQuestMilestoneData != null && data.lis_dailyQuestMilestoneData.Count > 0)
                lis_dailyQuestMilestoneData = data.lis_dailyQuestMilestoneData;
        }
    }
}
