using UnityEngine;

/// <summary>
/// The fish and chips kitchen (city id 11, scene City12). Only the parts other code reaches are here: the pointer
/// routing from ProductMover (an item under the pointer is picked up, follows the pointer and goes
/// back to its place when let go), the dustbin collider, the order-icon sizes of a customer, the
/// result screen, the special-item refill button and the sprites the products and customers read.
/// </summary>
public class FishAndChipsKitchenManager : MonoBehaviour
{
    public static FishAndChipsKitchenManager instance;

    public GameObject resultScreen;
    public GameObject refillSpecialItem;
    public GameObject dustbin;

    public Sprite[] cherryTratDeliverySprite;
    public Sprite cherryTartShadow;

    /// <summary>
    /// Size of a customer's order icons when none is highlighted.
    /// </summary>
    public float deliveryItemOrignalScale = 1f;

    GameObject selectedObject;
    Vector3 selectedObjectPosition;

    void Awake()
    {
        instance = this;
    }

    public void OnMouseDownCustom()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, 100f))
        {
            selectedObject = hit.collider.gameObject;
            selectedObjectPosition = selectedObject.transform.position;
        }
    }

    public void OnMouseDragCustom()
    {
        if (selectedObject == null)
            return;
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        selectedObject.transform.position = new Vector3(point.x, point.y, selectedObjectPosition.z);
    }

    public void OnMouseUpCustom()
    {
        if (selectedObject == null)
            return;
        selectedObject.transform.position = selectedObjectPosition;
        selectedObject = null;
    }

    public void EnableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = true;
    }

    public void DisableDustBinCollider()
    {
        dustbin.GetComponent<BoxCollider>().enabled = false;
    }

    public void ResetCustomerOrderScale(int customerID)
    {
        Transform customer = CustomerHandler.instance.Customers[customerID];
        for (int j = customer.childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
        {
            customer.GetChild(j).localScale = new Vector3(deliveryItemOrignalScale, deliveryItemOrignalScale, 1f);
        }
    }
}
