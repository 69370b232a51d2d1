/*
 * Holds the scene references for an auto cooker and its unlock info popup in one serializable
 * record, so Unity can store them with whatever component declares it; there are no methods, and
 * any reference left unassigned stays null.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerAlpine
    {
        public GameObject autoCookerPanelAlpine;

        public GameObject autoCookerUnlockButtonAlpine;

        public GameObject autoCookerToggleButtonAlpine;

        public GameObject autoCookerOnButtonAlpine;

        public GameObject autoCookerOffButtonAlpine;
        
        /// <summary>
        /// The only food panel field in this record.
        /// </summary>
        public GameObject sausageMakerPanel;

        public GameObject autoCookerUnlockInfoPopupAlpine;

        public Text autoCookerTimerLableAlpine;

        public Text autoCookerUnlockInfoPopupTimerLableAlpine;

        public Transform autoCookerXPObjAlpine;

        public Transform autoCookerUnlockInfoPopupXPObjAlpine;

        public GameObject timerObjectAlpine;

        public GameObject timerObjectUnlockInfoPopupAlpine;

        public GameObject autoCookerGemCostAlpine;
    }
