using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Miveria.Events
{
    /// <summary>
    /// The platform backend manager itself, whose events are listed in the other part: the game
    /// posts its save record and its offer and purchase counters through it. The backend is not
    /// reachable from this build, so each post is kept on the device instead, as a JSON file per
    /// key under PB/ in the persistent data path, and listed in Posted.
    /// </summary>
    public partial class PBManager : MonoBehaviour
    {
        public static PBManager instance;

        /// <summary>
        /// Keys posted in this session, in order.
        /// </summary>
        public static readonly List<string> Posted = new List<string>();

        [System.Serializable]
        class OfferCountData
        {
            public int offerBuyCount;
        }

        [System.Serializable]
        class OfferData
        {
            public string currentOfferID;
            public int totalOffersRemaining;
        }

        [System.Serializable]
        class PropertiesData
        {
            public float totalUsdSpentOnIap;
            public int noOfPurchasesDone;
        }

        void Awake()
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

        void Post(string key, string json)
        {
            string folder = Path.Combine(Application.persistentDataPath, "PB");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, key + ".json"), json);
            Posted.Add(key);
        }

        /// <summary>
        /// Posts the player's save record (GameData.pBGameData) under key; version is the
        /// record version the backend should store, -1 for "any".
        /// </summary>
        public void PostAppData(string key, string version)
        {
            Post(key, JsonUtility.ToJson(GameData.instance.pBGameData));
            PlayerPrefs.SetString("PBAppDataVersion_" + key, version);
        }

        public void SaveOfferCountData()
        {
            OfferCountData data = new OfferCountData();
            data.offerBuyCount = InAppPurchaseScript.instance.OfferBuyCount;
            Post("offerCountData", JsonUtility.ToJson(data));
        }

        public void SaveOfferData()
        {
            OfferData data = new OfferData();
            data.currentOfferID = Global.CurrentOfferID;
            data.totalOffersRemaining = Global.TotalOffersRemaining;
            Post("offerData", JsonUtility.ToJson(data));
        }

        /// <summary>
        /// Posts the player's purchase properties; with immediate, PlayerPrefs are also written to
        /// disk right away.
        /// </summary>
        public void SavePropertiesData(bool immediate)
        {
            PropertiesData data = new PropertiesData();
            data.totalUsdSpentOnIap = Global.totalUsdSpentOnIap;
            data.noOfPurchasesDone = Global.noOfPurchasesDone;
            Post("propertiesData", JsonUtility.ToJson(data));
            if (immediate)
                PlayerPrefs.Save();
        }
    }
}
