/*
 * Serializable bundle of UI references for one exterior upgrade item: level indicators, popup
 * texts and costs, install timer and stat bars.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ExteriorUpgradeItemInfo
{
	public GameObject[] upgradeLevelIndicator;

	public GameObject upgradeButtonObj;

	public GameObject upgradeMaxedOut;

	public Image itemImageInPopUp;

	public Text itemName;

	public Text coinCostInPopUp;

	public Text goldCostInPopUp;

	public Text xpTextInPopUp;

	public Text instantInstallCostInPopUp;

	public GameObject timeBarObj;

	public Image timeProgress;

	public Text installTimer;

	/// <summary>
	/// The four arrays from here on each hold several Image elements for one stat bar.
	/// </summary>
	public Image[] extraCustomerBar;

	public Image[] extraWaitTimeBar;

	public Image[] extraTipTimeBar;

	public Image[] extraTipAmountBar;
}
