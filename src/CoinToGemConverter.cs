using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The party bus (coin to gem converter). Holds the bus scene objects that AnimationEventsDoubleDecker
/// drives, the cooldown that NotificationManager schedules reminders from, and the cap that Swrve
/// sets. The party start and claim flow itself is not in the code.
/// </summary>
public class CoinToGemConverter : MonoBehaviour
{
    public static CoinToGemConverter instance;

    /// <summary>
    /// End of the running party's cooldown; reminders are sent at it and two and four hours later.
    /// </summary>
    public static DateTime ConverterTimerEndTime;
    public static bool IsCoolDownPeriodOn;

    /// <summary>
    /// Set from Swrve; 40 is the value Swrve falls back to.
    /// </summary>
    public static bool partyBusCapEnabled;
    public static int capLimit = 40;

    /// <summary>
    /// Set by the bus arrival animation event before the claim callout appears.
    /// </summary>
    public static bool SeenAnimationOnClaim;

    public int counter;

    public GameObject doubleDeckerTruckObject;
    public Animator doubleDeckerTruckAnimator;
    public GameObject doubleDeckerTripObject;
    public GameObject doubDeckerNPCCharacter;
    public Text npcCalloutTextReference;
    /// <summary>
    /// Localization key of the NPC's line when the reward can be claimed.
    /// </summary>
    public string npcCalloutTextAtClaim;
    public GameObject claimButton;
    public GameObject infoButton;

    private void Awake()
    {
        instance = this;
    }
}
