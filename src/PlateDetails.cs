using UnityEngine;

public class PlateDetails : MonoBehaviour {
	public int ID;
	public bool isEmpty;
	public bool isUnlocked;
	void Start () {
	}

	/// <summary>
	/// Clears only isEmpty; ID and isUnlocked stay as they were.
	/// </summary>
	public void ResetPlate(){
		isEmpty = true;
	}
}
