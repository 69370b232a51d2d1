using System;
using UnityEngine;

/// <summary>
/// One in-game onboarding step: OnBoarding finds it by name and shows or hides its image.
/// </summary>
[Serializable]
public class InGameOnBoardingDetails
{
	public string onBoardingName;
	public GameObject onBoardingImg;
}
