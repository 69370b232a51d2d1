/*
 * Resizes kitchen items as they are moved and put back, as part of the RamenStreetKitchenManager
 * partial class. resetSelected1 returns the selected object to its saved scale and then either
 * sends noodles back to itemPos or destroys any other object and resets the plate slabs.
 * CheckProductDelivery compares an item's product ID with the active order children that a
 * customer holds above its default child count. It enlarges each matching child within a clamped
 * range and returns a ScaledDeliveryItems holding that child's transform and the lower scale bound
 * it was clamped against. Both methods share fields such as scaleX, scaleY, selectedObject,
 * doScale and the deliveryItemOrignalScale table, which must hold at least ten entries because
 * index 9 is read.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class RamenStreetKitchenManager : MonoBehaviour
{

    /// <summary>
    /// Undoes a placement of selectedObject and must run while it is non-null. It restores its x
    /// and y scale from scaleX and scaleY and keeps z, then clears the selection and sets doScale
    /// back to true.
    /// </summary>
    private void resetSelected1()
    {

        Debug.Log("Reset Selected 1 Called");
        // Only objects named exactly "Noodles" or "Noodles_Burnt" are kept and moved back. Every
        // other object is destroyed in the else branch.
        if (selectedObject.name.Equals("Noodles") || selectedObject.name.Equals("Noodles_Burnt"))
        {
            // The pan's own reset runs first, while the noodles are still its child. Its details
            // are reached through the parent transform, so this must happen before anything else
            // changes the object.
            if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
            {
                selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
            }
            // itemPos must already hold the position the noodles were picked up from, or they land
            // wherever itemPos last pointed.
            selectedObject.transform.position = itemPos;
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            // The saved scale is zeroed once used. A second call before scaleX and scaleY are
            // saved again would give the object an x and y scale of 0.
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;
        }
        else
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            // The scale set on the line above is applied just before the object is removed.
            Destroy(selectedObject);
            scaleX = 0;
            scaleY = 0;
            selectedObject = null;
            doScale = true;
            // Every slab is set back to platesOriginalScale on x and y, keeping its own z,
            // whatever its current size.
            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
            }
        }
    }

    /// <summary>
    /// Walks the customer's extra children from the last one down and scales each active child
    /// whose product ID matches the item. If the customer has no extra children, or the item has
    /// neither ProductManager nor ProductDetails, the object comes back without objTransform or
    /// isScaleCustomer being set here.
    /// </summary>
    ScaledDeliveryItems CheckProductDelivery(Transform customer, Transform item)
    {

        ScaledDeliveryItems scaledItems = new ScaledDeliveryItems();
        // Only children at index customerDefaultChildCount and above are checked. For example,
        // with a default count of 3 and 5 children, the loop visits indices 4 and then 3.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            for (int i = customer.childCount - 1; i > (CustomerHandler.customerDefaultChildCount - 1); i--)
            {
                Debug.Log(customer.GetChild(i).gameObject.name);
                // Inactive order children are skipped and are never scaled.
                if (customer.GetChild(i).gameObject.activeSelf)
                {
                    // The child's ProductDetails ID is the ordered product, and the item's ID is
                    // compared against it.
                    int productID = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                    if (item.GetComponent<ProductManager>())
                    {
                        int id = item.GetComponent<ProductManager>().productID;
                        // originalScale is picked from the item's ID before any match test. The
                        // returned object therefore carries a floor scale even when no child
                        // matches. This is repeated for each active child with the same result.
                        if (scaledItems != null)
                        {
                            if (id == 680 || id == 691)
                                scaledItems.originalScale = deliveryItemOrignalScale[2];
                            else if (id == 678 || id == 690)
                                scaledItems.originalScale = deliveryItemOrignalScale[5];
                            else if (id == 675 || id == 681 || id == 693 || id == 683 || id == 682 || id == 692)
                                scaledItems.originalScale = deliveryItemOrignalScale[0];
                            else if (id == 679)
                                scaledItems.originalScale = deliveryItemOrignalScale[1];
                            else
                                scaledItems.originalScale = deliveryItemOrignalScale[4];
                        }
                        // Items carrying ProductManager pick their table index by ID group. For a
                        // match, the ceiling is the floor times scaleOnDrag, not a fixed offset.
                        if (id == 680 || id == 691)
                        {
                            if (productID == id)
                            {
                                // Growth is clamped between the floor and floor times scaleOnDrag,
                                // so repeated calls cannot grow past the cap. With a floor of 0.5
                                // and a scaleOnDrag of 1.2, a scale of 0.5 becomes 0.6. A second
                                // call computes 0.72, which is clamped back to 0.6.
                                float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] * scaleOnDrag);
                                float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[2], deliveryItemOrignalScale[2] * scaleOnDrag);
                                customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                // Matching goes on through the loop, so every matching child is
                                // scaled. The reference kept is the last one matched, which is the
                                // matching child with the lowest index.
                                scaledItems.objTransform = customer.GetChild(i).transform;
                                scaledItems.originalScale = deliveryItemOrignalScale[2];
                                scaledItems.isScaleCustomer = true;
                            }
                        }
                        else if (id == 678 || id == 690)
                        {
                            if (productID == id)
                            {
                                float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[5], deliveryItemOrignalScale[5] * scaleOnDrag);
                                float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[5], deliveryItemOrignalScale[5] * scaleOnDrag);
                                customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                scaledItems.objTransform = customer.GetChild(i).transform;
                                scaledItems.originalScale = deliveryItemOrignalScale[5];
                                scaledItems.isScaleCustomer = true;
                            }
                        }
                        else if (productID == id)
                        {
                            // Only the six listed IDs use index 0 here. Any other matching ID,
                            // including 679, uses index 4, which also overwrites the originalScale
                            // set above.
                            int deltaScaleIndex = 0;
                            if (id == 675 || id == 681 || id == 693 || id == 683 || id == 682 || id == 692)
                                deltaScaleIndex = 0;
                            else
                                deltaScaleIndex = 4;

                            float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[deltaScaleIndex], deliveryItemOrignalScale[deltaScaleIndex] * scaleOnDrag);
                            float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[deltaScaleIndex], deliveryItemOrignalScale[deltaScaleIndex] * scaleOnDrag);
                            customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                            scaledItems.objTransform = customer.GetChild(i).transform;
                            scaledItems.originalScale = deliveryItemOrignalScale[deltaScaleIndex];
                            scaledItems.isScaleCustomer = true;
                        }
                    }
                    else if (item.GetComponent<ProductDetails>())
                    {
                        switch (productID)
                        {

                            case 679:
                                if (item.GetComponent<ProductDetails>().ID == 679)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[1];
                                    // In this branch the ceiling adds maxScaledSizeOfDeliveryItem
                                    // rather than multiplying. With a floor of 0.6 and a max of
                                    // 0.3, the scale stays within 0.6 to 0.9.
                                    float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[1], deliveryItemOrignalScale[1] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[1];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 699:
                                if (item.GetComponent<ProductDetails>().ID == 699)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[3];
                                    // Product 699 gets a ceiling 0.1 lower than the other
                                    // ProductDetails cases. With a floor of 0.6 and a max of 0.3,
                                    // the range is 0.6 to 0.8.
                                    float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem - 0.1f);
                                    float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[3], deliveryItemOrignalScale[3] + maxScaledSizeOfDeliveryItem - 0.1f);
                                    customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[3];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 700:
                                if (item.GetComponent<ProductDetails>().ID == 700)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[6];
                                    float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[6], deliveryItemOrignalScale[6] + maxScaledSizeOfDeliveryItem);
                                    float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[6], deliveryItemOrignalScale[6] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[6];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 701:
                                if (item.GetComponent<ProductDetails>().ID == 701)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[7];
                                    float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[7], deliveryItemOrignalScale[7] + maxScaledSizeOfDeliveryItem);
                                    float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[7], deliveryItemOrignalScale[7] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[7];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;
                            case 702:
                                if (item.GetComponent<ProductDetails>().ID == 702)
                                {

                                    // The range for 702 depends on the upgrade level at index 3
                                    // for the current Global.cityID. At level 0, the floor and
                                    // ceiling both rise by 0.2. With a table value of 0.8 and a
                                    // max of 0.3, the range is 1.0 to 1.3 at level 0 and 0.8 to
                                    // 1.1 at any other level.
                                    if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel == 0)
                                    {
                                        if (scaledItems != null)
                                            scaledItems.originalScale = deliveryItemOrignalScale[8] + 0.2f;
                                        float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[8] + 0.2f, deliveryItemOrignalScale[8] + 0.2f + maxScaledSizeOfDeliveryItem);
                                        float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[8] + 0.2f, deliveryItemOrignalScale[8] + 0.2f + maxScaledSizeOfDeliveryItem);
                                        customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                        scaledItems.objTransform = customer.GetChild(i).transform;
                                        scaledItems.originalScale = deliveryItemOrignalScale[8] + 0.2f;
                                        scaledItems.isScaleCustomer = true;

                                    }
                                    else
                                    {
                                        // At any non-zero upgrade level the plain table value is
                                        // the floor. That value is also what the caller receives
                                        // as originalScale.
                                        if (scaledItems != null)
                                            scaledItems.originalScale = deliveryItemOrignalScale[8];
                                        float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[8], deliveryItemOrignalScale[8] + maxScaledSizeOfDeliveryItem);
                                        float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[8], deliveryItemOrignalScale[8] + maxScaledSizeOfDeliveryItem);
                                        customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                        scaledItems.objTransform = customer.GetChild(i).transform;
                                        scaledItems.originalScale = deliveryItemOrignalScale[8];
                                        scaledItems.isScaleCustomer = true;
                                    }
                                }
                                break;
                            case 703:
                                if (item.GetComponent<ProductDetails>().ID == 703)
                                {
                                    if (scaledItems != null)
                                        scaledItems.originalScale = deliveryItemOrignalScale[9];
                                    // Product 703 reads index 9, the highest index used, which is
                                    // why the table needs ten entries.
                                    float scaleX = Mathf.Clamp(customer.GetChild(i).transform.localScale.x * scaleOnDrag, deliveryItemOrignalScale[9], deliveryItemOrignalScale[9] + maxScaledSizeOfDeliveryItem);
                                    float scaleY = Mathf.Clamp(customer.GetChild(i).transform.localScale.y * scaleOnDrag, deliveryItemOrignalScale[9], deliveryItemOrignalScale[9] + maxScaledSizeOfDeliveryItem);
                                    customer.GetChild(i).transform.localScale = new Vector3(scaleX, scaleY, customer.GetChild(i).transform.localScale.z);
                                    scaledItems.objTransform = customer.GetChild(i).transform;
                                    scaledItems.originalScale = deliveryItemOrignalScale[9];
                                    scaledItems.isScaleCustomer = true;
                                }
                                break;

                            // Ordered IDs not listed in the switch leave the child unscaled and
                            // scaledItems unchanged for that child.
                            default:
                                break;
                        }
                    }
                }
            }
        }
        // The same instance is returned whether or not anything matched. Callers can tell a match
        // from isScaleCustomer being set and from objTransform.
        return scaledItems;
    }
}
