// Stands in for the Adjust purchase-verification SDK (com.adjust.sdk.purchase): keeps the purchases it is asked to verify; it has no server to ask, so it never answers by itself.
using System;
using System.Collections.Generic;

namespace com.adjust.sdk.purchase
{
    public static class AdjustPurchase
    {
        /// <summary>One verification request, as it was handed over.</summary>
        public class VerificationRequest
        {
            public string ItemSku;
            public string ItemToken;
            public string DeveloperPayload;
            public Action<ADJPVerificationInfo> Callback;
        }

        /// <summary>Requests not answered yet, oldest first.</summary>
        public static readonly List<VerificationRequest> pending = new List<VerificationRequest>();

        /// <summary>
        /// Asks for a Google Play purchase to be verified. The answer would come through callback;
        /// here the request waits until a test answers it.
        /// </summary>
        public static void VerifyPurchaseAndroid(string itemSku, string itemToken, string developerPayload, Action<ADJPVerificationInfo> callback)
        {
            pending.Add(new VerificationRequest
            {
                ItemSku = itemSku,
                ItemToken = itemToken,
                DeveloperPayload = developerPayload,
                Callback = callback
            });
        }

        /// <summary>
        /// Test hook: answers the oldest waiting request with state. Nothing in the game calls it.
        /// </summary>
        public static void AnswerForTest(ADJPVerificationState state)
        {
            if (pending.Count == 0)
            {
                throw new InvalidOperationException("No purchase is waiting for verification");
            }
            VerificationRequest request = pending[0];
            pending.RemoveAt(0);
            if (request.Callback != null)
            {
                request.Callback(new ADJPVerificationInfo { VerificationState = state });
            }
        }
    }
}
