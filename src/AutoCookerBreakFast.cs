/*
 * Gathers the auto cooker panel, its unlock and on/off button objects, three pan panels and the
 * unlock info popup references into one serializable record that only stores references.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerBreakFast
    {
        public GameObject autoCookerPanelBreakFast;

        public GameObject autoCookerUnlockButtonBreakFast;

        public GameObject autoCookerToggleButtonBreakFast;

        public GameObject autoCookerOnButtonBreakFast;

        public GameObject autoCookerOffButtonBreakFast;

        public GameObject baconPanPanel;

        public GameObject eggPanPanel;

        public GameObject sausagePanPanel;

        public GameObject autoCookerUnlockInfoPopupBreakFast;

        /// <summary>
        /// This label has a twin named with UnlockInfoPopup; the two are separate objects, and
        /// nothing in this class links or updates them together.
        /// </summary>
        public Text autoCookerTimerLableBreakFast;

        public Text autoCookerUnlockInfoPopupTimerLableBreakFast;

        public Transform autoCookerXPObjBreakFast;

        public Transform autoCookerUnlockInfoPopupXPObjBreakFast;

        public GameObject timerObjectBreakFast;

        public GameObject timerObjectUnlockInfoPopupBreakFast;

        public GameObject autoCookerGemCostBreakFast;
    }
