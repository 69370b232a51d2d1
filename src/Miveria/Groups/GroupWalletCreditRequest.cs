using System.Collections.Generic;

namespace Miveria.Groups
{
    /// <summary>
    /// Adds the given amounts to the group wallet; the answer's balances replace the local ones.
    /// </summary>
    public class GroupWalletCreditRequest : BaseRequest
    {
        PBGroupWallet wallet;

        public GroupWalletCreditRequest(PBGroupWallet wallet, IDictionary<string, float> currencies, string TAG) : base("groups/wallet/credit", TAG)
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
