// Stands in for Firebase (Firebase, Firebase.Analytics, Firebase.Messaging): always available, records what analytics is sent, delivers no messages.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus
    {
        Available,
        UnavailableOther
    }

    public static class FirebaseApp
    {
        public static DependencyStatus CheckDependencies()
        {
            return DependencyStatus.Available;
        }

        /// <summary>Nothing to fix: a task already completed with Available.</summary>
        public static Task<DependencyStatus> FixDependenciesAsync()
        {
            return Task.FromResult(DependencyStatus.Available);
        }
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string UserPropertySignUpMethod = "sign_up_method";

        /// <summary>Every call made, in order: (call, name, value).</summary>
        public static readonly List<(string Call, string Name, string Value)> Sent = new List<(string, string, string)>();

        public static void SetAnalyticsCollectionEnabled(bool enabled)
        {
            Sent.Add(("SetAnalyticsCollectionEnabled", null, enabled ? "true" : "false"));
        }

        public static void SetUserProperty(string name, string property)
        {
            Sent.Add(("SetUserProperty", name, property));
        }

        public static void SetUserId(string userId)
        {
            Sent.Add(("SetUserId", null, userId));
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessage
    {
    }

    public class MessageReceivedEventArgs : EventArgs
    {
    }

    public class TokenReceivedEventArgs : EventArgs
    {
        public string Token { get; private set; }
    }

#pragma warning disable 67 // never raised
    /// <summary>No device is registered here, so neither event is ever raised.</summary>
    public static class FirebaseMessaging
    {
        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived;
    }
}
