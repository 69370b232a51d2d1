/*
 * Handles picking up a slab item and returning the kitchen to its starting state. Picking up
 * clones the chosen slab item into selectedObject, hides the source object in itemSelected, and
 * raises sorting orders so the held copy and its active children draw above the scene.
 * ResetProgress drops that selection, empties every slab product, hides customers, slab items,
 * pans and cola dispensers, and clears CustomerHandler's detail lists. The ResetCustomerOrderScale
 * overloads walk the extra children of customers with pending order details and rescale each one
 * by its numeric name. These methods share the class fields selectedObject, itemSelected, scaleX,
 * scaleY and slab.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System;

public partial class LorraraKitchenManager : MonoBehaviour
{
    #region Private Methods
    private void SelectItemFromSlab(Transform itemSelected)
    {
        // Only one item can be held at a time: while selectedObject is set, a further call does
        // nothing until ResetProgress or other code sets it back to null.
        if (selectedObject == null)
        {
            // The press point is kept in screen coordinates with scaleOffset as its z value, and
            // moved is cleared so a new press starts as not yet dragged.
            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
            moved = false;
            // Instantiate names the copy after its source with "(Clone)" appended, so a slab child
            // named "Item" gives a held copy named "Item(Clone)".
            selectedObject = Instantiate(itemSelected.gameObject) as GameObject;
            SpriteRenderer renderer = selectedObject.GetComponent<SpriteRenderer>();
            scaleX = selectedObject.transform.localScale.x;
            scaleY = selectedObject.transform.localScale.y;
            selectedObject.transform.position = itemSelected.position;
            // scaleX and scaleY end up holding the source item's local scale, and ResetProgress
            // puts this scale back on the held copy before destroying it.
            scaleX = itemSelected.localScale.x;
            scaleY = itemSelected.localScale.y;
            this.itemSelected = itemSelected.gameObject;
            this.itemSelected.transform.position = itemSelected.position;
            // The source item is hidden rather than moved, so the slab shows an empty spot while
            // its clone is held.
            this.itemSelected.SetActive(false);
            isItemSelected = true;
            canMatchWithCustomers = true;
            #region Sorting Order
            // A slab item with no sprite, which is how ResetProgress leaves every slab, gets no
            // pick-up sound and keeps its original sorting orders.
            if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
            {
                playPlatePutDownSound = true;
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
                // The held plate is drawn at order 14, and every child order set below is 15 or
                // higher, so active children always draw over the plate.
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
                for (int j = 0; j < selectedObject.transform.childCount; j++)
                {
                    if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                    {
                        // The value is set once, before the pass over the children, so a child
                        // with a name not listed in the switch takes the order of the previous
                        // active child: active children "S" then "X" get 15 and 15, while "X"
                        // alone gets 16.
                        int i = 16;
                        for (int k = 0; k < selectedObject.transform.childCount; k++)
                        {
                            if (selectedObject.transform.GetChild(k).gameObject.activeSelf)
                            {
                                switch (selectedObject.transform.GetChild(k).name)
                                {
                                    case "Q":
                                        i = 17;
                                        break;
                                    case "Cs":
                                        i = 19;
                                        break;
                                    case "Cc":
                                        i = 19;
                                        break;
                                    case "Sc":
                                        i = 16;
                                        break;
                                    case "S":
                                        i = 15;
                                        break;
                                    case "R":
                                        i = 18;
                                        break;
                                }
                                // Inactive children are skipped and keep whatever sorting order
                                // they already had.
                                selectedObject.transform.GetChild(k).GetComponent<SpriteRenderer>().sortingOrder = i;
                            }
                        }
                    }
                }
            }
            #endregion
        }
    }
    #endregion
    #region Public Methods
    /// <summary>
    /// Resets the game to it's original state
    /// </summary>
    public void ResetProgress()
    {
        // Each slab's first child carries the ProductManager; clearing its sprite and data makes
        // the slab read as empty to the pick-up code above.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager product = slab[i].GetChild(0).GetComponent<ProductManager>();
            // A productID of -1 together with zero price and XP marks the product as unset.
            product.productID = -1;
            product.productPrice = 0;
            product.XP = 0;
            product.spriteName = string.Empty;
            // Removing from the last index down empties the list without shifting the remaining
            // entries on each removal.
            for (int j = product.ingredientIDs.Count - 1; j >= 0; j--)
            {
                product.ingredientIDs.RemoveAt(j);
            }
            product.ingredientContains = null;
            // The slab tint goes back to opaque white, so any earlier colour change is removed.
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        isItemSelected = false;
        itemSelected = null;
        // The held copy gets its source scale back before Destroy, which Unity carries out at the
        // end of the frame, so the copy stays visible until then.
        if (selectedObject != null)
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }
        // The stored scale is zeroed only after it has been used on the held copy above.
        scaleX = 0; scaleY = 0;
        doScale = true;
        selectedObject = null;
        // A value of -1 means no slab is selected.
        selectedSlab = -1;
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            CustomerHandler.instance.Customers[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].GetChild(0).gameObject.SetActive(false);
        }
        for (int i = 0; i < fryingPan.Length; i++)
        {
            fryingPan[i].GetChild(0).gameObject.SetActive(false);
        }
        DisableAllParticles();
        // Appetizer plates are reset only when the corn flag equals exactly 1; any other value
        // skips this block.
        if (Global.CornUnlocked == 1)
        {
            // The raw appetizer object to show is picked by the current upgrade level of product
            // upgrade 1 in the current city.
            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            int appliancceUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
            // Capacity is read at the current level of appliance upgrade 7. For example, level 2
            // with capacity[2] = 3 clears the sprite on child 1 of plates 0, 1 and 2 only.
            int capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].capacity[appliancceUpgradeLevel];
            for (int i = 0; i < capacity; i++)
            {
                appetizerPlates[i].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
            }
        }
        // colaDrop is indexed with colaDispencer's length, so it must have at least as many
        // entries.
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            BeverageManager.instance.colaDispencer[i].transform.gameObject.SetActive(false);
            BeverageManager.instance.colaDrop[i].gameObject.SetActive(false);
        }
        // Both customer detail lists are cleared last, after every customer object has been
        // hidden.
        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }
    /// <summary>
    /// Resets the customer order scale.
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        // Every customer is checked, and a customer is changed only when its MoveCustomer holds a
        // non-null, non-empty customerDetail list.
        for (int j = 0; j < CustomerHandler.instance.Customers.Length; j++)
        {
            if (CustomerHandler.instance.Customers[j].GetComponent<MoveCustomer>().customerDetail != null)
            {
                if (CustomerHandler.instance.Customers[j].GetComponent<MoveCustomer>().customerDetail.Count > 0)
                {
                    // Children are read from the last one down to customerDefaultChildCount, so
                    // only children added past the default count are rescaled. With a default
                    // count of 3 and 5 children, n takes the values 4 and 3.
                    for (int n = CustomerHandler.instance.Customers[j].childCount - 1; n >= CustomerHandler.customerDefaultChildCount; n--)
                    {
                        #region Reset Scale Component That Was Selected In CreateCoustomHamburger, CreteCustomeCole,CreateCustomsweet)
                        // The listed names cover every integer string from "39" to "62" inclusive,
                        // and all of them share the scale in deliveryItemOrignalScale[0].
                        if (CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 39.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 40.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 41.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 42.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 43.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 44.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 45.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 46.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 47.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 48.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 49.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 50.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 51.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 52.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 53.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 54.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 55.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 58.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 59.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 60.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 56.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 57.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 61.ToString() || CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 62.ToString())
                        {
                            // x and y get the same stored value, and z is always set to 1.
                            CustomerHandler.instance.Customers[j].GetChild(n).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
                        }
                        // Names "63" and "64" take entries 1 and 2 of deliveryItemOrignalScale,
                        // "65" takes a fixed 0.9, and any other name keeps its current scale.
                        if (CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 63.ToString())
                        {
                            CustomerHandler.instance.Customers[j].GetChild(n).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
                        }
                        if (CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 64.ToString())
                        {
                            CustomerHandler.instance.Customers[j].GetChild(n).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
                        }
                        if (CustomerHandler.instance.Customers[j].GetChild(n).gameObject.name == 65.ToString())
                        {
                            CustomerHandler.instance.Customers[j].GetChild(n).localScale = new Vector3(0.9f, 0.9f, 1f);
                        }
                        #endregion
                    }
                }
            }
        }
    }
    /// <summary>
    /// Resets the customer order scale with respectve 
    /// customer ID
    /// </summary>
    /// <param name="customerID">Customer ID</param>
    public void ResetCustomerOrderScale(int customerID)
    {
        // Same rescaling as the parameterless overload, but for one customer. customerID must be a
        // valid index into Customers, and a null or empty customerDetail leaves the customer
        // unchanged.
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null)
        {
            if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                //Loop through all order childs of the customer
                for (int n = CustomerHandler.instance.Customers[customerID].childCount - 1; n >= CustomerHandler.customerDefaultChildCount; n--)
                {
                    //Reset scale of prefabs by the product ID in their name
                    if (CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 39.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 40.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 41.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 42.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 43.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 44.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 45.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 46.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 47.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 48.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 49.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 50.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 51.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 52.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 53.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 54.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 55.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 58.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 59.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 60.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 56.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 57.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 61.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 62.ToString())
                    {
                        // Names "39" through "62" take deliveryItemOrignalScale[0] for both x and
                        // y.
                        CustomerHandler.instance.Customers[customerID].GetChild(n).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
                    }
                    if (CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 63.ToString())
                    {
                        CustomerHandler.instance.Customers[customerID].GetChild(n).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
                    }
                    if (CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 64.ToString())
                    {
                        CustomerHandler.instance.Customers[customerID].GetChild(n).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
                    }
                    // Name "65" gets a fixed 0.9 instead of a stored scale.
                    if (CustomerHandler.instance.Customers[customerID].GetChild(n).gameObject.name == 65.ToString())
                    {
                        CustomerHandler.instance.Customers[customerID].GetChild(n).localScale = new Vector3(0.9f, 0.9f, 1f);
                    }
                }
            }
        }
    }
    #endregion
}
