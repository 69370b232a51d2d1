using UnityEngine;

/// <summary>
/// Holds the boost popup of a level. While BoostPopUp is open the customers stand still and their
/// patience does not run: MoveCustomer skips its per-frame work as long as the popup is active.
/// </summary>
public class BoostUIHandler : MonoBehaviour
{
    public static BoostUIHandler instance;

    public GameObject BoostPopUp;

    void Awake()
    {
        instance = this;
    }
}
