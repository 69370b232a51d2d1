using System.Collections.Generic;

namespace Miveria.Groups
{
    /// <summary>
    /// Asks for the group wallet's balances; they replace the local ones.
    /// </summary>
    public class GroupWalletListRequest : BaseRequest
    {
        PBGroupWallet wallet;

        public GroupWalletListRequest(PBGroupWallet wallet, string TAG) : base("groups/wallet/list", TAG)
        {
            this.wallet = wallet;
        }

        protected override void OnResponse(Dictionary<string, object> resp_data)
        {
            wallet.set(resp_data);
        }
    }
}
