using System;

/// <summary>
/// One interior (restaurant) upgrade of a city: its name, level, the highest level, and the tip
/// a customer gives at each level.
/// </summary>
[Serializable]
public class InteriorUpgrade
{
	public string name;
	public int upgradeLevel;
	public int maxUpgradeLevel;
	public int[] tipValue;
}
