using UnityEngine;

//These are the class that is used to hold the ingredient and product available/unavailable indicator arrays.
    [System.Serializable]
    public class AvailabilityIndicators
    {
        /// <summary>
        /// Wrapped in a class so an array of these can hold one indicator array per item in the
        /// inspector.
        /// </summary>
        public GameObject[] indicators;
}
