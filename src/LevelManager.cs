using UnityEngine;

/// <summary>
/// Pairs a string key with an untyped value; the caller must cast Obj back.
/// </summary>
public class CustomerData
{
    string key;
    object obj;
    public CustomerData(string key, object obj)
    {
        this.key = key;
        this.obj = obj;
    }
    public string Key { set { key = value; } get { return key; } }
    public object Obj { set { obj = value; } get { return obj; } }
}
/// <summary>
/// Field names must match the upper-case JSON keys exactly.
/// </summary>
public class LevelFromJson
{
    public int SIZE;
    public int TARGET;
    public int TIME;
}
/// <summary>
/// Serializable so customer lists can be edited in the Inspector.
/// </summary>
[System.Serializable]
public class CustomerDetails
{
    public int customerID;
    public int noOfItems;
    public float waitTime;
    public float spawnTime;
    public int[] itemID;
}
[System.Serializable]
public class LevelDetailList
{
    public int levelNumber;
    public float completionTime;
    public int levelTarget;
    public CustomerDetails[] customerDetails;
}
/// <summary>
/// The levels of the city being played, read from the text asset "Levels": one line per city (the
/// first line is city 0), each line this component's fields in JSON.
/// </summary>
public class LevelHandler : MonoBehaviour
{
    public static LevelHandler instance;

    public LevelDetailList[] levelDetails;

    void Awake()
    {
        instance = this;
        string[] cities = Resources.Load<TextAsset>("Levels").text.Split('\n');
        JsonUtility.FromJsonOverwrite(cities[Global.cityID], this);
    }
}
