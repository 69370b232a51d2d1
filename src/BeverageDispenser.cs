/*
 * Holds the integer ID HandleDustBin passes when resetting beverages.
 */
using UnityEngine;
using DG.Tweening;

public class BeverageDispenser : MonoBehaviour
{

    public int ID;

    void Start()
    {
    }
}
