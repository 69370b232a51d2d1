/*
 * Serializable wrapper holding an array of exterior upgrade item UI entries for inspector setup.
 */
using System;

[Serializable]
public class ExteriorUpgradeDetails
{
	public ExteriorUpgradeItemsUI[] exteriorUpgradeItems;
}
