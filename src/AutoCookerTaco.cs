/*
 * Holds the scene references for an auto cooker with two food panels and an unlock info popup in
 * one serializable record with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerTaco
    {
        public GameObject autoCookerPanelTaco;

        public GameObject autoCookerUnlockButtonTaco;

        public GameObject autoCookerToggleButtonTaco;

        public GameObject autoCookerOnButtonTaco;

        public GameObject autoCookerOffButtonTaco;
        
        /// <summary>
        /// One of two panel fields, where the other cooker records have one or three.
        /// </summary>
        public GameObject hardShellTacoPanel;

        public GameObject bowlTacoPanel;

        public GameObject autoCookerUnlockInfoPopupTaco;

        public Text autoCookerTimerLableTaco;

        public Text autoCookerUnlockInfoPopupTimerLableTaco;

        public Transform autoCookerXPObjTaco;

        public Transform autoCookerUnlockInfoPopupXPObjTaco;

        public GameObject timerObjectTaco;

        public GameObject timerObjectUnlockInfoPopupTaco;

        public GameObject autoCookerGemCostTaco;
    }
