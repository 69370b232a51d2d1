using UnityEngine;

public class PlateDetails : MonoBehaviour {
	public int ID;
	// A plate on the table starts empty and usable; ResetPlate empties it again.
	public bool isEmpty = true;
	public bool isUnlocked = true;
	void Start () {
	}

	/// <summary>
	/// Clears only isEmpty; ID and isUnlocked stay as they were.
	/// </summary>
	public void ResetPlate(){
		isEmpty = true;
	}
}
