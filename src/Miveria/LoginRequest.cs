using System.Collections.Generic;

namespace Miveria
{
    /// <summary>
    /// Logs the player in. The answer carries the live version of the store's server catalogue,
    /// which ServerIAPHandler compares with the version saved on the device.
    /// </summary>
    public class LoginRequest : BaseRequest
    {
        public LoginRequest(string TAG = null) : base("login", TAG)
        {
        }

        protected override void OnResponse(Dictionary<string, object> resp_data)
        {
            object version;
            if (resp_data.TryGetValue("serverControlFileLiveVersion", out version) && version != null)
            {
                ServerIAPHandler.serverControlFileLiveVersion = version.ToString();
            }
        }
    }
}
