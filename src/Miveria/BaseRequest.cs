using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine.Networking;

namespace Miveria
{
    /// <summary>
    /// Base Request class: one call to the platform backend. The parameters are posted as JSON to
    /// the request's path; the answer is parsed by BaseResponse, which raises OnServerError and the
    /// other error events, and a successful answer is handed to OnResponse.
    /// </summary>
    public class BaseRequest
    {
        /// <summary>
        /// The backend is not part of this build. Requests go through UnityWebRequest, whose
        /// stand-in answers them by path from the local file server; this reserved name never
        /// resolves on a real network.
        /// </summary>
        public const string SERVER_URL = "https://backend.invalid/";

        /// <summary>
        /// Passed back with every event raised for this request, so a listener can tell its own
        /// calls apart.
        /// </summary>
        public string TAG;

        protected string path;
        protected Dictionary<string, object> parameters = new Dictionary<string, object>();

        public BaseRequest(string path, string TAG = null)
        {
            this.path = path;
            this.TAG = TAG;
        }

        /// <summary>
        /// Sends the request and handles the answer before returning. A network failure raises
        /// OnNetworkError and nothing is parsed.
        /// </summary>
        public void Execute()
        {
            UnityWebRequest www = UnityWebRequest.Post(SERVER_URL + path, JsonConvert.SerializeObject(parameters));
            www.SendWebRequest();
            if (www.isNetworkError)
            {
                Events.PBManager.RaiseEvent("OnNetworkError", new PBException((int)www.responseCode, "E_NETWORK_ERROR", www.error, null, this), TAG);
                return;
            }

            BaseResponse response = new BaseResponse(this);
            response.Parse(www.downloadHandler.text);
            if (response.status == ResponseStatus.OK)
            {
                OnResponse((Dictionary<string, object>)response.raw_data);
            }
        }

        /// <summary>
        /// Called with the parsed answer of a successful request.
        /// </summary>
        protected virtual void OnResponse(Dictionary<string, object> resp_data)
        {
        }

        protected static Dictionary<string, object> UserParams(PBUser user)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("mode", user.mode);
            data.Add("id", user.id);
            return data;
        }
    }
}
