using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the customer seats of the kitchen. Each seat is the parent of its coin object: coinObj[i]
/// is the coin (carrying CoinValue) a customer leaves at seat i and tipObj[i] the tip shown with
/// it. placeDetails records, per seat, whether it is taken and by which customer id; the kitchens
/// free a seat when its coin is collected.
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
}
