/*
 * Enlarges, up to a cap, each child object on a customer whose product ID matches the given item,
 * and reports the scaled child. CheckProductDelivery walks the customer's children past
 * CustomerHandler.customerDefaultChildCount and reads each active child's ProductDetails ID. It
 * compares that ID with the item's ProductManager.productID or, for IDs 591, 590 and 592 only,
 * with the item's ProductDetails.ID. On a match, the child's x and y scale are multiplied by
 * scaleOnDrag and clamped, and the child and its base scale go into a ScaledDeliveryItems. It
 * reads deliveryItemOrignalScale and scaleOnDrag and writes the shared maxScaledSizeOfDeliveryItem
 * field.
 */
using UnityEngine;

public partial class AlpineKitchenManager : MonoBehaviour
{
    ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {
        ScaledDeliveryItems scaleDeliveryItem = new ScaledDeliveryItems();
        // Children up to the default count are never examined; with none past it, the object comes
        // back as constructed.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // Visits indices from the last child down to customerDefaultChildCount inclusive; e.g.
            // with a default of 3 and 6 children it visits 5, 4, 3. There is no break, so every
            // matching child is scaled and the result keeps the last match visited, the lowest
            // index.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)          
            { 
                // Inactive children and children without ProductDetails are skipped.
                if (customer.GetChild(i).gameObject.activeSelf && customer.GetChild(i).GetComponent<ProductDetails>() != null)
                {
                    int id = customer.GetChild(i).GetComponent<ProductDetails>().ID;

                    // A ProductManager on the item takes priority; the ProductDetails branch runs
                    // only when it is absent.
                    if (item.GetComponent<ProductManager>())
                    {
                        if (scaleDeliveryItem != null)
                        {
                            // Assigned for each checked child even without a match, so
                            // originalScale can be filled while objTransform is not.
                            scaleDeliveryItem.originalScale = deliveryItemOrignalScale[0];
                        }
                        if (item.GetComponent<ProductManager>().productID == id)
                        {
                            // Clamping between the base scale and base times scaleOnDrag caps
                            // growth: with base 1 and scaleOnDrag 1.2, a scale of 1 becomes 1.2,
                            // and a second call gives 1.44, clamped back to 1.2.
                            float xScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[0], (deliveryItemOrignalScale[0] * scaleOnDrag));
                            float yScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[0], (deliveryItemOrignalScale[0] * scaleOnDrag));
                            // Only x and y change; the child's z scale is kept.
                            customer.GetChild(i).transform.localScale = new Vector3(xScale, yScale, customer.GetChild(i).transform.localScale.z);

                            scaleDeliveryItem.objTransform = customer.GetChild(i).transform;
                            scaleDeliveryItem.originalScale = deliveryItemOrignalScale[0];
                            scaleDeliveryItem.isScaleCustomer = true;
                        }
                    }
                    else if(item.GetComponent<ProductDetails>())
                    {
                        // Only these three child IDs are handled, using base-scale entries 2, 3
                        // and 4 with an additive cap; other IDs leave the child untouched.
                        switch (id)
                        {
                            case 591:
                                if(item.GetComponent<ProductDetails>().ID == 591)
                                {
                                    maxScaledSizeOfDeliveryItem = 0.15f;
                                    
                                    if (scaleDeliveryItem != null)
                                    {
                                        scaleDeliveryItem.originalScale = deliveryItemOrignalScale[2];
                                    }
                                    // The upper bound is base plus maxScaledSizeOfDeliveryItem,
                                    // not a product: with base 0.5, scaleOnDrag 1.2 and cap 0.15,
                                    // 0.5 becomes 0.6, then 0.72 clamps to 0.65.
                                    float xScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], (deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem));
                                    float yScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], (deliveryItemOrignalScale[2] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(xScale, yScale, customer.GetChild(i).transform.localScale.z);

                                    scaleDeliveryItem.objTransform = customer.GetChild(i).transform;
                                    scaleDeliveryItem.originalScale = deliveryItemOrignalScale[2];
                                    scaleDeliveryItem.isScaleCustomer = true;
                                }                               
                                break;

                            case 590:
                                if (item.GetComponent<ProductDetails>().ID == 590)
                                {
                                    maxScaledSizeOfDeliveryItem = 0.15f;
                                    if (scaleDeliveryItem != null)
                                    {
                                        scaleDeliveryItem.originalScale = deliveryItemOrignalScale[3];
                                    }
                                    float xScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], (deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem));
                                    float yScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], (deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(xScale, yScale, customer.GetChild(i).transform.localScale.z);

                                    scaleDeliveryItem.objTransform = customer.GetChild(i).transform;
                                    scaleDeliveryItem.originalScale = deliveryItemOrignalScale[3];
                                    scaleDeliveryItem.isScaleCustomer = true;
                                }
                               
                                break;

                            case 592:
                                // Here the cap is written before the ID check, so the shared field
                                // becomes 0.05 whenever a 592 child is visited, whether the item
                                // matches or not.
                                maxScaledSizeOfDeliveryItem = 0.05f;
                                if (item.GetComponent<ProductDetails>().ID == 592)
                                {                                    
                                    if (scaleDeliveryItem != null)
                                    {
                                        scaleDeliveryItem.originalScale = deliveryItemOrignalScale[4];
                                    }
                                    float xScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[4], (deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem));
                                    float yScale = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[4], (deliveryItemOrignalScale[4] + maxScaledSizeOfDeliveryItem));
                                    customer.GetChild(i).transform.localScale = new Vector3(xScale, yScale, customer.GetChild(i).transform.localScale.z);

                                    scaleDeliveryItem.objTransform = customer.GetChild(i).transform;
                                    scaleDeliveryItem.originalScale = deliveryItemOrignalScale[4];
                                    scaleDeliveryItem.isScaleCustomer = true;
                                }
                                break;                            
                            default:
                                break;
                        }
                    }
                }

            }
        }


        // Without a match, objTransform is not assigned here and isScaleCustomer is not set true.
        return scaleDeliveryItem;
    }
}
