using System;

/// <summary>
/// What one store pack gives: coins and gems.
/// </summary>
[Serializable]
public class PurchaseValue
{
	public int coins;
	public int gems;
}
