/*
 * Wraps a button array so Unity can serialize arrays of these, which a jagged array cannot do.
 */
using UnityEngine;

    [System.Serializable]
    public class UiButtonsUpgradeMenu
    {
        public GameObject[] buttons;
    }
