using UnityEngine;

/// <summary>
/// An order icon of a customer with its size before the drag-over highlight scaled it:
/// objTransform is the icon, originalScale its scale, isScaleCustomer whether it is scaled now.
/// </summary>
public class ScaledDeliveryItems
{
	public Transform objTransform;
	public float     originalScale;
	public bool      isScaleCustomer;
}
