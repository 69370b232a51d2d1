/*
 * Pays back lost coins and gems from a pending support push of the form "PUSH|<json>|", once per
 * player: it adds the amounts to the treasury and lifetime totals, marks the reward given, saves,
 * and refreshes the main menu if one is open.
 */
using SimpleJSON;
using UnityEngine;

/// <summary>
/// Customer support pushes. A support push (Global.FirebaseMessage, "PUSH|&lt;json&gt;|") can give
/// back coins and gems a player lost; it is honoured once per player
/// (Global.isRewardGivenForDataLoss).
/// </summary>
public static class CustSupport
{
    public static void CheckSavePlayerLostData()
    {
        string message = Global.FirebaseMessage;
        if (string.IsNullOrEmpty(message) || !message.StartsWith("PUSH|"))
            return;

        // Strips the prefix and trailing pipes, so "PUSH|{...}|" leaves just "{...}".
        string json = message.Substring("PUSH|".Length).TrimEnd('|');
        JSONNode node = JSON.Parse(json);
        if (node == null || Global.isRewardGivenForDataLoss)
            return;

        int coins;
        int gems;
        // A missing or non-numeric field leaves the amount at 0.
        int.TryParse(node["coins"].Value, out coins);
        int.TryParse(node["gems"].Value, out gems);
        if (coins <= 0 && gems <= 0)
            return;

        GameManager.TC += coins;
        GameManager.TG += gems;
        Global.totalCoinsEarnedThroughoutTheGame += coins;
        Global.totalGemsEarnedThroughoutTheGame += gems;
        // Setting this flag makes later pushes return early.
        Global.isRewardGivenForDataLoss = true;
        PlayerPrefs.Save();

        if (MainMenuState.instance != null)
        {
            MainMenuState.instance.UpdateTreasury();
            MainMenuState.instance.DisplayNotificationPopUp(true, Localization.Get("awesome"),
                coins + " " + Localization.Get("coins") + " & " + gems + " " + Localization.Get("gems"));
        }
    }
}
