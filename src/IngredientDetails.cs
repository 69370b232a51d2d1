using UnityEngine;

/// <summary>
/// Holds ID, price and XP for one ingredient object.
/// </summary>
public class IngredientDetails : MonoBehaviour
{
    public int ID;
    public int price;
    public int XP;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
