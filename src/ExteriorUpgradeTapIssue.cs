/*
 * Routes a tap on an exterior upgrade item to ExteriorUpgradeState, choosing the action by the
 * name of the object under the pointer.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class ExteriorUpgradeTapIssue : MonoBehaviour, IPointerClickHandler
{
	public int ItemID;

	public void OnPointerClick(PointerEventData eventData)
	{
		switch (eventData.pointerEnter.name)
		{
		case "Upgrad_Button":
			ExteriorUpgradeState.instance.OnClickBuyItem();
			break;
		case "Help_Button":
			ExteriorUpgradeState.instance.OnClickInfoButton();
			break;
		case "Timer_Button":
			ExteriorUpgradeState.instance.OnClickInstantInstall();
			break;
		// Any other object counts as a tap on the item itself and selects this ItemID.
		default:
			ExteriorUpgradeState.instance.OnClickItemSelect(ItemID);
			break;
		}
	}
}
