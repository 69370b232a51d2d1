/// <summary>
/// A store receipt as the purchasing system hands it over, read with JsonUtility: the store's name
/// and the store's own purchase record (Payload), itself a JSON text.
/// </summary>
[System.Serializable]
public class SetResponseReciept
{
	public string Store;
	public string Payload;
}
