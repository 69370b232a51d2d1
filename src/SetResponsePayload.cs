/// <summary>
/// The payload of a store receipt, read with JsonUtility: the purchase data as a JSON text (read
/// into SetResponseJSON) and the store's signature of it.
/// </summary>
[System.Serializable]
public class SetResponsePayload
{
	public string json;
	public string signature;
}
