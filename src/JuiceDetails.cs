/*
 * Marks a juice item with an ID and a readiness flag.
 */
using UnityEngine;

public class JuiceDetails : MonoBehaviour
{
    public bool isItemReady;
    public int ID;
}
