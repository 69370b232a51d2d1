using UnityEngine;

/// <summary>
/// Marks a dispenser as occupied from the start of filling until a correct delivery.
/// </summary>
public class IcedTeaDispencer : MonoBehaviour
{
    public int ID;
    public bool isBusy;

    // Start is called before the first frame update
    void Start()
    {

    }
}
