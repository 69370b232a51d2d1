using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable so Unity can show and assign these UI references in the Inspector when they are
/// nested in a component.
/// </summary>
[Serializable]
public class CareerCityUI
{
	public Text cityName;

	public Text cityLockName;

	public Text numberOfStarsEarned;

	public GameObject lockImage;

	public Text lockImageCityName;

	public Text xpRequiredToUnlock;

	public Transform cityCardParent;
}
