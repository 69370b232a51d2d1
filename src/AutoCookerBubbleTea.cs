/*
 * Stores the scene references for an auto cooker with a single boba steamer panel and its unlock
 * info popup as one serializable record; it contains fields only, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerBubbleTea
    {
        public GameObject autoCookerPanelBubbleTea;

        public GameObject autoCookerUnlockButtonBubbleTea;

        public GameObject autoCookerToggleButtonBubbleTea;

        public GameObject autoCookerOnButtonBubbleTea;

        public GameObject autoCookerOffButtonBubbleTea;
        
        public GameObject bobaSteamerPanel;

        public GameObject autoCookerUnlockInfoPopupBubbleTea;

        public Text autoCookerTimerLableBubbleTea;

        public Text autoCookerUnlockInfoPopupTimerLableBubbleTea;

        public Transform autoCookerXPObjBubbleTea;

        public Transform autoCookerUnlockInfoPopupXPObjBubbleTea;

        /// <summary>
        /// This is separate from timerObjectUnlockInfoPopupBubbleTea below, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public GameObject timerObjectBubbleTea;

        public GameObject timerObjectUnlockInfoPopupBubbleTea;

        public GameObject autoCookerGemCostBubbleTea;
    }
