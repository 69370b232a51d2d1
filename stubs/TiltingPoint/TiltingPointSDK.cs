// Stands in for the Tilting Point publisher SDK (TiltingPoint.TiltingPointSDK): records its initialisation and the purchases it is asked to track.
using System;
using System.Collections.Generic;

namespace TiltingPoint
{
    public class TiltingPointSDK
    {
        public enum IapTrackingTypes
        {
            SuccessAutoDetermineTestMode,
            VerificationFailed
        }

        /// <summary>One tracked purchase, as it was handed over.</summary>
        public class TrackedIap
        {
            public IapTrackingTypes Type;
            public double Price;
            public string CurrencyCode;
            public string Sku;
            public string ReceiptJson;
            public string TransactionId;
            public string Payload;
        }

        static TiltingPointSDK instance;

        public static TiltingPointSDK Instance
        {
            get
            {
                if (instance == null)
                    instance = new TiltingPointSDK();
                return instance;
            }
        }

        public bool Initialized { get; private set; }
        public int InitializeCalls { get; private set; }
        public readonly List<TrackedIap> Tracked = new List<TrackedIap>();

        public void Initialize()
        {
            InitializeCalls++;
            Initialized = true;
        }

        public void TrackIAP(IapTrackingTypes type, double price, string currencyCode, string sku, string receiptJson,
            string transactionId, string payload, IDictionary<string, object> properties, Action onComplete)
        {
            Tracked.Add(new TrackedIap
            {
                Type = type,
                Price = price,
                CurrencyCode = currencyCode,
                Sku = sku,
                ReceiptJson = receiptJson,
                TransactionId = transactionId,
                Payload = payload
            });
            UnityEngine.PlayerLoop.AnalyticsEvent?.Invoke("TiltingPoint", "TrackIAP " + type + " " + sku);
            if (onComplete != null)
                onComplete();
        }
    }
}
