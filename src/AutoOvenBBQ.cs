/*
 * Holds the scene references for an auto oven, its one oven panel and its unlock info popup in one
 * serializable record with no methods.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoOvenBBQ
    {
        /// <summary>
        /// This is the only field here without the BBQ suffix that its sibling fields carry.
        /// </summary>
        public GameObject autoOvenPanel;

        public GameObject autoOvenUnlockButtonBBQ;

        public GameObject autoOvenToggleButtonBBQ;

        public GameObject autoOvenOnButtonBBQ;

        public GameObject autoOvenOffButtonBBQ;        
     
        public GameObject macNCheeseOvenPanel;

        public GameObject autoOvenUnlockInfoPopupBBQ;

        public Text autoOvenTimerLableBBQ;

        public Text autoOvenUnlockInfoPopupTimerLableBBQ;

        public Transform autoOvenXPObjBBQ;

        public Transform autoOvenUnlockInfoPopupXPObjBBQ;

        public GameObject timerObjectBBQ;

        public GameObject timerObjectUnlockInfoPopupBBQ;

        public GameObject autoOvenGemCostBBQ;
    }
