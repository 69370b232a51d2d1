/*
 * Picks up an item from a cooking slab and resets the kitchen and the customers' order icons.
 * SelectItemFromSlab clones the slab item into a held copy, hides the original, and records the
 * press position, scale and selection flags in fields shared with the rest of KitchenManager.
 * ResetProgress clears every slab's product data and destroys the held copy after restoring its
 * scale. It then hides customers, slab items, pan items and cola dispensers, and empties the
 * customer detail lists. The two ResetCustomerOrderScale overloads set order icons on customers to
 * fixed scales chosen by child name.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class KitchenManager : MonoBehaviour
{
    /// <summary>
    /// Only acts when nothing is held, so a second call while selectedObject is set does nothing.
    /// The clone becomes the held object, while the original stays on the slab, deactivated.
    /// </summary>
    private void SelectItemFromSlab(Transform itemSelected)
    {
        if (selectedObject == null)
        {
            // The press position keeps screen x and y with z set to scaleOffset, and moved starts
            // false for this new press.
            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
            moved = false;

            // The clone is placed at the original's world position, so it appears exactly where
            // the slab item was.
            selectedObject = Instantiate(itemSelected.gameObject);
            scaleX = selectedObject.transform.localScale.x;
            scaleY = selectedObject.transform.localScale.y;
            selectedObject.transform.position = itemSelected.position;

            // These values from the original replace the ones just read from the clone;
            // ResetProgress uses them to restore the held object's scale before destroying it.
            scaleX = itemSelected.localScale.x;
            scaleY = itemSelected.localScale.y;
            this.itemSelected = itemSelected.gameObject;
            this.itemSelected.transform.position = itemSelected.position;
            // Deactivating the original leaves only the clone visible.
            this.itemSelected.SetActive(false);
            isItemSelected = true;
            // The clone's renderer is turned on whatever the original's renderer state was.
            selectedObject.GetComponent<SpriteRenderer>().enabled = true;
            canMatchWithCustomers = true;

            // A slab item with no sprite is picked up silently, with no sound and no onboarding
            // step.
            if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);

                // During onboarding, once pasta has been ordered for the first time, the
                // ready-to-serve hint is swapped for the drop-here hint.
                if (OnBoarding.instance.onBoardingPlaying)
                {
                    if (OnBoarding.instance.orderedPastaFirstTime)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropPastaHereMsg);
                    }
                }
            }
        }
    }

    // Reset whole Cooking table and customers.
    public void ResetProgress()
    {
        // Each slab's first child must carry a SpriteRenderer and a ProductManager. The product is
        // wiped to an empty state: id -1, price 0, XP 0, no sprite name and no ingredients.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;

            ProductManager productManager = slab[i].GetChild(0).GetComponent<ProductManager>();
            productManager.productID = -1;
            productManager.productPrice = 0;
            productManager.XP = 0;
            productManager.spriteName = string.Empty;
            // Removing from the end leaves the list empty, the same result as clearing it.
            for (int index = productManager.ingredientIDs.Count - 1; index >= 0; index--)
            {
                productManager.ingredientIDs.RemoveAt(index);
            }
            productManager.ingredientContains = null;

            // Sets the slab's tint back to opaque white.
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }

        isItemSelected = false;
        itemSelected = null;
        if (selectedObject != null)
        {
            // The held copy gets its recorded scale back before Destroy, which Unity carries out
            // at the end of the frame.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }

        // Zero scales, doScale true and selectedSlab -1 together mark that no item and no slab are
        // selected.
        scaleX = 0;
        scaleY = 0;
        doScale = true;
        selectedObject = null;
        selectedSlab = -1;

        // Hides every customer, every slab item and every frying pan item.
        for (int customers = 0; customers < CustomerHandler.instance.Customers.Length; customers++)
        {
            CustomerHandler.instance.Customers[customers].gameObject.SetActive(false);
        }

        for (int slabIndex = 0; slabIndex < slab.Length; slabIndex++)
        {
            slab[slabIndex].GetChild(0).gameObject.SetActive(false);
        }

        for (int fryingPanIndex = 0; fryingPanIndex < fryingPan.Length; fryingPanIndex++)
        {
            fryingPan[fryingPanIndex].GetChild(0).gameObject.SetActive(false);
        }
        DisableAllParticles();

        // Activates the raw appetizer object matching the level of product upgrade 1. It then
        // clears plate sprites up to the capacity of appliance upgrade 3 at its current level.
        // Example: level 2 with capacities {2, 3, 4} clears plates 0 to 3, so appetizerPlates
        // needs at least 4 entries.
        if (Global.isAppetizerUnlocked)
        {
            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            int applianceUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
            int currentCapicity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[applianceUpgradeLevel];
            for (int i = 0; i < currentCapicity; i++)
            {
                appetizerPlates[i].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
            }
        }

        // colaDrop is indexed with the dispenser count, so it must be at least as long as
        // colaDispencer.
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            BeverageManager.instance.colaDispencer[i].transform.gameObject.SetActive(false);
            BeverageManager.instance.colaDrop[i].gameObject.SetActive(false);
        }

        // Both customer detail lists are emptied after the customers are hidden.
        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }

    /// <summary>
    /// Items of customers shouldn't be big while changing customers. Do this to fix that
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        // Customers whose order list is null or empty are skipped. For the others, only children
        // at or above customerDefaultChildCount are visited, from the last one down.
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                for (int index = CustomerHandler.instance.Customers[i].childCount - 1; index >= CustomerHandler.customerDefaultChildCount; index--)
                {
                    // Burger, Cheese, Lettuce, Tomato, Pasta and BurgerSecondLayer icons get
                    // deliveryItemOrignalScale[0], Sauce 0.6, Cola deliveryItemOrignalScale[2],
                    // and Fries and Wings 0.75. z is always 1, and children with other names keep
                    // their scale.
                    if (CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Burger.ToString() || CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Cheese.ToString() || CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Lettuce.ToString() || CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Tomato.ToString() || CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Pasta.ToString() || CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.BurgerSecondLayer.ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(index).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                    }
                    if (CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Sauce.ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(index).localScale = new Vector3(0.6f, 0.6f, 1);
                    }
                    if (CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Cola.ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(index).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                    }
                    if (CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Fries.ToString() || CustomerHandler.instance.Customers[i].GetChild(index).gameObject.name == ProductsType.Wings.ToString())
                    {
                        CustomerHandler.instance.Customers[i].GetChild(index).localScale = new Vector3(0.75f, 0.75f, 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies the same name-to-scale rules to a single customer; customerID must be a valid index
    /// into Customers.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            for (int index = CustomerHandler.instance.Customers[customerID].childCount - 1; index >= CustomerHandler.customerDefaultChildCount; index--)
            {
                if (CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Burger.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Cheese.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Lettuce.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Tomato.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Pasta.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.BurgerSecondLayer.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(index).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1);
                }
                if (CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Sauce.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(index).localScale = new Vector3(0.6f, 0.6f, 1);
                }
                if (CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Cola.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(index).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1);
                }
                if (CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Fries.ToString() || CustomerHandler.instance.Customers[customerID].GetChild(index).gameObject.name == ProductsType.Wings.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(index).localScale = new Vector3(0.75f, 0.75f, 1);
                }
            }
        }
    }
}
