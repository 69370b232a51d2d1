using UnityEngine;

/// <summary>
/// Fields shared by the pieces of NewMissionManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class NewMissionManager : MonoBehaviour
{
	public static Mission[] MissionDataArray;
	public static string strSaveData;

	// Set in the inspector.
	public StartMissionPosition_1[] startMissionPosition;
	public Transform coinTargetPos;
	public Transform xpTragetPos;

	// Kept while running.
	bool claimMissionRewardClicked;
}
