using System.Collections.Generic;

namespace Miveria.Groups
{
    /// <summary>
    /// Takes the given amounts off the group wallet; the answer's balances replace the local ones.
    /// </summary>
    public class GroupWalletDebitRequest : BaseRequest
    {
        PBGroupWallet wallet;

        public GroupWalletDebitRequest(PBGroupWallet wallet, IDictionary<string, float> currencies, string TAG) : base("groups/wallet/debit", TAG)
        {
            this.wallet = wallet;
            parameters.Add("currencies", currencies);
        }

        protected override void OnResponse(Dictionary<string, object> resp_data)
        {
            wallet.set(resp_data);
        }
    }
}
