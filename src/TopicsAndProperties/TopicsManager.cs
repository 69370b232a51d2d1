using System.Collections.Generic;

namespace TopicsAndProperties
{
    /// <summary>
    /// Push topics this device is subscribed to (keys as in Constants.Topics and the monetisation
    /// segments). Subscribing twice keeps one entry; unsubscribing from a topic not held does nothing.
    /// </summary>
    public class TopicsManager
    {
        private static TopicsManager instance;

        private List<string> subscribedTopics = new List<string>();

        public static TopicsManager GetInstance()
        {
            if (instance == null)
            {
                instance = new TopicsManager();
            }
            return instance;
        }

        public void SubscribeToTopic(string topic)
        {
            if (!subscribedTopics.Contains(topic))
            {
                subscribedTopics.Add(topic);
            }
        }

        public void UnsubscribeToTopic(params string[] topics)
        {
            for (int i = 0; i < topics.Length; i++)
            {
                subscribedTopics.Remove(topics[i]);
            }
        }
    }
}
