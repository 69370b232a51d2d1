/*
 * Lets the player lift a prepared item off a slab, tray or plate to drag it. It also wipes kitchen
 * and customer state for a fresh start and restores the scale of the order items shown on
 * customers. SelectItemFromSlab hides the source item, clones it into selectedObject, and records
 * its scale and the pressed mouse position in fields shared across the partial class.
 * ResetProgress clears that same held-item state, so a pending drag is dropped when progress is
 * reset. The two ResetCustomerOrderScale overloads apply one child-name-to-scale mapping, either
 * to every customer or to one customer chosen by index.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Class to handle the kitchen related actions
/// </summary>
public partial class RamenStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Picks up the item of a slab, tray or plate so it can be dragged
    /// </summary>
    /// <param name="itemSelected"></param>
    void SelectItemFromSlab(Transform itemSelected)
    {
        // The plate ID sets the selection rule: IDs 0 to 3 need the item active with its sprite
        // renderer enabled, IDs 4 and 5 need it only active, and any other ID leaves canSelect
        // false so nothing is picked up; the parent must carry a PlateDetails component.
        int plateID = itemSelected.parent.GetComponent<PlateDetails>().ID;
        bool canSelect = false;
        if (plateID <= 3 && plateID >= 0)
        {
            if (itemSelected.gameObject.activeSelf && itemSelected.GetComponent<SpriteRenderer>().enabled)
            {
                canSelect = true;
            }
        }
        else if (plateID == 4 || plateID == 5)
        {
            if (itemSelected.gameObject.activeSelf)
            {
                canSelect = true;
            }
        }
        // Only one item can be held at a time: while selectedObject is set, later calls change
        // nothing even when the item itself qualifies.
        if (selectedObject == null && canSelect)
        {
            // The parent's own sprite is hidden only when the item carries a sprite, so an empty
            // slot keeps its look.
            if (itemSelected.GetComponent<SpriteRenderer>().sprite != null)
            {
                itemSelected.parent.GetComponent<SpriteRenderer>().enabled = false;
            }
            // The pressed mouse position is stored with scaleOffset as its z, and moved is cleared
            // so the press starts out as not yet dragged.
            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
            moved = false;
            // The clone is what follows the pointer, while the original is kept in itemSelected
            // and deactivated, so the slot shows the item gone but its components stay on the
            // original object.
            selectedObject = Instantiate(itemSelected.gameObject) as GameObject;
            scaleX = selectedObject.transform.localScale.x;
            scaleY = selectedObject.transform.localScale.y;
            selectedObject.transform.position = itemSelected.position;
            // The source item's scale is what ResetProgress writes back onto the clone before
            // destroying it.
            scaleX = itemSelected.localScale.x;
            scaleY = itemSelected.localScale.y;
            this.itemSelected = itemSelected.gameObject;
            this.itemSelected.transform.position = itemSelected.position;
            this.itemSelected.SetActive(false);
            isItemSelected = true;
            canMatchWithCustomers = true;
            string parentName = itemSelected.parent.name;
            // The clone gets sorting order 22; with higher orders drawn on top, a child at 21 sits
            // beneath it and children at 23 to 27 sit above it.
            if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
            {
                playPlatePutDownSound = true;
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;
                for (int plateCount = 0; plateCount < selectedObject.transform.childCount; plateCount++)
                {
                    // Child layers are set only when the clone is named "Item" or "Item(Clone)";
                    // Unity's Instantiate appends "(Clone)" to the copied object's name.
                    if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                    {
                        // childIndex is declared outside the child loop, so a child whose name
                        // matches no case takes the value set for the previous matched child, or
                        // 21 if none matched yet.
                        int childIndex = 21;
                        for (int childCount = 0; childCount < selectedObject.transform.childCount; childCount++)
                        {
                            if (selectedObject.transform.GetChild(childCount).gameObject.activeSelf)
                            {
                                Debug.Log("00000000000000000000000000000000000000 11111111111111" + parentName.Contains("Tray"));
                                // A parent name containing "Tray" selects the tray layers (Onigiri
                                // 23, EggRolls 24, Katsu 25, SoySauce 26); any other parent
                                // selects the bowl layers (BowlImage 21, Noodles 24, Nori 25,
                                // BoiledEgg 26, Katsu 27), so Katsu lands on a different layer
                                // depending on where it was picked up.
                                if (!parentName.Contains("Tray"))
                                {
                                    switch (selectedObject.transform.GetChild(childCount).name)
                                    {
                                        case "Noodles":
                                            childIndex = 24;
                                            break;
                                        case "Nori":
                                            childIndex = 25;
                                            break;
                                        case "BoiledEgg":
                                            childIndex = 26;
                                            break;
                                        case "Katsu":
                                            childIndex = 27;
                                            break;
                                        case "BowlImage":
                                            childIndex = 21;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    Debug.Log("00000000000000000000000000000000000000" + selectedObject.transform.GetChild(childCount).name);
                                    switch (selectedObject.transform.GetChild(childCount).name)
                                    {
                                        case "Onigiri":
                                            childIndex = 23;
                                            break;
                                        case "EggRolls":
                                            childIndex = 24;
                                            break;
                                        case "SoySauce":
                                            childIndex = 26;
                                            break;
                                        case "Katsu":
                                            childIndex = 25;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Only active children get a new sorting order; inactive ones keep
                                // whatever they had.
                                selectedObject.transform.GetChild(childCount).GetComponent<SpriteRenderer>().sortingOrder = childIndex;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Empties every slab and tray product, restores their white tint, drops any held item, hides
    /// customers, kitchen items, unlocked gyoza and takoyaki plates and cola dispensers, stops
    /// particles, and empties both customer detail lists.
    /// </summary>
    public void ResetProgress()
    {
        Global.noOfCustomersGaveTipInALevel = 0;
        // Each slab's first child holds the ProductManager; it is set to productID -1, zero price
        // and XP, an empty sprite name and no ingredient IDs.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager productManager = slab[i].GetChild(0).GetComponent<ProductManager>();
            productManager.productID = -1;
            productManager.productPrice = 0;
            productManager.XP = 0;
            productManager.spriteName = "";
            // Removing from the last index down empties the list in place, with no index shifting
            // between removals; ingredientContains is set to null rather than emptied.
            for (int j = productManager.ingredientIDs.Count - 1; j >= 0; j--)
            {
                productManager.ingredientIDs.RemoveAt(j);
            }
            productManager.ingredientContains = null;
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        // Trays get the same product wipe and white tint as slabs.
        for (int i = 0; i < tray.Length; i++)
        {
            tray[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager productManager = tray[i].GetChild(0).GetComponent<ProductManager>();
            productManager.productID = -1;
            productManager.productPrice = 0;
            productManager.XP = 0;
            productManager.spriteName = "";
            for (int j = productManager.ingredientIDs.Count - 1; j >= 0; j--)
            {
                productManager.ingredientIDs.RemoveAt(j);
            }
            productManager.ingredientContains = null;
            tray[i].transform.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        isItemSelected = false;
        itemSelected = null;
        // A held clone first gets the recorded scale back and is then destroyed; Unity's Destroy
        // takes effect at the end of the frame, and the reference is nulled after the scale fields
        // are zeroed and doScale is set true.
        if (selectedObject != null)
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }
        scaleX = scaleY = 0.0f;
        doScale = true;
        selectedObject = null;
        // Every customer object is deactivated, whatever state it was in.
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            CustomerHandler.instance.Customers[i].gameObject.SetActive(false);

        }
        // The first child of each slab, tray and frying pan is deactivated; for slabs and trays
        // this comes after their sprite and product data were already cleared above.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].GetChild(0).gameObject.SetActive(false);
        }
        for (int i = 0; i < tray.Length; i++)
        {
            tray[i].GetChild(0).gameObject.SetActive(false);
        }
        for (int i = 0; i < fryingPan.Length; i++)
        {
            fryingPan[i].GetChild(0).gameObject.SetActive(false);
        }
        DisableAllParticles();
        // Gyoza plates are hidden only when the unlock flag equals 1, and only up to the capacity
        // of appliance entry 5 at its current upgrade level for the current city; for example,
        // upgradeLevel 2 reads capacity[2], and plates past that count are left as they are, so
        // gyozaPlate must hold at least that many entries.
        if (Global.RamenGyozaUnlock == 1)
        {
            int index = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
            int capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].capacity[index];
            for (int i = 0; i < capacity; i++)
            {
                gyozaPlate[i].gameObject.SetActive(false);
                gyozaPlate[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // Takoyaki plates follow the same rule with appliance entry 6 and their own unlock flag.
        if (Global.RamenTakoyakiUnlock == 1)
        {
            int index = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel;
            int capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].capacity[index];
            for (int i = 0; i < capacity; i++)
            {
                takoyakiPlate[i].gameObject.SetActive(false);
                takoyakiPlate[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            BeverageManager.instance.colaDispencer[i].transform.gameObject.SetActive(false);
        }

        // Both customer detail lists are cleared after all objects are hidden.
        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }
    /// <summary>
    /// Resetting order sections sclae
    /// </summary>
    void ResetCustomerOrderScale()
    {
        // Only customers whose MoveCustomer has a non-null, non-empty customerDetail are visited,
        // and only children from the last index down to customerDefaultChildCount are checked;
        // with 12 children and a default count of 9, j runs 11, 10, 9.
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
                {
                    string childName = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name;
                    // Each group of child names maps to one slot of deliveryItemOrignalScale
                    // (slots 4, 0, 1, 2, 5, 3, 6, 7, 8, 9 in order), used for both x and y with z
                    // fixed at 1; a name that matches no group keeps its current scale.
                    if (childName == "676" ||
                        childName == "677" ||
                        childName == "684" ||
                        childName == "685" ||
                        childName == "686" ||
                        childName == "687" ||
                        childName == "688" ||
                        childName == "689" ||
                        childName == "695" ||
                        childName == "694" ||
                        childName == "696" ||
                        childName == "697" ||
                        childName == "698"
                        )
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[4], deliveryItemOrignalScale[4], 1.0f);
                    }
                    else if (childName == "675" ||
                        childName == "683" ||
                        childName == "681" ||
                        childName == "693" ||
                        childName == "682" ||
                        childName == "692"
                        )
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1.0f);
                    }
                    else if (childName == "679")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1.0f);
                    }
                    else if (childName == "680" ||
                        childName == "691")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1.0f);
                    }
                    else if (childName == "678" ||
                        childName == "690"
                        )
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[5], deliveryItemOrignalScale[5], 1.0f);
                    }
                    else if (childName == "699")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1.0f);
                    }
                    else if (childName == "700")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[6], deliveryItemOrignalScale[6], 1.0f);
                    }
                    else if (childName == "701")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[7], deliveryItemOrignalScale[7], 1.0f);
                    }
                    else if (childName == "702")
                    {
                        // Child "702" gets 0.2 added to slot 8 while product upgrade entry 3 for
                        // the current city is at level 0; a slot value of 0.5 then gives a scale
                        // of 0.7, and any higher level uses the slot value unchanged.
                        if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel == 0)
                        {
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[8] + 0.2f, deliveryItemOrignalScale[8] + 0.2f, 1.0f);
                        }
                        else
                        {
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[8], deliveryItemOrignalScale[8], 1.0f);
                        }
                    }
                    else if (childName == "703")
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[9], deliveryItemOrignalScale[9], 1.0f);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Resetting corresponding customer order scale
    /// </summary>
    /// <param name="customerID"></param>
    public void ResetCustomerOrderScale(int customerID)
    {
        // customerID indexes Customers directly, so it must be a valid index; the same non-null,
        // non-empty customerDetail check and child range apply as for all customers.
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            // Children are walked from the last index down to customerDefaultChildCount, so the
            // default children below that index keep their scale.
            for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
            {
                string childName = CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name;
                // The name groups are the same as the ones in the method for all customers, but a
                // change to one list does not carry over to the other method.
                if (childName == "676" ||
                    childName == "677" ||
                    childName == "684" ||
                    childName == "685" ||
                    childName == "686" ||
                    childName == "687" ||
                    childName == "688" ||
                    childName == "689" ||
                    childName == "695" ||
                    childName == "694" ||
                    childName == "696" ||
                    childName == "697" ||
                    childName == "698")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[4], deliveryItemOrignalScale[4], 1.0f);
                }
                else if (childName == "675" ||
                    childName == "683" ||
                    childName == "681" ||
                    childName == "693" ||
                    childName == "682" ||
                    childName == "692")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1.0f);
                }
                else if (childName == "679")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1.0f);
                }
                else if (childName == "680" ||
                    childName == "691")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1.0f);
                }
                else if (childName == "678" ||
                    childName == "690")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[5], deliveryItemOrignalScale[5], 1.0f);
                }
                else if (childName == "699")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1.0f);
                }
                else if (childName == "700")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[6], deliveryItemOrignalScale[6], 1.0f);
                }
                else if (childName == "701")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[7], deliveryItemOrignalScale[7], 1.0f);
                }
                else if (childName == "702")
                {
                    // As in the all-customer pass, "702" is 0.2 larger while product upgrade entry
                    // 3 for the current city is still at level 0.
                    if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel == 0)
                    {
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[8] + 0.2f, deliveryItemOrignalScale[8] + 0.2f, 1.0f);
                    }
                    else
                    {
                        CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[8], deliveryItemOrignalScale[8], 1.0f);
                    }
                }
                else if (childName == "703")
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[9], deliveryItemOrignalScale[9], 1.0f);
                }
            }
        }
    }
}
