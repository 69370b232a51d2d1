using UnityEngine;

//The Class is used to hold the Kitchen Theme Upgrade details like name, id, position, label, etc..
    
    [System.Serializable]
public class KitchenUpgradeDetails
    {
        /// <summary>
        /// Wrapper letting kitchen entry arrays be nested and still shown in the inspector.
        /// </summary>
        public UpgradeDetailsForKitchen[] upgradeDetailsForKitchen;
    }
