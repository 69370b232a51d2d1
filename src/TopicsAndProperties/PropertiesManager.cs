namespace TopicsAndProperties
{
    /// <summary>
    /// Sets player properties (keys as in Constants.Properties); each value is kept on the device
    /// through DataManager.
    /// </summary>
    public class PropertiesManager
    {
        private static PropertiesManager instance;

        public static PropertiesManager GetInstance()
        {
            if (instance == null)
            {
                instance = new PropertiesManager();
            }
            return instance;
        }

        public void SetPlayerTotalRevenue(double totalRevenue)
        {
            DataManager.PlayerTotalRevenue_Property = (float)totalRevenue;
        }
    }
}
