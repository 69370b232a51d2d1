using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Decides where the fortune wheel stops and pays for it. SetProbability runs while the wheel turns,
/// after RandomRewardPosition has placed the reward sectors, and steers FortuneWheelManager.indexAngle
/// (a 1-based sector) onto a reward sector with chance rewardProbability, otherwise onto a plain one.
/// GiveReward runs when the wheel stops.
/// </summary>
public class SlotMachine : MonoBehaviour
{
	public RandomRewardPosition randomRewardPosition;

	/// <summary>
	/// Chance, 0 to 1, that a spin lands on a reward sector. A placeholder for the design value.
	/// </summary>
	public float rewardProbability = 0.5f;

	/// <summary>
	/// Coins paid for landing on a reward sector. A placeholder for the design value.
	/// </summary>
	public int rewardCoins = 500;

	[HideInInspector]
	public bool isRewardSector;

	public void SetProbability()
	{
		List<int> rewardSectors = randomRewardPosition.indexes;
		isRewardSector = rewardSectors.Count > 0 && Random.value < rewardProbability;
		if (isRewardSector)
		{
			FortuneWheelManager.indexAngle = rewardSectors[Random.Range(0, rewardSectors.Count)] + 1;
		}
		else
		{
			int sector;
			do
			{
				sector = Random.Range(0, randomRewardPosition.maxCirclePoint);
			}
			while (rewardSectors.Contains(sector));
			FortuneWheelManager.indexAngle = sector + 1;
		}
	}

	public void GiveReward()
	{
		if (isRewardSector)
		{
			GameManager.TC += rewardCoins;
			// the menu and casino counters (UpdateTreasury refreshes the casino's while it is open)
			MainMenuState.instance.UpdateTreasury();
		}
	}
}
