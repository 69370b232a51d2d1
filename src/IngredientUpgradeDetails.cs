using UnityEngine;

//The Class is used to hold the Ingredients details like name, id, position, label, etc..

    [System.Serializable]
public class IngredientUpgradeDetails
    {
        /// <summary>
        /// Wrapper letting ingredient entry arrays be nested and still shown in the inspector.
        /// </summary>
        public UpgradeDetailsForIngredients[] upgradeDetailsForIngredients;
    }
