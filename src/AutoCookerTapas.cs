/*
 * Stores the references for an auto cooker with a single croquette maker panel and its unlock info
 * popup as a serializable record made only of fields.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerTapas
    {
        public GameObject autoCookerPanelTapas;

        public GameObject autoCookerUnlockButtonTapas;

        public GameObject autoCookerToggleButtonTapas;

        public GameObject autoCookerOnButtonTapas;

        public GameObject autoCookerOffButtonTapas;
        
        public GameObject croquetteMakerPanel;

        public GameObject autoCookerUnlockInfoPopupTapas;

        public Text autoCookerTimerLableTapas;

        public Text autoCookerUnlockInfoPopupTimerLableTapas;

        /// <summary>
        /// A Transform rather than a GameObject, giving direct access to position and hierarchy.
        /// </summary>
        public Transform autoCookerXPObjTapas;

        public Transform autoCookerUnlockInfoPopupXPObjTapas;

        public GameObject timerObjectTapas;

        public GameObject timerObjectUnlockInfoPopupTapas;

        public GameObject autoCookerGemCostTapas;
    }
