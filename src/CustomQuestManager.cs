/// <summary>
/// Counters for the custom (location) quests, kept for the running session. The kitchens add 1f to
/// them, so they are floats. The plain counters add up in every city; the "InLoc" counters only in
/// the city specificQuestLocation[Global.specificQuestLocationIndex] names, and isEligibleForQuest
/// tells the kitchens whether to count at all.
/// </summary>
public static class CustomQuestManager
{
    public static bool isEligibleForQuest;

    /// <summary>
    /// City ids of the quests, picked by Global.specificQuestLocationIndex.
    /// </summary>
    public static int[] specificQuestLocation = new int[0];

    public static float totalCustServed;
    public static float totalCustServedInLoc;

    public static float noOfCustGaveTips;
    public static float noOfCustGaveTipsInLoc;

    public static float served2orMoreOrder;
    public static float served2orMoreOrderInLoc;

    public static float totalNoOfAngryCustServed;
    public static float totalNoOfAngryCustServedInLoc;

    public static float servedWithin3Sec;
    public static float servedWithin3SecInLoc;

    public static float totalDrinksServed;
    public static float totalDrinksServedInLoc;
}
