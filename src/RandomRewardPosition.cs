/*
 * Marks eight of the 28 wheel slots as combo rewards at random and gives every other slot a
 * cycling non-combo sprite. The layout is built on Start and again whenever the wheel manager asks
 * for a new one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RandomRewardPosition : MonoBehaviour
{
	private int[] diffArray = new int[]
	{
		4,
		3
	};

	public Image[] imageOfRewardss;

	private int startValue;

	public int maxCirclePoint = 28;

	public List<int> indexes = new List<int>();

	public List<GameObject> rewardImageList = new List<GameObject>();

	public List<Sprite> noComboImages = new List<Sprite>();

	public List<Sprite> comboImages = new List<Sprite>();

	private void Start()
	{
		this.FindRandomPositionForGiftPlacment();
	}

	public void FindRandomPositionForGiftPlacment()
	{
		this.ResetAllImage();
		this.noComboImages.Shuffle(null);
		this.comboImages.Shuffle(null);
		int index = 0;
		this.startValue = UnityEngine.Random.Range(0, 28);
		this.indexes.Clear();
		this.rewardImageList.Clear();
		while (this.indexes.Count < 8)
		{
			index = this.diffArray[UnityEngine.Random.Range(0, this.diffArray.Length)];
			// Steps two or three slots ahead. With startValue 5, a draw of 4 gives slot 8; after
			// that, a draw of 3 lands within 2 of the last placed slot and is rejected.
			int num = this.startValue + index - 1;
			if (num < this.maxCirclePoint)
			{
				if (!this.indexes.Contains(num) && !this.indexes.Contains(num + 1) && !this.indexes.Contains(num - 1) && !this.indexes.Contains(num + 2) && !this.indexes.Contains(num - 2))
				{
					this.indexes.Add(num);
					this.startValue = num;
					// comboImages is indexed by placement count, so it needs at least eight
					// sprites.
					this.imageOfRewardss[this.startValue].sprite = this.comboImages[this.indexes.Count - 1];
					this.rewardImageList.Add(this.imageOfRewardss[this.startValue].gameObject);
				}
			}
			else
			{
				// Passing the end of the wheel wraps the walk back to slot 0 instead of taking a
				// modulo.
				this.startValue = 0;
			}
		}
	}

	private void ResetAllImage()
	{
		int num = 0;
		for (int i = 0; i < this.imageOfRewardss.Length; i++)
		{
			this.imageOfRewardss[i].sprite = this.noComboImages[num];
			// Once every sprite has been used, calls Shuffle and starts the list again.
			if (num < this.noComboImages.Count - 1)
			{
				num++;
			}
			else
			{
				this.noComboImages.Shuffle(null);
				num = 0;
			}
		}
	}
}
