/*
 * Moves the side beverage item image in the upgrade menu sideways, based on the current city's
 * upgrade level for product slot 3.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;



public partial class UpgradeMenuState : MenuState 
{
	void SetSideBeverage2UIPosition(int productID)
	{
		// Level 0 puts the image at x 18 and any other level puts it at x 0; the current y is
		// kept, so only the horizontal offset changes.
		if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel == 0)
		{
			productUpgradeDetails[0].upgradeDetailsForProduct[3].itemImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(18, productUpgradeDetails[0].upgradeDetailsForProduct[3].itemImage.gameObject.GetComponent<RectTransform>().localPosition.y);
		}
		else
		{
			productUpgradeDetails[0].upgradeDetailsForProduct[3].itemImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, productUpgradeDetails[0].upgradeDetailsForProduct[3].itemImage.gameObject.GetComponent<RectTransform>().localPosition.y);
		}
	}
}
