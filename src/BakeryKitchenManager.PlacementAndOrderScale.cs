/*
 * Handles the end of a drag in the bakery kitchen and what order icon a dragged item matches.
 * resetSelected1 and DestroySelected both destroy the dragged copy in selectedObject, clear the
 * saved scale fields and return every slab to platesOrignalScale. resetSelected1 also moves an
 * active onboarding drag step back to its tap or select step. CheckProductDelivery enlarges a
 * customer's matching order icon and returns a ScaledDeliveryItems recording that icon and its
 * base scale. SetCakeBasePlate and StartPreparingMainBeverage refresh plate markers and start the
 * active drink dispensers.
 */
using System;
using DG.Tweening;
using UnityEngine;

public partial class BakeryKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Unlike DestroySelected there is no null check here, so selectedObject must be set before
	/// this runs.
	/// </summary>
	private void resetSelected1()
	{
		// When the picked item still sits under a PizzaOven, the oven is told to reset before the
		// dragged copy goes away.
		if (this.isItemSelected && this.itemSelected != null && this.itemSelected.transform.parent != null && this.itemSelected.transform.parent.GetComponent<PizzaOven>())
		{
			this.itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInWrongPlace();
		}
		// Writes the saved x/y scale back while keeping the current z, then destroys the copy.
		this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
		UnityEngine.Object.Destroy(this.selectedObject);
		// Clearing the saved scale and setting doScale is the same reset DestroySelected does, so
		// both paths leave identical state.
		this.scaleX = 0f;
		this.scaleY = 0f;
		this.doScale = true;
		this.selectedObject = null;
		// Every slab returns to platesOrignalScale on x and y, keeping its own z.
		for (int i = 0; i < this.slab.Length; i++)
		{
			this.slab[i].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.slab[i].transform.localScale.z);
		}
		// The checks are separate ifs rather than else-ifs. Each drag step, when active, is hidden
		// and replaced by the tap or select step paired with it.
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnButterCream)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragOnButterCream);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnButterCream);
		}
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnBakersOven)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragOnBakersOven);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.SelectTheButterCreamCake);
		}
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragCakeToCustomer)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragCakeToCustomer);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.SelectCakeFromOven);
		}
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnButterCreamAgain)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragOnButterCreamAgain);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnButterCreamAgain);
		}
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnBakersOvenAgain)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragOnBakersOvenAgain);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.SelectTheGlazedButterCreamCake);
		}
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragCakeToCustomerAgain)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragCakeToCustomerAgain);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.SelectCakeFromOvenAgain);
		}
		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGlazeOnCake)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragGlazeOnCake);
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnGlaze);
		}
	}

	/// <summary>
	/// Safe to call with nothing selected: with selectedObject null it changes nothing, slabs
	/// included.
	/// </summary>
	public void DestroySelected()
	{
		if (this.selectedObject != null)
		{
			this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
			UnityEngine.Object.Destroy(this.selectedObject);
			this.scaleX = 0f;
			this.scaleY = 0f;
			this.doScale = true;
			this.selectedObject = null;
			for (int i = 0; i < this.slab.Length; i++)
			{
				this.slab[i].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.slab[i].transform.localScale.z);
			}
		}
	}

	/// <summary>
	/// Each slab needs an "Item" child with a ProductManager whose first child has at least seven
	/// children.
	/// </summary>
	private void SetCakeBasePlate()
	{
		for (int i = 0; i < this.slab.Length; i++)
		{
			ProductManager component = this.slab[i].Find("Item").GetComponent<ProductManager>();
			// The seventh grandchild (index 6) is shown exactly when the item is prepared and
			// hidden otherwise.
			if (component.isItemPrepared)
			{
				this.slab[i].Find("Item").GetChild(0).GetChild(6).gameObject.SetActive(true);
			}
			else
			{
				this.slab[i].Find("Item").GetChild(0).GetChild(6).gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Dispensers are matched to drops by index, so colaDrop must be at least as long as
	/// colaDispencer.
	/// </summary>
	public void StartPreparingMainBeverage()
	{
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
		{
			// Only dispensers whose parent object is active get their drop shown and StartNow(i)
			// called.
			if (BeverageManager.instance.colaDispencer[i].transform.parent.gameObject.activeSelf)
			{
				BeverageManager.instance.colaDrop[i].gameObject.SetActive(true);
				BeverageManager.instance.StartNow(i);
			}
		}
	}

	/// <summary>
	/// Always returns a new object, empty when the customer has no icons beyond the default
	/// children or nothing matches.
	/// </summary>
	private ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
	{
		ScaledDeliveryItems scaledDeliveryItems = new ScaledDeliveryItems();
		if (customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// Walks from the last child down to index customerDefaultChildCount, so only added
			// order icons are examined. Every matching active icon is scaled, and the lowest-index
			// match is the one left in objTransform.
			for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
			{
				if (customer.GetChild(i).gameObject.activeSelf)
				{
					int iD = customer.GetChild(i).GetComponent<ProductDetails>().ID;
					// An item with a ProductManager takes this branch even if it also has
					// ProductDetails.
					if (item.GetComponent<ProductManager>())
					{
						switch (iD)
						{
						case 66:
						case 67:
						case 68:
						case 69:
						case 70:
						case 71:
						case 72:
						case 73:
						case 74:
						case 75:
						case 76:
						case 77:
						case 78:
						case 79:
						case 80:
						case 81:
						case 82:
						case 83:
						case 84:
						case 85:
						case 86:
						case 87:
						case 88:
						case 89:
						case 90:
						case 91:
						case 92:
						case 93:
						case 94:
						case 95:
						case 96:
						case 97:
							// originalScale is filled in for any matching ID range before the
							// prepared check, unless an icon has already been scaled. The result
							// can carry a scale while isScaleCustomer stays false and objTransform
							// stays unset.
							if (scaledDeliveryItems != null && !scaledDeliveryItems.isScaleCustomer)
							{
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[0];
							}
							// The icon grows only when the item is prepared and its productID
							// equals the icon's ID.
							if (item.GetComponent<ProductManager>().isItemPrepared && item.GetComponent<ProductManager>().productID == iD)
							{
								// Growth is capped at scaleOnDrag times the base scale. With a
								// base of 0.5 and scaleOnDrag 1.2, 0.5 becomes 0.6, and a second
								// call gives 0.72, clamped back to 0.6.
								float x = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * this.scaleOnDrag, this.deliveryItemOrignalScale[0], this.deliveryItemOrignalScale[0] * this.scaleOnDrag);
								float y = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * this.scaleOnDrag, this.deliveryItemOrignalScale[0], this.deliveryItemOrignalScale[0] * this.scaleOnDrag);
								customer.GetChild(i).transform.localScale = new Vector3(x, y, customer.GetChild(i).transform.localScale.z);
								scaledDeliveryItems.objTransform = customer.GetChild(i).transform;
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[0];
								scaledDeliveryItems.isScaleCustomer = true;
							}
							break;
						case 98:
						case 99:
						case 100:
						case 101:
						case 102:
						case 103:
						case 104:
						case 105:
						case 106:
						case 107:
						case 108:
						case 109:
						case 110:
						case 111:
						case 112:
						case 113:
						case 114:
						case 115:
						case 116:
						case 117:
						case 118:
						case 119:
						case 120:
						case 121:
						case 122:
						case 123:
						case 124:
						case 125:
						case 126:
						case 127:
						case 128:
						case 129:
							// IDs 98 to 129 follow the same rules as the range above, but with
							// base scale deliveryItemOrignalScale[5].
							if (scaledDeliveryItems != null && !scaledDeliveryItems.isScaleCustomer)
							{
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[5];
							}
							if (item.GetComponent<ProductManager>().isItemPrepared && item.GetComponent<ProductManager>().productID == iD)
							{
								float x2 = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * this.scaleOnDrag, this.deliveryItemOrignalScale[5], this.deliveryItemOrignalScale[5] * this.scaleOnDrag);
								float y2 = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * this.scaleOnDrag, this.deliveryItemOrignalScale[5], this.deliveryItemOrignalScale[5] * this.scaleOnDrag);
								customer.GetChild(i).transform.localScale = new Vector3(x2, y2, customer.GetChild(i).transform.localScale.z);
								scaledDeliveryItems.objTransform = customer.GetChild(i).transform;
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[5];
								scaledDeliveryItems.isScaleCustomer = true;
							}
							break;
						}
					}
					else if (item.GetComponent<ProductDetails>())
					{
						// For ProductDetails items the switch and the inner ID check name the same
						// ID, so the icon matches only when the item's ID equals it.
						switch (iD)
						{
						case 130:
							if (item.GetComponent<ProductDetails>().ID == 130)
							{
								if (scaledDeliveryItems != null)
								{
									scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[1];
								}
								// Here the cap is additive: base plus maxScaledSizeOfDeliveryItem,
								// not a multiple of the base.
								float x3 = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * this.scaleOnDrag, this.deliveryItemOrignalScale[1], this.deliveryItemOrignalScale[1] + this.maxScaledSizeOfDeliveryItem);
								float y3 = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * this.scaleOnDrag, this.deliveryItemOrignalScale[1], this.deliveryItemOrignalScale[1] + this.maxScaledSizeOfDeliveryItem);
								customer.GetChild(i).transform.localScale = new Vector3(x3, y3, customer.GetChild(i).transform.localScale.z);
								scaledDeliveryItems.objTransform = customer.GetChild(i).transform;
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[1];
								scaledDeliveryItems.isScaleCustomer = true;
							}
							break;
						case 131:
							if (item.GetComponent<ProductDetails>().ID == 131)
							{
								if (scaledDeliveryItems != null)
								{
									scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[2];
								}
								// ID 131 sets a fixed scale instead of multiplying the current
								// one.
								customer.GetChild(i).transform.localScale = new Vector3(0.65f, 0.65f, customer.GetChild(i).transform.localScale.z);
								scaledDeliveryItems.objTransform = customer.GetChild(i).transform;
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[2];
								scaledDeliveryItems.isScaleCustomer = true;
							}
							break;
						case 132:
							// This runs for any active 132 icon whether or not the item matches.
							// The field keeps the value, which changes the cap used for ID 130
							// afterwards.
							this.maxScaledSizeOfDeliveryItem = 0.1f;
							if (item.GetComponent<ProductDetails>().ID == 132)
							{
								if (scaledDeliveryItems != null)
								{
									scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[3];
								}
								// ID 132 sets a fixed scale instead of multiplying the current
								// one.
								customer.GetChild(i).transform.localScale = new Vector3(0.8f, 0.8f, customer.GetChild(i).transform.localScale.z);
								scaledDeliveryItems.objTransform = customer.GetChild(i).transform;
								scaledDeliveryItems.originalScale = this.deliveryItemOrignalScale[3];
								scaledDeliveryItems.isScaleCustomer = true;
							}
							break;
						}
					}
				}
			}
		}
		return scaledDeliveryItems;
	}
}
