/// <summary>
/// The purchase data inside a store receipt's payload, read with JsonUtility.
/// </summary>
[System.Serializable]
public class SetResponseJSON
{
	public string orderId;
	public string productId;
	public string purchaseToken;
}
