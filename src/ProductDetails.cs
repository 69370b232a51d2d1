using UnityEngine;

/// <summary>
/// Sits on every dish, drink and side item a customer can order or a kitchen can serve. The
/// kitchens read ID to tell items apart, price and XP for what serving it earns, and
/// ingredientsContains to match a plated dish against an order.
/// </summary>
public class ProductDetails : MonoBehaviour
{
    public int ID;
    public int price;
    public int XP;

    /// <summary>
    /// Ingredient IDs of the dish in ascending order, compared one by one with the sorted IDs
    /// on the plate.
    /// </summary>
    public int[] ingredientsContains;

    /// <summary>
    /// Set once the item has been made and is ready to hand over.
    /// </summary>
    public bool isPreparedItem;
}
