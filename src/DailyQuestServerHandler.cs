using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily-quest data: the quest definitions and the milestone rewards. Stands in for the quest
/// server, whose address is not part of the game's code: DownloadDataFromServer answers with the
/// local copy of the server's data, Resources/DailyQuestData (placeholder quests).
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

    public List<DailyQuestDataFromServer> lis_dailyQuestDataFromServer = new List<DailyQuestDataFromServer>();
    public List<DailyQuestMilestoneData> lis_dailyQuestMilestoneData = new List<DailyQuestMilestoneData>();

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void DownloadDataFromServer()
    {
        DailyQuestServerData data = JsonUtility.FromJson<DailyQuestServerData>(Resources.Load<TextAsset>("DailyQuestData").text);
        lis_dailyQuestDataFromServer = data.lis_dailyQuestDataFromServer;
        lis_dailyQuestMilestoneData = data.lis_dailyQuestMilestoneData;
    }
}
