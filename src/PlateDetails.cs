using UnityEngine;

public class PlateDetails : MonoBehaviour {
	public int ID;
	// a plate starts empty and open to use: the kitchens read both before anything sets them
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
