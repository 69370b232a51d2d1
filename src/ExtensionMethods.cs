using System.Collections.Generic;

/// <summary>
/// Extension methods the game calls on its own lists. Declared outside any namespace, because
/// RandomRewardPosition calls Shuffle without a using for one.
/// </summary>
public static class ExtensionMethods
{
	/// <summary>
	/// Puts the items of the list in a random order, in place (Fisher-Yates). With rng null the
	/// engine's random generator is used, as RandomRewardPosition does for its reward slots.
	/// </summary>
	public static void Shuffle<T>(this IList<T> list, System.Random rng)
	{
		for (int i = list.Count - 1; i > 0; i--)
		{
			int j = rng != null ? rng.Next(i + 1) : UnityEngine.Random.Range(0, i + 1);
			T item = list[i];
			list[i] = list[j];
			list[j] = item;
		}
	}
}
