using UnityEngine;


using UnityEngine.UI;

public partial class OnBoarding : MonoBehaviour
{
	/// <summary>
	/// Ends the tutorial and hands control back to normal play; safe to call when either handler is
	/// missing.
	/// </summary>
	void SwitchOffBoardingAndStartLevel()
	{
		// Cleared before gameplay objects are reactivated, so they never see the tutorial as still
		// running.
		onBoardingPlaying = false;
		// activate game logic
		if (customerHandler != null)
			customerHandler.SetActive(true);
		if (gameManager != null)
			gameManager.SetActive(true);
		// reset current onboarding ID
		currentBoardingID = InGameBoardingIDs.defaultID;
	}
}
