using System;

/// <summary>
/// One interior (restaurant) upgrade of a city, bought on the exterior upgrade screen: its name,
/// level, the highest level, and per level the tip a customer gives, the coin and gem price, the
/// XP it grants, the seconds it takes to install and the gems that install it at once.
/// </summary>
[Serializable]
public class InteriorUpgrade
{
	public string name;
	public int upgradeLevel;
	public int maxUpgradeLevel;
	public int[] tipValue;
	public int[] upgradeCostCoins;
	public int[] upgradeCostGolds;
	public int[] xpRewarded;
	public int[] installTime;
	public int[] instantInstallGolds;
}
