using Amazon.MobileAnalytics;
using UnityEngine;

/// <summary>
/// Holds the AWS Mobile Analytics manager the purchase code records monetization events with.
/// </summary>
public class AWSAnalytics : MonoBehaviour
{
    public static AWSAnalytics instance;

    public MobileAnalyticsManager analyticsManager;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        analyticsManager = new MobileAnalyticsManager();
    }
}
