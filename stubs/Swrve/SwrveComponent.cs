// Stands in for the Swrve SDK (SwrveUnity): records every event and user update it is sent; serves no campaigns; answers resource attributes from the local file that GAME_SWRVE_RESOURCES names.
using System;
using System.Collections.Generic;
using SwrveUnity.Messaging;
using SwrveUnity.ResourceManager;

namespace SwrveUnity
{
    public class SwrveComponent
    {
        static SwrveComponent instance;

        public static SwrveComponent Instance
        {
            // This stub builds a plain object on first use. The Swrve SDK's SwrveComponent is a
            // MonoBehaviour that lives on a scene object.
            get { return instance ?? (instance = new SwrveComponent()); }
        }

        public SwrveSDK SDK { get; private set; }

        SwrveComponent()
        {
            SDK = new SwrveSDK();
        }

        public void Init(int appId, string apiKey, SwrveConfig config)
        {
            SDK.Init(appId, apiKey, config);
        }
    }

    /// <summary>One call made to the SDK: its name, the event or property it names, and its data.</summary>
    public class SwrveRecord
    {
        public string Call;
        public string Name;
        public Dictionary<string, string> Payload;

        public override string ToString()
        {
            return Call + " " + Name + (Payload == null ? string.Empty : " " + string.Join(",", Payload));
        }
    }

    public class SwrveSDK
    {
        /// <summary>Everything sent to Swrve, in order.</summary>
        public static readonly List<SwrveRecord> Sent = new List<SwrveRecord>();

        public bool Initialised { get; private set; }
        internal SwrveConfig config;
        public SwrveResourceManager ResourceManager { get; private set; }

        internal SwrveSDK()
        {
            ResourceManager = new SwrveResourceManager();
        }

        /// <summary>
        /// The app id and API key are ignored, and no session is started or sent, unlike the Swrve
        /// SDK. The call only keeps the config and marks the SDK initialised.
        /// </summary>
        internal void Init(int appId, string apiKey, SwrveConfig config)
        {
            this.config = config;
            Initialised = true;
        }

        static void Record(string call, string name, Dictionary<string, string> payload)
        {
            // Nothing reaches Swrve's servers. Each call is kept in Sent with its own copy of the
            // payload, so later changes to the caller's dictionary do not alter the record.
            Sent.Add(new SwrveRecord { Call = call, Name = name, Payload = payload == null ? null : new Dictionary<string, string>(payload) });
            // a user update sets properties and is no event
            if (call != "UserUpdate")
                UnityEngine.PlayerLoop.AnalyticsEvent?.Invoke("Swrve", call == "NamedEvent" ? name : call + " " + name);
        }

        public void NamedEvent(string name, Dictionary<string, string> payload = null)
        {
            Record("NamedEvent", name, payload);
        }

        public void UserUpdate(Dictionary<string, string> attributes)
        {
            Record("UserUpdate", null, attributes);
        }

        public void UserUpdate(string name, DateTime date)
        {
            Record("UserUpdate", name, new Dictionary<string, string> { { name, date.ToUniversalTime().ToString("o") } });
        }

        public void Purchase(string item, string currency, int cost, int quantity)
        {
            Record("Purchase", item, new Dictionary<string, string> { { "currency", currency }, { "cost", cost.ToString() }, { "quantity", quantity.ToString() } });
        }

        public void CurrencyGiven(string givenCurrency, double amount)
        {
            Record("CurrencyGiven", givenCurrency, new Dictionary<string, string> { { "amount", amount.ToString(System.Globalization.CultureInfo.InvariantCulture) } });
        }

        public void IapGooglePlay(string productId, double productPrice, string currency, string purchaseData, string dataSignature)
        {
            Record("IapGooglePlay", productId, new Dictionary<string, string>
            {
                { "price", productPrice.ToString(System.Globalization.CultureInfo.InvariantCulture) },
                { "currency", currency }, { "receipt", purchaseData }, { "signature", dataSignature }
            });
        }
    }

    public enum Stack
    {
        US,
        EU
    }

    public enum AndroidPushProvider
    {
        NONE,
        GOOGLE_FIREBASE
    }

    public class AndroidChannel
    {
        public enum ImportanceLevel
        {
            Default
        }

        internal readonly string id;
        internal readonly string name;
        internal readonly ImportanceLevel importance;

        public AndroidChannel(string id, string name, ImportanceLevel importance)
        {
            this.id = id;
            this.name = name;
            this.importance = importance;
        }
    }

    public interface ISwrvePushNotificationListener
    {
        void OnNotificationReceived(Dictionary<string, object> notificationJson);
        void OnOpenedFromPushNotification(Dictionary<string, object> notificationJson);
    }

    public class SwrveConfig
    {
        public Stack SelectedStack { get; set; }
        public ISwrveMessageListener InAppMessageListener { get; set; }
        public ISwrveCustomButtonListener InAppMessageCustomButtonListener { get; set; }
        public ISwrvePushNotificationListener PushNotificationListener { get; set; }
        public bool PushNotificationEnabled { get; set; }
        public AndroidPushProvider AndroidPushProvider { get; set; }
        public HashSet<string> PushNotificationEvents { get; set; }
        public string AndroidPushNotificationIconId { get; set; }
        public AndroidChannel DefaultAndroidChannel { get; set; }
    }

    public static class SwrveLog
    {
        public enum LogLevel
        {
            Verbose,
            Disabled
        }

        public static LogLevel Level { get; set; }
    }
}

namespace SwrveUnity.Messaging
{
    public class SwrveMessageFormat
    {
        public string Name { get; set; }
    }

    public interface ISwrveMessageListener
    {
        void OnShow(SwrveMessageFormat format);
        void OnShowing(SwrveMessageFormat format);
        void OnDismiss(SwrveMessageFormat format);
    }

    public interface ISwrveCustomButtonListener
    {
        void OnAction(string customAction);
    }
}

namespace SwrveUnity.ResourceManager
{
    /// <summary>
    /// The resources (A/B answers) are read from the JSON file that the setting GAME_SWRVE_RESOURCES names,
    /// an object of resource ids, each an object of attribute names and values. An attribute the file lacks,
    /// or every attribute when the setting is unset, answers the given default.
    /// </summary>
    public class SwrveResourceManager
    {
        public string GetResourceAttribute(string resourceId, string attributeName, string defaultValue)
        {
            string path = System.Environment.GetEnvironmentVariable("GAME_SWRVE_RESOURCES");
            if (string.IsNullOrEmpty(path))
            {
                return defaultValue;
            }
            // The Swrve SDK answers from resources it downloaded. This stub instead reads and
            // parses the local file on every call, so a missing file or bad JSON throws rather
            // than giving the default.
            Newtonsoft.Json.Linq.JToken value = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(path))[resourceId]?[attributeName];
            return value == null ? defaultValue : value.ToString();
        }
    }
}
