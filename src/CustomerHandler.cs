using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the customers of the running level: the seated customer objects, the order items they can
/// ask for, and two parallel lists of CustomerDetail indexed by customer id. customerDetails is the
/// live copy the kitchens change while serving; customerDetailsForTotal keeps the order as it was
/// placed, so the difference between the two gives what was served and how long it took.
/// </summary>
public class CustomerHandler : MonoBehaviour
{
    public static CustomerHandler instance;

    /// <summary>
    /// Number of children a customer object has of its own (body, waiting bars, item place). Order
    /// icons are added after them, so every child at or above this index is an order icon.
    /// </summary>
    public static int customerDefaultChildCount;

    /// <summary>
    /// The seated customer objects, one per seat, in seat order.
    /// </summary>
    public Transform[] Customers;

    /// <summary>
    /// Order item prefabs, indexed by item id, that are put into a customer's bubble.
    /// </summary>
    public GameObject[] item;

    public List<CustomerDetail> customerDetails = new List<CustomerDetail>();
    public List<CustomerDetail> customerDetailsForTotal = new List<CustomerDetail>();

    /// <summary>
    /// Time.time at which the level's customer flow started; onboarding steps move it forward by
    /// the time they kept the level paused.
    /// </summary>
    public float startTime;

    void Awake()
    {
        instance = this;

        // The first customer has no order icons yet when the scene wakes, so its child count is
        // the number of children every customer owns.
        if (Customers != null && Customers.Length > 0 && Customers[0] != null)
        {
            customerDefaultChildCount = Customers[0].childCount;
        }
        startTime = Time.time;
    }
}
