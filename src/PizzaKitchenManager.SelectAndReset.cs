/*
 * Starts a drag in the kitchen by cloning a prepared item from a slab or a baked item from an oven
 * into selectedObject, then hides the source and advances the onboarding tutorial. It also sends
 * one-time analytics events, each gated by a Global flag. It also wipes the kitchen back to an
 * empty state and restores the local scale of order items shown on customers. The selection
 * methods and ResetProgress share the drag state: selectedObject, itemSelected, isItemSelected,
 * mousePositionPressed and moved. A new selection begins only while selectedObject is null, and
 * ResetProgress destroys the clone and nulls it so the next press can select again.
 */
using UnityEngine;

public partial class PizzaKitchenManager : MonoBehaviour
{
    #region ItemSelectionHandling
    /// <summary>
    /// Begins a drag from a slab only when nothing is already held and the pressed slab item is
    /// active. A clone is what follows the pointer, while the original is deactivated so the slab
    /// looks empty during the drag.
    /// </summary>
    void SelectItemFromSlab(Transform itemSelected)
    {
        if (selectedObject == null)
        {
            if (itemSelected.gameObject.activeSelf == true)
            {
                // Records where the press happened, with z taken from scaleOffset, and marks the
                // press as not yet moved.
                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                moved = false;

                // The parameter shadows the itemSelected field, so the field writes below need
                // this. to reach it; the field keeps the original slab object while the clone
                // moves.
                selectedObject = Instantiate(itemSelected.gameObject) as GameObject;
                selectedObject.transform.position = itemSelected.position;
                this.itemSelected = itemSelected.gameObject;
                this.itemSelected.transform.position = itemSelected.position;
                this.itemSelected.SetActive(false);
                isItemSelected = true;

                // Enables matching the held clone against customers.
                canMatchWithCustomers = true;
                // The tutorial steps below run only when the clone's first child is active.
                if (selectedObject.transform.GetChild(0).gameObject.activeSelf)
                {
                    // In the first-pizza tutorial the step is chosen from previousBoardingID; each
                    // analytics event is guarded by its Global flag so it is sent at most once
                    // while that flag stays true.
                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
                    {
                        if (OnBoarding.instance.previousBoardingID == InGameBoardingIDs.roundPizzaReadyForBakingMsg)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyForBakingMsg);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg);

                            if (Global.IsFTUE031_L2_FTUEPutItInTheOven_DragStart == false)
                            {
                                Global.IsFTUE031_L2_FTUEPutItInTheOven_DragStart = true;
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_put_it_in_the_oven_dragStart);
                            }
                        }
                        else if (OnBoarding.instance.previousBoardingID == InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceDragMsg);

                            if (Global.IsFTUE040_L2_FTUEPutItInTheOven2_DragStart == false)
                            {
                                Global.IsFTUE040_L2_FTUEPutItInTheOven2_DragStart = true;
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_put_it_in_the_oven2_dragStart);
                            }
                        }
                        else if (OnBoarding.instance.previousBoardingID == InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg)
                        {
                            // This step sends only the analytics event and does not swap any
                            // onboarding message.
                            if (Global.IsFTUE047_L2_FTUEPizza2ServeToCustomer_DragStart == false)
                            {
                                Global.IsFTUE047_L2_FTUEPizza2ServeToCustomer_DragStart = true;
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza2_serve_to_customer_dragStart);
                            }
                        }
                    }
                    else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
                    {
                        // Unlike the first-pizza branch, the olive tutorial swaps its message on
                        // any slab pickup, without checking which message came before.
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaDragMsg);

                        if (Global.IsFTUE052_L2_FTUEPutItInTheOven3_DragStart == false)
                        {
                            Global.IsFTUE052_L2_FTUEPutItInTheOven3_DragStart = true;
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_put_it_in_the_oven3_dragStart);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Begins a drag from an oven under the same guards as the slab version. Here the original
    /// stays active but its sprites are hidden, and the clone is enlarged and rotated for delivery.
    /// destinationPos keeps the oven slot's position.
    /// </summary>
    void SelectItemFromOven(Transform itemSelected)
    {
        if (selectedObject == null)
        {
            if (itemSelected.gameObject.activeSelf == true)
            {
                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                moved = false;

                selectedObject = Instantiate(itemSelected.gameObject) as GameObject;
                selectedObject.transform.position = itemSelected.position;

                this.itemSelected = itemSelected.gameObject;
                this.itemSelected.transform.position = itemSelected.position;
                isItemSelected = true;


                // Runs only when the item's parent has a PizzaOven, which is flagged isInHand
                // while the pickup sound plays. Only active children and their active children are
                // hidden, and each of them is expected to carry a SpriteRenderer.
                if (this.itemSelected.transform.parent.GetComponent<PizzaOven>())
                {
                    (this.itemSelected.transform.parent.GetComponent<PizzaOven>()).isInHand = true;
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PICK_FROM_OVEN);
                    for (int i = 0; i < this.itemSelected.transform.childCount; i++)
                    {
                        if (this.itemSelected.transform.GetChild(i).gameObject.activeSelf)
                        {
                            this.itemSelected.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = false;

                            for (int j = 0; j < this.itemSelected.transform.GetChild(i).childCount; j++)
                            {
                                if (this.itemSelected.transform.GetChild(i).GetChild(j).gameObject.activeSelf)
                                {
                                    this.itemSelected.transform.GetChild(i).GetChild(j).GetComponent<SpriteRenderer>().enabled = false;
                                }
                            }
                        }
                    }
                }

                // The clone gets 1.15 times the second entry of deliveryItemOrignalScale on x and
                // y, and keeps its own z. For example, an entry of 0.8 gives 0.92 on both axes.
                selectedObject.transform.localScale = new Vector3(deliveryItemOrignalScale[1] * 1.15f, deliveryItemOrignalScale[1] * 1.15f, selectedObject.transform.localScale.z);
                selectedObject.transform.localRotation = deliveryRotationForPizza;
                // Stores the oven slot's position as the drag's destinationPos.
                destinationPos = this.itemSelected.transform.position;
                // The root sprite is hidden outside the PizzaOven check, so it disappears even
                // when the parent is not an oven.
                this.itemSelected.GetComponent<SpriteRenderer>().enabled = false;


                canMatchWithCustomers = true;

                // This event is checked before any tutorial condition, so the first oven pickup
                // sends it whether or not onboarding is playing.
                if (Global.IsFTUE034_L2_FTUEPizzaServeToCustomer_DragStart == false)
                {
                    Global.IsFTUE034_L2_FTUEPizzaServeToCustomer_DragStart = true;
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza_serve_to_customer_dragStart);
                }

                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
                {
                    // Oven pickups key off currentBoardingID, whereas slab pickups key off
                    // previousBoardingID.
                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzaIsDoneBakingMsg)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaIsDoneBakingMsg);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyToServeMsg);
                    }

                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvanceReadyMsg)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceReadyMsg);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg);

                        // Both the drag-start and the done events for the second pizza's
                        // empty-slot step are sent at this same pickup.
                        if (Global.IsFTUE045_L2_FTUEPizza2DragToEmptySLot_DragStart == false)
                        {
                            Global.IsFTUE045_L2_FTUEPizza2DragToEmptySLot_DragStart = true;
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza2_drag_to_empty_slot_dragStart);
                        }

                        if (Global.IsFTUE046_L2_FTUEPizza2DragToEmptySLot_Done == false)
                        {
                            Global.IsFTUE046_L2_FTUEPizza2DragToEmptySLot_Done = true;
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza2_drag_to_empty_slot_done);
                        }
                    }
                }
                else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
                {
                    // In the olive tutorial, the "ready" message is replaced by the
                    // serve-to-customer message once the baked pizza is lifted.
                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg);
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg);
                    }
                }
            }
        }

    }
    #endregion

    /// <summary>
    /// Clears every slab and oven product to an empty record: productID -1, price 0, XP 0, no
    /// sprite name and no ingredients. It then drops any held clone, hides customers and slab
    /// items, and turns off particles. Finally it blanks the appetizer plates, hides the cola
    /// dispensers and empties both customer detail lists.
    /// </summary>
    public void ResetProgress()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager product = slab[i].GetChild(0).GetComponent<ProductManager>();
            product.isItemPrepared = false;
            product.productID = -1;
            product.productPrice = 0;
            product.XP = 0;
            product.spriteName = string.Empty;
            // Removing from the end keeps the remaining indices valid until the list is empty;
            // ingredientIDs must not be null here.
            for (int j = product.ingredientIDs.Count - 1; j >= 0; j--)
            {
                product.ingredientIDs.RemoveAt(j);
            }
            product.ingredientContains = null;
            // The slab's own sprite is set to white with alpha 0, making it invisible; oven slots
            // get no such color reset.
            slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(255 / 255.0f, 255 / 255.0f, 255 / 255.0f, 0.0f);
        }

        for (int i = 0; i < pizzaOven.Length; i++)
        {
            pizzaOven[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
            ProductManager product = pizzaOven[i].GetChild(0).GetComponent<ProductManager>();
            product.isItemPrepared = false;
            product.productID = -1;
            product.productPrice = 0;
            product.XP = 0;
            product.spriteName = string.Empty;
            for (int j = product.ingredientIDs.Count - 1; j >= 0; j--)
            {
                product.ingredientIDs.RemoveAt(j);
            }
            // The oven loop clears the same product fields as the slab loop.
            product.ingredientContains = null;
        }

        // The held original is forgotten without being reactivated or having its renderers turned
        // back on.
        isItemSelected = false;
        itemSelected = null;
        if (selectedObject != null)
        {
            // The clone's scale is set back to scaleX and scaleY just before it is destroyed; both
            // values are zeroed right after.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            Destroy(selectedObject);
        }
        scaleX = 0f;
        scaleY = 0f;
        doScale = true;
        selectedObject = null;
        // -1 means no slab is selected.
        selectedSlab = -1;

        // Customers are only deactivated here; their own data is cleared through the detail lists
        // at the end.
        for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
        {
            CustomerHandler.instance.Customers[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < slab.Length; i++)
        {
            // Slab items are deactivated in a second pass, after their product data was cleared in
            // the first.
            slab[i].GetChild(0).gameObject.SetActive(false);
        }

        DisableAllParticles();

        if (Global.isAppetizerUnlocked)
        {
            // Activates the raw appetizer object whose index is the current city's upgrade level
            // for product upgrade 1.
            appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
            int level = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
            // The number of plates to clear is the capacity at appliance upgrade 1's current
            // level. For example, level 2 with capacity[2] = 3 clears plates 0 to 2, so
            // appetizerPlates needs at least that many entries.
            int capacityToInstantiate = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].capacity[level];

            for (int i = 0; i < capacityToInstantiate; i++)
            {
                // Each plate's second child holds the food sprite, which is cleared.
                appetizerPlates[i].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
            }
        }

        // colaDrop is indexed with the same i, so it must be at least as long as colaDispencer.
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            BeverageManager.instance.colaDispencer[i].transform.gameObject.SetActive(false);
            BeverageManager.instance.colaDrop[i].gameObject.SetActive(false);
        }

        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();
    }


    /// <summary>
    /// For each customer whose customerDetail list is non-null and non-empty, walks the children
    /// above customerDefaultChildCount from last to first and resets each order item's local scale
    /// by its name. Children below the default count are never touched, and z is always set to 1.
    /// </summary>
    private void ResetCustomerOrderScale()
    {
        for (int j = 0; j < CustomerHandler.instance.Customers.Length; j++)
        {
            if (CustomerHandler.instance.Customers[j].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[j].GetComponent<MoveCustomer>().customerDetail.Count > 0)
            {
                for (int i = CustomerHandler.instance.Customers[j].childCount - 1; i >= CustomerHandler.customerDefaultChildCount; i--)
                {
                    // Order items are named with their product ID as a decimal string. For
                    // example, a child named "17" falls in the first group and takes
                    // deliveryItemOrignalScale[0].
                    string name = CustomerHandler.instance.Customers[j].GetChild(i).gameObject.name;
                    if (name == ((int)ProductList.Firelighter).ToString() || //FireLighter
                        name == ((int)ProductList.HandSanitizer).ToString() || //HandSanitizer
                        name == ((int)ProductList.PizzaCutter).ToString() || //PizzaCutter
                        name == ((int)ProductList.SodaBottle).ToString() || //SodaBottle
                        name == ((int)ProductList.SoftServeCone).ToString() || //SoftServeCone
                        name == ((int)ProductList.IceCreamCone).ToString() || 
                        name == ((int)ProductList.MenstrualPad).ToString() || 
                        name == 28.ToString() ||
                        name == 17.ToString() || 
                        name == 18.ToString() || 
                        name == 19.ToString() || 
                        name == 20.ToString() || 
                        name == 21.ToString() || 
                        name == 22.ToString())
                    {
                        CustomerHandler.instance.Customers[j].GetChild(i).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
                    }
                    // These are separate checks rather than else-if, and a name that matches none
                    // of them keeps its current scale.
                    if (CustomerHandler.instance.Customers[j].GetChild(i).gameObject.name == ((int)ProductList.Plate).ToString()) //Plate
                    {
                        CustomerHandler.instance.Customers[j].GetChild(i).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
                    }
                    if (CustomerHandler.instance.Customers[j].GetChild(i).gameObject.name == ((int)ProductList.DishPlate).ToString()) //DishPlate
                    {
                        CustomerHandler.instance.Customers[j].GetChild(i).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
                    }
                    // Boxed orders use a fixed 0.9 instead of a stored original scale.
                    if (CustomerHandler.instance.Customers[j].GetChild(i).gameObject.name == ((int)ProductList.BoxOrder).ToString()) //BoxOrder
                    {
                        CustomerHandler.instance.Customers[j].GetChild(i).localScale = new Vector3(0.9f, 0.9f, 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets one customer's order items with the same name-to-scale rules as the loop over all
    /// customers; customerID must be a valid index into Customers.
    /// </summary>
    public void ResetCustomerOrderScale(int customerID)
    {
        if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
        {
            // Iterates from the last child down to customerDefaultChildCount, so only the children
            // added beyond the default set are rescaled.
            for (int i = CustomerHandler.instance.Customers[customerID].childCount - 1; i >= CustomerHandler.customerDefaultChildCount; i--)
            {
                string name = CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name;
                if (name == ((int)ProductList.Firelighter).ToString() || //FireLighter
                    name == ((int)ProductList.HandSanitizer).ToString() || //HandSanitizer
                    name == ((int)ProductList.PizzaCutter).ToString() || //PizzaCutter
                    name == ((int)ProductList.SodaBottle).ToString() || //SodaBottle
                    name == ((int)ProductList.SoftServeCone).ToString() || //SoftServeCone
                    name == ((int)ProductList.IceCreamCone).ToString() || 
                    name == ((int)ProductList.MenstrualPad).ToString() || 
                    name == 28.ToString() ||
                    name == 17.ToString() || 
                    name == 18.ToString() || 
                    name == 19.ToString() || 
                    name == 20.ToString() || 
                    name == 21.ToString() || 
                    name == 22.ToString())
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1f);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name == ((int)ProductList.Plate).ToString()) //Plate
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1f);
                }

                if (CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name == ((int)ProductList.DishPlate).ToString()) //DishPlate
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1f);
                }
                // A boxed order is reset to the same fixed 0.9 as in the loop over all customers.
                if (CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name == ((int)ProductList.BoxOrder).ToString()) //BoxOrder
                {
                    CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(0.9f, 0.9f, 1f);
                }
            }
        }
    }
}
