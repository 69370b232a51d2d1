/*
 * Holds the tutorial state as one shared instance and shows or hides its hint images. Each image
 * is found in inGameOnBoardingDetails either by matching its name or directly by array index. The
 * kitchen tap handler reads and writes the public flags and step fields to move through the
 * tutorial.
 */
using UnityEngine;

public partial class OnBoarding : MonoBehaviour
{
	public static OnBoarding instance;

	public bool onBoardingPlaying, disableTimer;

	public InGameOnBoardingDetails[] inGameOnBoardingDetails;

	[HideInInspector]
	public InGameBoardingIDs currentBoardingID;

	//Variables to store Quests details in campaign Mode
	[HideInInspector]
	public bool shouldShowEmpanadaOnBoardingInCampaign;

	[HideInInspector]
	public int	currentOnboardingQuestIndex;
	[HideInInspector]
	public bool isLevel18OnBoardingPlaying;

	//to store time count after which next boarding must be launched
	[HideInInspector]
	public float timeBeforeOnBoarding;

	[HideInInspector]
	public int coinCollectIndex;
	[HideInInspector]
	public GameObject coinOnBoardingImg;

	[HideInInspector]
	public bool spawnSecondCustomerForOnBoarding;

	void Awake ()
	{
		// The first instance to wake becomes the shared one. Any later copy destroys its whole
		// GameObject, so the first copy's state is kept.
		if (instance == null) {
			instance = this;
		} else {
			Destroy (gameObject);
		}
	}

	public void DisplayInGameOnBoarding(string _inGameOnBoardingID) {

		inGameOnBoardingDetails [GetOnBoardingIndex (_inGameOnBoardingID)].onBoardingImg.SetActive (true);
	}

	//For Campaign Mode OnBoarding
	public void DisplayCampaignGameOnboarding(int _index) {
		inGameOnBoardingDetails [_index].onBoardingImg.SetActive (true);
	}

	public void HideInGameOnBoarding(string _inGameOnBoardingID){
		inGameOnBoardingDetails [GetOnBoardingIndex (_inGameOnBoardingID)].onBoardingImg.SetActive (false);
	}

	//For Campaign Mode OnBoarding
	public void HideCampaignGameOnBoarding(int _index){
		inGameOnBoardingDetails [_index].onBoardingImg.SetActive (false);
	}

	/// <summary>
	/// Scans every entry and returns the index of the last name that matches. With no match it
	/// returns 0, so the first image is shown or hidden.
	/// </summary>
	private int GetOnBoardingIndex(string _onBoardingID){

		int _index = 0;

		for (int i = 0; i < inGameOnBoardingDetails.Length; i++) {
			if (inGameOnBoardingDetails [i].onBoardingName == _onBoardingID) {
				_index = i;
			}
		}

		return _index;
	}

}
