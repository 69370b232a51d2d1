using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the customer seats of the kitchen and sends the level's customers in. Each seat is the
/// parent of its coin object: coinObj[i] is the coin (carrying CoinValue) a customer leaves at
/// seat i and tipObj[i] the tip shown with it. placeDetails records, per seat, whether it is taken
/// and by which customer id; the kitchens free a seat when its coin is collected.
/// </summary>
public class CustomerSpawnHandler : MonoBehaviour
{
    public static CustomerSpawnHandler instance;

    public GameObject[] coinObj;
    public GameObject[] tipObj;

    public List<CustomerSpawnDetail> placeDetails = new List<CustomerSpawnDetail>();

    void Awake()
    {
        instance = this;

        // Seat i is the parent of coin i; every seat starts free with no customer (-1).
        placeDetails.Clear();
        if (coinObj != null)
        {
            for (int i = 0; i < coinObj.Length; i++)
            {
                if (coinObj[i] == null)
                    continue;
                placeDetails.Add(new CustomerSpawnDetail(-1, i, coinObj[i].transform.parent, false));
            }
        }
    }

    /// <summary>
    /// The customers of the level starting now, by id (their place in the level): one record the
    /// kitchens serve and bill (customerDetails) and one that keeps the order as placed
    /// (customerDetailsForTotal).
    /// </summary>
    public void SetCustomers(CustomerDetails[] customers)
    {
        CustomerHandler handler = CustomerHandler.instance;
        handler.customerDetails.Clear();
        handler.customerDetailsForTotal.Clear();
        for (int id = 0; id < customers.Length; id++)
        {
            CustomerDetails c = customers[id];
            handler.customerDetails.Add(new CustomerDetail(id, c.noOfItems, c.waitTime, c.spawnTime, c.itemID, false, false, false, false, 0, 0, false, 0, 0, false, false, -1, false));
            handler.customerDetailsForTotal.Add(new CustomerDetail(id, c.noOfItems, c.waitTime, c.spawnTime, c.itemID, false, false, false, false, 0, 0, false, 0, 0, false, false, -1, false));
        }
    }

    /// <summary>
    /// While the shop is open, the next customer comes in once its spawn time (seconds after
    /// CustomerHandler.startTime) has come and a seat and a customer figure are free. No one new
    /// comes while a tutorial step plays, except the second customer a step asks for.
    /// </summary>
    void Update()
    {
        if (!GameManager.canGoInside || MenuSystem.instance.CurrentStateID != StateID.InGameState)
            return;
        if (OnBoarding.instance.onBoardingPlaying && !OnBoarding.instance.spawnSecondCustomerForOnBoarding)
            return;
        CustomerHandler handler = CustomerHandler.instance;
        CustomerDetail next = handler.customerDetails.Find(c => !c.IsSpawned);
        if (next == null || Time.time - handler.startTime < next.SpawnTime)
            return;
        int seat = placeDetails.FindIndex(p => !p.IsBusy);
        int figure = System.Array.FindIndex(handler.Customers, c => !c.gameObject.activeSelf);
        if (seat < 0 || figure < 0)
            return;
        Spawn(next, seat, figure);
    }

    /// <summary>
    /// Sends a customer figure in to a seat with its order: MoveCustomer gets the same record the
    /// kitchens bill (customerDetails[id]), the seat as its target, and the order's items, copies of
    /// the CustomerHandler.item prefabs whose ProductDetails.ID is ordered, hidden until the order
    /// bubble shows them.
    /// </summary>
    void Spawn(CustomerDetail detail, int seat, int figure)
    {
        CustomerHandler handler = CustomerHandler.instance;
        Transform customer = handler.Customers[figure];
        detail.IsSpawned = true;
        handler.customerDetailsForTotal[detail.Id].IsSpawned = true;
        placeDetails[seat].IsBusy = true;
        placeDetails[seat].CustomerID = detail.Id;

        // The figure wakes first: MoveCustomer.Awake clears its order on the first wake.
        customer.gameObject.SetActive(true);
        customer.GetComponent<CustomerID>().ID = detail.Id;
        MoveCustomer move = customer.GetComponent<MoveCustomer>();
        move.customerID = detail.Id;
        move.placeID = seat;
        move.customerNumber = figure;
        move.noOfItemsOrdered = detail.NumberOfItemOrdered;
        move.customerDetail = new List<CustomerDetail> { detail };
        move.customerOrderedSpecialItem = null;
        move.target = placeDetails[seat].PlaceTransform;
        move.isComing = true;
        move.isGoing = false;
        move.enabled = true;
        foreach (int id in detail.ItemID)
        {
            GameObject prefab = System.Array.Find(handler.item, i => i != null && i.GetComponent<ProductDetails>() != null && i.GetComponent<ProductDetails>().ID == id);
            if (prefab != null)
            {
                GameObject icon = Instantiate(prefab, customer);
                icon.SetActive(false);
            }
        }
    }

    /// <summary>
    /// True once no customer is in the kitchen and every customer of the level has paid (its coin
    /// collected, or nothing to pay) or, with the shop closed, will not come any more.
    /// </summary>
    public bool AllCustomersDone()
    {
        foreach (Transform customer in CustomerHandler.instance.Customers)
        {
            if (customer.gameObject.activeSelf)
                return false;
        }
        foreach (CustomerDetail c in CustomerHandler.instance.customerDetails)
        {
            if (c.IsSpawned ? c.BillAmount > 0 && !c.IsCoinCollected : GameManager.canGoInside)
                return false;
        }
        return true;
    }
}
