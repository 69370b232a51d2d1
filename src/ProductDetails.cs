using SimpleJSON;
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

    void Awake()
    {
        FillFromDesignData(this);
    }

    /// <summary>
    /// The ids, prices and ingredients a city's items carry are design data (placeholders): the text asset
    /// "Products", one line per city (the first line is city 0), a JSON object whose "item" list holds the
    /// order items of CustomerHandler.item in slot order, and whose other keys name the kitchen's own items
    /// (a cooked appetizer, a pan's dish) by their object's name. Null for a city with no line.
    /// </summary>
    public static JSONNode CityProducts()
    {
        string[] cities = Resources.Load<TextAsset>("Products").text.Split('\n');
        return Global.cityID < cities.Length ? JSON.Parse(cities[Global.cityID]) : null;
    }

    /// <summary>
    /// Gives an item's ProductDetails or IngredientDetails the fields the city's design data holds under its
    /// object's name, if any.
    /// </summary>
    public static void FillFromDesignData(Component details)
    {
        JSONNode city = CityProducts();
        if (city != null && city[details.gameObject.name] != null)
        {
            JsonUtility.FromJsonOverwrite(city[details.gameObject.name].ToString(), details);
        }
    }
}
