/*
 * Stores the outcome of a storage call and turns a config JSON into one randomly chosen bucket.
 * ParseConfigData reads App_Name and the Config_Data list, picks one entry at random, and
 * publishes its Bucket, Doc_ID and Flurry_ID through Global.flurryID and
 * ServerDataHandler.bucketDetail. OnSuccess and OnException save a text result that getResult
 * returns, and OnException also starts loading offline game data.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace AssemblyCSharp
{
    public class StorageResponse
    {
        public ServerDataHandler storagetest;

        private string result = string.Empty;
        private string random_ID = string.Empty;
        private string bucket_ID = string.Empty;
        private string doc_ID = string.Empty;
        private string flurry_ID = string.Empty;
        private string app_Name = string.Empty;
        private string collection_Name = string.Empty;
        private string updated_Date = string.Empty;

        Dictionary<string, object> bucketDictionaryForA;
        Dictionary<string, object> bucketDictionaryForB;

       public static float[] Speer_Speed;
       public static float[] Bomb_Speed;
       public static float[] FireBall_Speed;
       public static int[] Enemy;

        public StorageResponse()
        {
           
        }

        public void OnSuccess(object obj)
        {
            result = obj.ToString();
        }

        public void ParseConfigData(string jsonString)
        {
            Dictionary<string, object> dict = MiniJSON.Json.Deserialize(jsonString) as Dictionary<string, object>;

            app_Name = (string)dict["App_Name"];

            List<object> bucket_data = dict["Config_Data"] as List<object>;
            string[] arrayBucketId = new string[bucket_data.Count];
            int i = 0;
            foreach (object bucket_item in bucket_data)
            {
                Dictionary<string, object> dict2 = bucket_item as Dictionary<string, object>;
                arrayBucketId[i] = dict2["Bucket"].ToString();
                i++;
            } 
            // The integer overload of Random.Range excludes the upper bound, so with three buckets
            // the index is 0, 1 or 2.
            int random_number = UnityEngine.Random.Range(0, bucket_data.Count);
            int value = Mathf.Abs(random_number);
            random_ID = arrayBucketId[value];

            // Entries are matched by their Bucket string, so if two entries share an id, the last
            // one wins.
            foreach (object bucket_item1 in bucket_data)
            {
                Dictionary<string, object> dict3 = bucket_item1 as Dictionary<string, object>;
                if (dict3["Bucket"].ToString().Equals(random_ID))
                {
                    bucket_ID = (string)dict3["Bucket"];
                    doc_ID=(string)dict3["Doc_ID"];
                    flurry_ID=(string)dict3["Flurry_ID"];
                    Global.flurryID = flurry_ID;
                }
            }
            // Nothing in this class sets updated_Date or collection_Name, so they are passed as
            // empty strings.
            ServerDataHandler.bucketDetail = new ServerData.BucketDetail(app_Name, updated_Date, collection_Name, doc_ID, bucket_ID,flurry_ID);
        }
        public void OnException(Exception e)
        {
            // The offline load starts before the exception text is saved as the result.
            ServerDataHandler.instance.CallLoadOfflineGameData();
            result = e.ToString();
        }
        public string getResult()
        {
            return result;
        }
    }
}
