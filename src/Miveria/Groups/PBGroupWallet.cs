using System.Collections;
using System.Collections.Generic;
using Miveria.Events;

namespace Miveria.Groups
{
    /// <summary>
    /// It stores a list of indexable valid currency names and their current quantity as floats.
    /// </summary>
    public class PBGroupWallet
    {
        public readonly PBUserGroup parent;
        /// <summary>
        /// Contains all currency balances.
        /// </summary>
        public Dictionary<string, double> currencies = new Dictionary<string, double>();

        /// <summary>
        /// Creates a new instance that belongs to group.
        /// </summary>
        /// <param name="group"></param>
        public PBGroupWallet(PBUserGroup group)
        {
            parent = group;
        }

        internal void set(IDictionary<string, object> data)
        {
            // A response without "currencies" leaves the old balances in place instead of clearing
            // them.
            if (!data.ContainsKey("currencies"))
            {
                return;
            }
            currencies.Clear();
            IDictionary<string, object> wlist = (IDictionary<string, object>)data["currencies"];
            foreach (KeyValuePair<string, object> kvp in wlist)
            {
                // Each balance may be boxed as a double or as an Int64 from JSON; both convert to double.
                currencies.Add(kvp.Key, System.Convert.ToDouble(kvp.Value));
            }
        }
        /// <summary>
        /// Returns a currency by the name of currency. If it doesn't exist, throws a KeyNotFoundException.
        /// </summary>
        /// <param name="currency">The name of currency to return.</param>
        /// <returns>Current currency balance.</returns>
        /// <exception cref="KeyNotFoundException">Specified currency doesn't exist.</exception>
        public float get(string currency = "currency")
        {
            // Stored as double and narrowed to float, so large balances lose precision.
            return (float)currencies[currency];
        }

        /// <summary>
        /// Debits a balance for each currency and updates wallet.
        /// This triggers a web request call.
        /// </summary>
        /// <param name="currencies"> Currencies to debit with their respective amounts.</param>
        public void Debit(IDictionary<string, float> currencies, string TAG = null)
        {
            GroupWalletDebitRequest req = new GroupWalletDebitRequest(this, currencies, TAG);
            req.Execute();
        }
        /// <summary>
        /// Credits a balance for each currency and updates wallet.
        /// This triggers a web request call.
        /// </summary>
        /// <param name="currencies"> Currencies to credit with their respective amounts.</param>
        public void Credit(IDictionary<string, float> currencies, string TAG = null)
        {
            GroupWalletCreditRequest req = new GroupWalletCreditRequest(this, currencies, TAG);
            req.Execute();
        }

        /// <summary>
        /// Refresh wallet with latest currency balances from server. 
        /// This triggers a web request call.
        /// </summary>
        public void Refresh(string TAG = null)
        {
            GroupWalletListRequest req = new GroupWalletListRequest(this, TAG);
            req.Execute();
        }
    }
}
