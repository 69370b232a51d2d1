/*
 * Groups the references for an auto cooker, three pan panels and an unlock info popup into one
 * serializable record; it holds data only, and every unassigned reference stays null.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerTexMex
    {
        public GameObject autoCookerPanelTexMex;

        public GameObject autoCookerUnlockButtonTexMex;

        public GameObject autoCookerToggleButtonTexMex;

        public GameObject autoCookerOnButtonTexMex;

        public GameObject autoCookerOffButtonTexMex;        

        public GameObject quesadillaPanPanel;

        public GameObject chickenSteakPanPanel;

        public GameObject chimichangaPanPanel;

        public GameObject autoCookerUnlockInfoPopupTexMex;

        /// <summary>
        /// Text component for the cooker timer; the popup keeps its own label in the next field.
        /// </summary>
        public Text autoCookerTimerLableTexMex;

        public Text autoCookerUnlockInfoPopupTimerLableTexMex;

        public Transform autoCookerXPObjTexMex;

        public Transform autoCookerUnlockInfoPopupXPObjTexMex;

        public GameObject timerObjectTexMex;

        public GameObject timerObjectUnlockInfoPopupTexMex;

        public GameObject autoCookerGemCostTexMex;
    }
