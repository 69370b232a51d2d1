/*
 * Holds an integer ID for an ice cream maker object.
 */
using UnityEngine;

public class IcecreamMakerDetails : MonoBehaviour
{
    public int ID;
}
