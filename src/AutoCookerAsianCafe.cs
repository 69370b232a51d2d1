/*
 * Collects the scene references for an auto cooker, its three pan panels and its unlock info popup
 * into one serializable record with no logic of its own; any reference left unassigned stays null.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerAsianCafe
    {
        public GameObject autoCookerPanelAsian;

        public GameObject autoCookerUnlockButtonAsian;

        public GameObject autoCookerToggleButtonAsian;

        public GameObject autoCookerOnButtonAsian;

        public GameObject autoCookerOffButtonAsian;

        /// <summary>
        /// One of three pan panel fields, where the Alpine record has a single sausage maker panel.
        /// </summary>
        public GameObject tofuPanPanel;

        public GameObject fishPanPanel;

        public GameObject steakPanPanel;

        public GameObject autoCookerUnlockInfoPopupAsian;

        public Text autoCookerTimerLableAsian;
        
        public Text autoCookerUnlockInfoPopupTimerLableAsian;

        public Transform autoCookerXPObjAsian;

        public Transform autoCookerUnlockInfoPopupXPObjAsian;

        public GameObject timerObjectAsian;

        public GameObject timerObjectUnlockInfoPopupAsian;

        public GameObject autoCookerGemCostAsian;        
    }
