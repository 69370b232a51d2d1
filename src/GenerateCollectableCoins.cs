using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The fly-in effect for rewards: a number of coin, gem (gold) or XP pieces are made from their
/// prefab at a start position and move to a target (the HUD counter), one after the other, and
/// are destroyed on arrival. The currency itself is credited by the caller, except a mission's
/// reward, which is paid when its pieces land; when the last piece of a burst lands the HUD is
/// refreshed. isMenuHUD tells whether the target is the menu HUD (true)
/// or the in-game HUD (false).
/// </summary>
public class GenerateCollectableCoins : MonoBehaviour
{
    public static GenerateCollectableCoins instance;

    public GameObject coinPrefab;
    public GameObject goldPrefab;
    public GameObject xpPrefab;

    public bool isMenuHUD = true;

    /// <summary>
    /// Seconds one piece takes to reach the target, and the gap between two pieces of a burst.
    /// </summary>
    public float flightTime = 0.5f;
    public float spawnGap = 0.03f;

    void Awake()
    {
        instance = this;
    }

    public void GenerateCoinsInGame(int count, Vector3 startPos, Vector3 targetPos)
    {
        StartCoroutine(Burst(coinPrefab, "Coin", count, startPos, targetPos));
    }

    public void GenerateCoins(int count, Vector3 startPos, Vector3 targetPos)
    {
        StartCoroutine(Burst(coinPrefab, "Coin", count, startPos, targetPos));
    }

    public void GenerateGolds(int count, Vector3 startPos, Vector3 targetPos)
    {
        StartCoroutine(Burst(goldPrefab, "Gold", count, startPos, targetPos));
    }

    /// <summary>
    /// Quest rewards; questID tags the pieces so a burst can be told apart. When a quest's reward
    /// has landed (its coins, or its gems where it pays no coins), its row in the quest list
    /// finishes the claim (UIForDailyQuest.OnClaimAfterAddingCoins); the milestone's bursts carry
    /// an id past the quests' and have no row.
    /// </summary>
    public void GenerateCoinsForQuest(int count, Vector3 startPos, Vector3 targetPos, int questID)
    {
        StartCoroutine(Burst(coinPrefab, "QuestCoin_" + questID, count, startPos, targetPos, () => QuestRewardLanded(questID, true)));
    }

    public void GenerateGoldForQuest(int count, Vector3 startPos, Vector3 targetPos, int questID)
    {
        StartCoroutine(Burst(goldPrefab, "QuestGold_" + questID, count, startPos, targetPos, () => QuestRewardLanded(questID, false)));
    }

    static void QuestRewardLanded(int questID, bool coins)
    {
        if (DailyQuestUIHandler.Instance == null)
            return;
        foreach (GameObject row in DailyQuestUIHandler.Instance.questUIObjects)
        {
            UIForDailyQuest quest = row == null ? null : row.GetComponent<UIForDailyQuest>();
            if (quest != null && quest._questAssigned != null && quest._questAssigned.m_iQuestID == questID
                && (coins || quest._questAssigned.m_iCoinRewards == 0))
            {
                quest.OnClaimAfterAddingCoins();
                return;
            }
        }
    }

    /// <summary>
    /// Mission rewards: setID is the mission row set of the quest panel (0, the current city's),
    /// missionID the mission of Global.cityID whose coins or XP are paid when the pieces land.
    /// </summary>
    public void GenerateCoinsForMission(int count, Vector3 startPos, Vector3 targetPos, int setID, int missionID)
    {
        int coins = NewMissionManager._newMissionLIst[Global.cityID][missionID].coins;
        StartCoroutine(Burst(coinPrefab, "MissionCoin_" + setID + "_" + missionID, count, startPos, targetPos, () => GameManager.TC += coins));
    }

    public void GenerateXPForMission(int count, Vector3 startPos, Vector3 targetPos, int setID, int missionID)
    {
        int xp = NewMissionManager._newMissionLIst[Global.cityID][missionID].xp;
        StartCoroutine(Burst(xpPrefab, "MissionXP_" + setID + "_" + missionID, count, startPos, targetPos, () =>
        {
            PlayerExperience.PX += xp;
            PlayerExperience.IncreaseXPForSourceAndSync();
        }));
    }

    IEnumerator Burst(GameObject prefab, string tag, int count, Vector3 startPos, Vector3 targetPos, Action landed = null)
    {
        bool menuHUD = isMenuHUD;
        for (int i = 0; i < count; i++)
        {
            GameObject piece = prefab != null ? Instantiate(prefab, transform) : new GameObject();
            piece.name = tag + "_" + i;
            piece.transform.position = startPos;
            StartCoroutine(Fly(piece, startPos, targetPos, i == count - 1, landed, menuHUD));
            yield return new WaitForSecondsRealtime(spawnGap);
        }
    }

    IEnumerator Fly(GameObject piece, Vector3 startPos, Vector3 targetPos, bool last, Action landed, bool menuHUD)
    {
        float t = 0f;
        while (t < 1f)
        {
            t += Time.unscaledDeltaTime / flightTime;
            piece.transform.position = Vector3.Lerp(startPos, targetPos, t);
            yield return null;
        }
        Destroy(piece);

        if (last)
        {
            landed?.Invoke();
            SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);
            if (menuHUD && MainMenuState.instance != null)
                MainMenuState.instance.UpdateTreasury();
        }
    }
}
