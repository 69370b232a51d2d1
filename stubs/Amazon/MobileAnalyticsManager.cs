// Stands in for AWS Mobile Analytics (Amazon.MobileAnalytics): records the monetization events it is given.
using System.Collections.Generic;

namespace Amazon.MobileAnalytics
{
    public class MobileAnalyticsManager
    {
        /// <summary>Every event recorded, in order, by any manager.</summary>
        public static readonly List<MonetizationEvent> Recorded = new List<MonetizationEvent>();

        public void RecordEvent(MonetizationEvent monetizationEvent)
        {
            Recorded.Add(monetizationEvent);
            UnityEngine.PlayerLoop.AnalyticsEvent?.Invoke("AWS", "monetization " + monetizationEvent.ProductId);
        }

        public class MonetizationEvent
        {
            public double Quantity { get; set; }
            public double ItemPrice { get; set; }
            public string ProductId { get; set; }
            public string ItemPriceFormatted { get; set; }
            public string Store { get; set; }
            public string TransactionId { get; set; }
            public string Currency { get; set; }
        }
    }
}
