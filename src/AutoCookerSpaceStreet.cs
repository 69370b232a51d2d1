/*
 * Bundles the references for an auto cooker, its three pan panels and its unlock info popup into a
 * serializable record; it has no methods, so it holds only what is assigned to its fields.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerSpaceStreet
    {
        public GameObject autoCookerPanelSpaceStreet;

        public GameObject autoCookerUnlockButtonSpaceStreet;

        public GameObject autoCookerToggleButtonSpaceStreet;

        public GameObject autoCookerOnButtonSpaceStreet;

        public GameObject autoCookerOffButtonSpaceStreet;
        
        /// <summary>
        /// This is the first of three pan panel fields; any left unassigned stay null, as with
        /// every reference in this record.
        /// </summary>
        public GameObject starSteakPanPanel;

        public GameObject grilledSpaceCrabPanPanel;

        public GameObject astroBurritoPanPanel;

        public GameObject autoCookerUnlockInfoPopupSpaceStreet;

        public Text autoCookerTimerLableSpaceStreet;

        public Text autoCookerUnlockInfoPopupTimerLableSpaceStreet;

        public Transform autoCookerXPObjSpaceStreet;

        public Transform autoCookerUnlockInfoPopupXPObjSpaceStreet;

        public GameObject timerObjectSpaceStreet;

        public GameObject timerObjectUnlockInfoPopupSpaceStreet;

        public GameObject autoCookerGemCostSpaceStreet;
    }
