/*
 * Stores the player's total in-app purchase spend in PlayerPrefs and, each time the total is set,
 * assigns one of five spending tiers. It subscribes to that tier's topic and unsubscribes from the
 * other four. A single instance is reached through GetInstance, and Awake keeps it across scene
 * loads.
 */
using UnityEngine;
using TopicsAndProperties;

public class Monetization : MonoBehaviour
{

    [SerializeField]
    public PlayerMonetizationState monetizationState;


    public float TotalUsdSpentOnIap
    {
        // Reads the persisted total, or 0 if nothing has been stored yet.
        get
        {
            return PlayerPrefs.GetFloat(TotalUsdSpentOnIap_PP, 0);
        }
        // Saves the value first, then checks the thresholds from the highest down and takes the
        // first one exceeded. The comparisons are strict, so 250 lands in Whale, 30.01 in Dolphin,
        // and 30 in Minnow.
        set
        {
            PlayerPrefs.SetFloat(TotalUsdSpentOnIap_PP, value);

            if (value > 500)
            {
                // monetizationState is assigned only in this setter, so it changes only when the
                // total is set.
                monetizationState = PlayerMonetizationState.SuperEpicWhale;
                TopicsManager.GetInstance().SubscribeToTopic("monet_seg_superepicwhale");
                TopicsManager.GetInstance().UnsubscribeToTopic("monet_seg_dolphin", "monet_seg_minnow", "monet_seg_superwhale", "monet_seg_whale");
            }
            else if (value > 250)
            {
                monetizationState = PlayerMonetizationState.SuperWhale;
                TopicsManager.GetInstance().SubscribeToTopic("monet_seg_superwhale");
                TopicsManager.GetInstance().UnsubscribeToTopic("monet_seg_dolphin", "monet_seg_minnow", "monet_seg_superepicwhale", "monet_seg_whale");
            }
            else if (value > 100)
            {
                monetizationState = PlayerMonetizationState.Whale;
                TopicsManager.GetInstance().SubscribeToTopic("monet_seg_whale");
                TopicsManager.GetInstance().UnsubscribeToTopic("monet_seg_dolphin", "monet_seg_minnow", "monet_seg_superwhale", "monet_seg_superepicwhale");
            }
            else if (value > 30)
            {
                monetizationState = PlayerMonetizationState.Dolphin;
                TopicsManager.GetInstance().SubscribeToTopic("monet_seg_dolphin");
                TopicsManager.GetInstance().UnsubscribeToTopic("monet_seg_superepicwhale", "monet_seg_minnow", "monet_seg_superwhale", "monet_seg_whale");
            }
            else
            {
                monetizationState = PlayerMonetizationState.Minnow;
                TopicsManager.GetInstance().SubscribeToTopic("monet_seg_minnow");
                TopicsManager.GetInstance().UnsubscribeToTopic("monet_seg_dolphin", "monet_seg_superepicwhale", "monet_seg_superwhale", "monet_seg_whale");
            }
        }
    }

    private float _totalUsdSpentOnIap;

    private string TotalUsdSpentOnIap_PP = "TotalUsdSpentOnIap";

    private static Monetization Instance;

    /// <summary>
    /// Creates a host GameObject on first use. AddComponent runs Awake immediately, and Awake
    /// already assigns Instance.
    /// </summary>
    public static Monetization GetInstance()
    {

        if (Instance == null)
        {
            Instance = new GameObject("Monetization").AddComponent<Monetization>();
        }

        return Instance;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }

        DontDestroyOnLoad(gameObject);
        // A later copy of the component destroys its own GameObject, leaving the first registered
        // instance in place.
        if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

}
