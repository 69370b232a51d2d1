/*
 * Exposes three customer trait flags for the Inspector; Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomerCharacterstics : MonoBehaviour
{
    public bool isWearingGlasses;
    public bool isKid;
    public bool isWoman;
    void Start()
    {
    }
}
