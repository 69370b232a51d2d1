using UnityEngine;

public class PlateDetails : MonoBehaviour {
	public int ID;
	// A counter plate starts empty and open for use: nothing in the code sets these before the first dish.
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
