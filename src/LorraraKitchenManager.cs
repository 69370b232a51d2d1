/*
 * Enlarges a customer's active order icon when the item being dragged matches it, and reports
 * which icon was scaled and the scale to restore it to. Children of the customer transform beyond
 * CustomerHandler.customerDefaultChildCount are read as order icons. Items carrying ProductManager
 * are matched by productID. Items carrying only ProductDetails are matched by ID 63, 64 or 65,
 * with a separate base scale for each.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class LorraraKitchenManager : MonoBehaviour {

	/// <summary>
	/// Each call grows a matching icon one step further from its current scale, so calling it
	/// repeatedly during a drag enlarges the icon up to a clamped ceiling.
	/// </summary>
	private ScaledDeliveryItems CheckProductDelivery(Transform customer,Transform item){
		ScaledDeliveryItems _deliveryItem = new ScaledDeliveryItems ();
		if (customer.childCount > CustomerHandler.customerDefaultChildCount) {
			// Walks from the last child down to index customerDefaultChildCount, so only the
			// appended order icons are checked, never the customer's own default children.
			for (int itemCount = customer.childCount - 1; itemCount > CustomerHandler.customerDefaultChildCount - 1;itemCount--) { 
				if (customer.GetChild (itemCount).gameObject.activeSelf) {
					int Id=customer.GetChild (itemCount).GetComponent<ProductDetails> ().ID;
					if (item.GetComponent<ProductManager> ()) {
						if (_deliveryItem != null) {
							// This base scale is recorded even when the IDs differ, so the result
							// can carry originalScale while isScaleCustomer stays false.
							_deliveryItem.originalScale = deliveryItemOrignalScale [0];
						}
						if (item.GetComponent<ProductManager> ().productID == Id) {

							// Example: with base 1 and scaleOnDrag 1.2, a scale of 1 becomes 1.2,
							// and the next call's 1.44 is clamped back to 1.2.
							float clampValue = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0],   deliveryItemOrignalScale[0] * scaleOnDrag);
							float clampValueY = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0],   deliveryItemOrignalScale[0] * scaleOnDrag);
							customer.GetChild(itemCount).transform.localScale = new Vector3(clampValue, clampValueY,customer.GetChild(itemCount).transform.localScale.z);
							// When several icons match, each is scaled, but the one nearest
							// customerDefaultChildCount is visited last and so ends up in the
							// result.
							_deliveryItem.objTransform = customer.GetChild (itemCount).transform;
							_deliveryItem.originalScale = deliveryItemOrignalScale[0];
							_deliveryItem.isScaleCustomer = true;
						}
					}else if(item.GetComponent<ProductDetails> ()){
						// Only IDs 63, 64 and 65 are handled, and the dragged item's ID must equal
						// the icon's ID.
						switch(Id){
						case 63:
							if((item.GetComponent<ProductDetails> ().ID== 63)){
								if (_deliveryItem != null) {
									_deliveryItem.originalScale = deliveryItemOrignalScale[1];
								}
								// Here the ceiling is the base plus maxScaledSizeOfDeliveryItem
								// rather than a multiple; for example, base 0.5 with 0.12 caps at
								// 0.62.
								float clampValue = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1],  deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
								float clampValueY = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1],  deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
								customer.GetChild(itemCount).transform.localScale = new Vector3(clampValue, clampValueY,customer.GetChild(itemCount).transform.localScale.z);
								_deliveryItem.objTransform = customer.GetChild (itemCount).transform;
								_deliveryItem.originalScale = deliveryItemOrignalScale[1];
								_deliveryItem.isScaleCustomer = true;
							}
							break;

						case 64:
							if((item.GetComponent<ProductDetails> ().ID== 64)){
								if (_deliveryItem != null) {
									_deliveryItem.originalScale = deliveryItemOrignalScale[2];
								}
								float clampValue = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2],  deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
								float clampValueY = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2],  deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem);
								customer.GetChild(itemCount).transform.localScale = new Vector3(clampValue, clampValueY,customer.GetChild(itemCount).transform.localScale.z);
								_deliveryItem.objTransform = customer.GetChild (itemCount).transform;
								_deliveryItem.originalScale = deliveryItemOrignalScale[2];
								_deliveryItem.isScaleCustomer = true;
							}
							break;
						case 65:
							// This writes the shared field before the ID check, so from then on
							// later calls for 63 and 64 also use 0.12.
							maxScaledSizeOfDeliveryItem = 0.12f;
							if((item.GetComponent<ProductDetails> ().ID== 65)){
								if (_deliveryItem != null) {
									_deliveryItem.originalScale = deliveryItemOrignalScale[3];
								}
								float clampValue = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3],  deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
								float clampValueY = Mathf.Clamp(customer.GetChild(itemCount).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3],  deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem);
								customer.GetChild(itemCount).transform.localScale = new Vector3(clampValue, clampValueY,customer.GetChild(itemCount).transform.localScale.z);
								_deliveryItem.objTransform = customer.GetChild (itemCount).transform;
								_deliveryItem.originalScale = deliveryItemOrignalScale[3];
								_deliveryItem.isScaleCustomer = true;
							}
							break;
						default:
							break;
						}

					
					}
				}

			}
		}
		// Always returns a new object; if nothing matched, objTransform is unset and
		// isScaleCustomer is false.
		return _deliveryItem;
	}
}
