/*
 * Handles three jobs for the kitchen: picking up an item from a slab, tray or plate container to
 * start a drag, wiping the whole level back to an empty state, and restoring the scale of order
 * icons attached to customers. Picking clones the pressed item into selectedObject, hides the
 * original (kept in the itemSelected field) and records the press position and scale.
 * ResetProgress later uses those same fields: it writes scaleX and scaleY back onto any clone
 * still alive before destroying it. The two ResetCustomerOrderScale overloads share one
 * name-to-scale table, applied either to every customer or to one.
 */
using UnityEngine;

public partial class BBQKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Starts a drag only when the container's ID allows it and nothing is already selected. IDs 0
    /// to 3 need the item to be active with its SpriteRenderer enabled. IDs 4 and 5 need it active
    /// only. Any other ID leaves isItemSearchable false, so the call does nothing.
    /// </summary>
    void SelectItemFromSlab(Transform itemSelected)
    {
        // The parent must carry PlateDetails; without it GetComponent returns null and reading ID
        // throws a NullReferenceException.
        int id = itemSelected.parent.GetComponent<PlateDetails>().ID;
        bool isItemSearchable = false;
        if (id >= 0 && id <= 3)
        {
            if (itemSelected.gameObject.activeSelf && itemSelected.GetComponent<SpriteRenderer>().enabled)
            {
                isItemSearchable = true;
            }
        }
        else if (id == 4 || id == 5)
        {
            if (itemSelected.gameObject.activeSelf)
            {
                isItemSearchable = true;
            }
        }
        // A press while a clone is already being dragged is ignored, so only one item can be held
        // at a time.
        if (selectedObject == null)
        {
            if (isItemSearchable)
            {
                // The container's own renderer is hidden only when the picked item actually shows
                // a sprite.
                if (itemSelected.GetComponent<SpriteRenderer>().sprite != null)
                {
                    itemSelected.parent.GetComponent<SpriteRenderer>().enabled = false;
                }
                // The press position keeps scaleOffset as its z value, and moved is cleared so
                // this press starts with no movement recorded.
                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                moved = false;
                // The clone is what the player drags; the original stays where it was and is
                // deactivated below, so only the clone is visible.
                selectedObject = (GameObject)Instantiate(itemSelected.gameObject);
                scaleX = selectedObject.transform.localScale.x;
                scaleY = selectedObject.transform.localScale.y;
                selectedObject.transform.position = itemSelected.position;
                // After these two lines scaleX and scaleY hold the original's local scale;
                // ResetProgress applies that scale to the clone before destroying it.
                scaleX = itemSelected.localScale.x;
                scaleY = itemSelected.localScale.y;
                // The parameter shadows the field of the same name, so the this. prefix is needed
                // to store the picked object in the field.
                this.itemSelected = itemSelected.gameObject;
                this.itemSelected.transform.position = itemSelected.position;
                this.itemSelected.SetActive(false);
                isItemSelected = true;
                canMatchWithCustomers = true;
                // The container's name picks which layering table is used below: any name
                // containing "Tray" uses the tray table, everything else the plate table.
                string containerName = itemSelected.parent.name;
                int sortingOrder;
                if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
                {
                    playPlatePutDownSound = true;
                    // The plate sits at 20, and every layered child gets 21 or higher so it draws
                    // on top of the plate.
                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20; // Plate
                    for (int i = 0; i < selectedObject.transform.childCount; i++)
                    {
                        // Instantiate appends "(Clone)" to the copy's name, so a clone of an
                        // object named "Item" is named "Item(Clone)"; both spellings are accepted.
                        if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                        {
                            // sortingOrder is set once before the child loop. An active child
                            // whose name matches no case takes the value left by the previous
                            // matched child, or 21 if there was none.
                            sortingOrder = 21;
                            for (int k = 0; k < selectedObject.transform.childCount; k++)
                            {
                                // Inactive children keep their sorting order, since they are not
                                // drawn.
                                if (selectedObject.transform.GetChild(k).gameObject.activeSelf)
                                {
                                    if (!containerName.Contains("Tray"))
                                    {
                                        // Plate stacking from the bottom up: Bread at 22,
                                        // PorkChops at 23, then GrilledZucchini and GrilledCorn at
                                        // 24.
                                        switch (selectedObject.transform.GetChild(k).name)
                                        {
                                            case "PorkChops":
                                                sortingOrder = 23;
                                                // The chops' first child goes to 21, two below the
                                                // chops, so it draws under them but still above the
                                                // plate at 20.
                                                selectedObject.transform.GetChild(k).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder - 2;
                                                break;
                                            case "GrilledZucchini":
                                            case "GrilledCorn":
                                                sortingOrder = 24;
                                                break;
                                            case "Bread":
                                                sortingOrder = 22;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Tray stacking from the bottom up: BakedBeans 22,
                                        // HushPuppies 23, Bread 24, MashedPotato 25.
                                        switch (selectedObject.transform.GetChild(k).name)
                                        {
                                            case "MashedPotato":
                                                sortingOrder = 25;
                                                break;
                                            case "HushPuppies":
                                                sortingOrder = 23;
                                                break;
                                            case "BakedBeans":
                                                sortingOrder = 22;
                                                break;
                                            case "Bread":
                                                sortingOrder = 24;
                                                break;
                                        }
                                    }
                                    selectedObject.transform.GetChild(k).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the level to an empty state. It clears the tip counter, empties each slab and tray
    /// product, drops any selection, hides customers, food holders, unlocked plates and drink
    /// dispensers, and finally clears the customer detail lists. It needs CustomerHandler.instance
    /// and BeverageManager.instance to exist.
    /// </summary>
    public void ResetProgress()
    {
        Global.noOfCustomersGaveTipInALevel = 0;
        for (int i = 0; i < slab.Length; i++)
        {
            // The first child of each slab holds the ProductManager; clearing its sprite and
            // fields leaves the slab showing and carrying no product.
            slab[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager productDetails = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            productDetails.productID = -1;
            productDetails.productPrice = 0;
            productDetails.XP = 0;
            productDetails.spriteName = string.Empty;
            // Removing from the end keeps the remaining indices valid, and it empties the existing
            // list in place instead of replacing it.
            for (int j = productDetails.ingredientIDs.Count - 1; j >= 0; j--)
            {
                productDetails.ingredientIDs.RemoveAt(j);
            }
            productDetails.ingredientContains = null;
            // Opaque white cancels any tint left on the slab.
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        // Trays are cleared with exactly the same steps as slabs.
        for (int i = 0; i < tray.Length; i++)
        {
            tray[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager productDetails = tray[i].transform.GetChild(0).GetComponent<ProductManager>();
            productDetails.productID = -1;
            productDetails.productPrice = 0;
            productDetails.XP = 0;
            productDetails.spriteName = string.Empty;
            for (int j = productDetails.ingredientIDs.Count - 1; j >= 0; j--)
            {
                productDetails.ingredientIDs.RemoveAt(j);
            }
            productDetails.ingredientContains = null;
            tray[i].transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        isItemSelected = false;
        itemSelected = null;
        // The clone's scale is set back to the recorded scaleX and scaleY before Destroy. Unity
        // defers the actual destruction to the end of the frame.
        if (selectedObject != null)
        {
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }
        // The recorded scale is zeroed only after it has been used on the clone above.
        scaleX = 0;
        scaleY = 0;
        doScale = true;
        selectedObject = null;
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            CustomerHandler.instance.Customers[i].gameObject.SetActive(false);
        }
        // The product children are deactivated only after their data was cleared in the loops
        // above.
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
        // Only unlocked mac-and-cheese plates are hidden. Their count is the appliance 5 capacity
        // at the current upgrade level. For example, upgradeLevel 2 with capacity {2, 3, 4} hides
        // plates 0 to 3, so macCheesePlate must hold at least that many entries.
        if (Global.BBQMacCheeseUnlock == 1)
        {
            int upgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
            int maxPlates = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].capacity[upgradeLevel];
            for (int i = 0; i < maxPlates; i++)
            {
                macCheesePlate[i].gameObject.SetActive(false);
                macCheesePlate[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // Corn dog plates follow the same rule using appliance index 6 and its capacity at the
        // current upgrade level.
        if (Global.BBQCornDogUnlock == 1)
        {
            int upgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel;
            int maxPlates = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].capacity[upgradeLevel];
            for (int i = 0; i < maxPlates; i++)
            {
                cornDogPlate[i].gameObject.SetActive(false);
                cornDogPlate[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // The loop length comes from colaDispencer but it also indexes colaDrop, so colaDrop must
        // be at least as long.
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
    /// Restores the scale of every order icon on every customer with a non-empty order. Icons are
    /// children added after the customer's default children, and each is named with its
    /// BBQFoodItems value as text. The name picks a deliveryItemOrignalScale index: 4 for meat
    /// outlines, 0 for plates and trays, 1 for bread, 2 for grilled corn or zucchini, 5 for baked
    /// beans or hush puppies, 3 for the pot, and 6 to 9 for ketchup, mustard, sauce and diet cola.
    /// Icons whose names match none of these keep their current scale.
    /// </summary>
    void ResetCustomerOrderScale()
    {
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            // Customers whose customerDetail is null or empty are skipped.
            if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                // Children below customerDefaultChildCount belong to the customer itself and are
                // never rescaled. If childCount is not above that count, the loop does not run.
                for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
                {
                    // The name is compared with the enum value cast to int and turned into text,
                    // so an icon for Bread must be named with Bread's integer value written as
                    // digits.
                    string itemSelectedItemID = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name;
                    if (itemSelectedItemID == ((int)BBQFoodItems.MeatLeftOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatRightOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatTopLeftOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatTopMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatTopRightOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatBottomLeftOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatBottomMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatBottomRightOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatLeftMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatRightMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatLeftBottomOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatRightBottomOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatMidOutline).ToString())
                    {
                        // The thirteen meat outline variants all share index 4. x and y get the
                        // same value, and z is fixed at 1.
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[4], deliveryItemOrignalScale[4], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.Plate).ToString() || itemSelectedItemID == ((int)BBQFoodItems.Tray).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MyPlateWithChops).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MyPlateWithChopsMirrored).ToString() || itemSelectedItemID == ((int)BBQFoodItems.PlateWithMacCheese).ToString() || itemSelectedItemID == ((int)BBQFoodItems.PlateWithCornDog).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.Bread).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.GrilledCorn).ToString() || itemSelectedItemID == ((int)BBQFoodItems.GrilledZucchini).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.BakedBeans).ToString() || itemSelectedItemID == ((int)BBQFoodItems.HushPuppies).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[5], deliveryItemOrignalScale[5], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.MyTopRightPot).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.CupKetchup).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[6], deliveryItemOrignalScale[6], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.CupMustard).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[7], deliveryItemOrignalScale[7], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.CupSauce).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[8], deliveryItemOrignalScale[8], 1f);
                    }
                    else if (itemSelectedItemID == ((int)BBQFoodItems.CupDietcola).ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[9], deliveryItemOrignalScale[9], 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does the same as the parameterless version but for one customer only. customerID must be a
    /// valid index into Customers, or the array access throws.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        // An empty or null order leaves this customer's icons untouched.
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            // This walks backwards from the last child down to customerDefaultChildCount, the same
            // way the all-customers version does.
            for (int j = CustomerHandler.instance.Customers[customerID].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
            {
                string itemSelectedItemID = CustomerHandler.instance.Customers[customerID].GetChild(j).gameObject.name;
                if (itemSelectedItemID == ((int)BBQFoodItems.MeatLeftOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatRightOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatTopLeftOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatTopMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatTopRightOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatBottomLeftOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatBottomMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatBottomRightOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatLeftMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatRightMidOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatLeftBottomOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatRightBottomOutline).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MeatMidOutline).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[4], deliveryItemOrignalScale[4], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.Plate).ToString() || itemSelectedItemID == ((int)BBQFoodItems.Tray).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MyPlateWithChops).ToString() || itemSelectedItemID == ((int)BBQFoodItems.MyPlateWithChopsMirrored).ToString() || itemSelectedItemID == ((int)BBQFoodItems.PlateWithMacCheese).ToString() || itemSelectedItemID == ((int)BBQFoodItems.PlateWithCornDog).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.Bread).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.GrilledCorn).ToString() || itemSelectedItemID == ((int)BBQFoodItems.GrilledZucchini).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.BakedBeans).ToString() || itemSelectedItemID == ((int)BBQFoodItems.HushPuppies).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[5], deliveryItemOrignalScale[5], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.MyTopRightPot).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.CupKetchup).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[6], deliveryItemOrignalScale[6], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.CupMustard).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[7], deliveryItemOrignalScale[7], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.CupSauce).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[8], deliveryItemOrignalScale[8], 1f);
                }
                else if (itemSelectedItemID == ((int)BBQFoodItems.CupDietcola).ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[9], deliveryItemOrignalScale[9], 1f);
                }
            }
        }
    }
}
