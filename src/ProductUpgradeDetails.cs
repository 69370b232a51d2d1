using UnityEngine;

//The Class is used to hold the Product details like name, id, position, label, etc..

    [System.Serializable]
public class ProductUpgradeDetails
    {
        /// <summary>
        /// Wrapper letting product entry arrays be nested and still shown in the inspector.
        /// </summary>
        public UpgradeDetailsForProduct[] upgradeDetailsForProduct;
    }
