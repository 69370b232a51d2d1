/*
 * Keeps the scene references for an auto cooker with one ice cream panel and its unlock info popup
 * in a serializable record, so Unity can save them with the declaring component.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerIceCream
    {
        public GameObject autoCookerPanelIceCream;

        public GameObject autoCookerUnlockButtonIceCream;

        public GameObject autoCookerToggleButtonIceCream;

        public GameObject autoCookerOnButtonIceCream;

        public GameObject autoCookerOffButtonIceCream;

        public GameObject iceCreamPanel;

        public GameObject autoCookerUnlockInfoPopupIceCream;

        public Text autoCookerTimerLableIceCream;

        public Text autoCookerUnlockInfoPopupTimerLableIceCream;

        public Transform autoCookerXPObjIceCream;

        public Transform autoCookerUnlockInfoPopupXPObjIceCream;

        public GameObject timerObjectIceCream;

        public GameObject timerObjectUnlockInfoPopupIceCream;

        /// <summary>
        /// This is a GameObject, not a number; the gem price itself is not stored here.
        /// </summary>
        public GameObject autoCookerGemCostIceCream;
    }
