using UnityEngine;

/// <summary>
/// A coin left at a customer's seat: what it pays (amount and XP) when tapped, and the seat
/// (placeID) it belongs to, -1 once collected.
/// </summary>
public class CoinValue : MonoBehaviour
{
	public int placeID = -1;
	public int amount;
	public int XP;
}
