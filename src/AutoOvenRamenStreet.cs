/*
 * The class name says oven, but its fields use the autoCooker prefix; it stores an auto cooker
 * panel, one pan panel and an unlock info popup as a serializable record.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoOvenRamenStreet
    {
        public GameObject autoCookerPanelRamenStreet;

        public GameObject autoCookerUnlockButtonRamenStreet;

        public GameObject autoCookerToggleButtonRamenStreet;

        public GameObject autoCookerOnButtonRamenStreet;

        public GameObject autoCookerOffButtonRamenStreet;
     
        /// <summary>
        /// This is the only field here that starts with a capital letter; Unity serializes it like
        /// the rest.
        /// </summary>
        public GameObject GyozaPanPanel;

        public GameObject autoCookerUnlockInfoPopupRamenStreet;

        public Text autoCookerTimerLableRamenStreet;

        public Text autoCookerUnlockInfoPopupTimerLableRamenStreet;

        public Transform autoCookerXPObjRamenStreet;

        public Transform autoCookerUnlockInfoPopupXPObjRamenStreet;

        public GameObject timerObjectRamenStreet;

        public GameObject timerObjectUnlockInfoPopupRamenStreet;

        public GameObject autoCookerGemCostRamenStreet;
    }
