using System.Collections.Generic;

namespace Miveria
{
    /// <summary>
    /// Fetches up to limit chat messages newer than since_ts for owner; the answer's "messages"
    /// and "update_ts" are announced through Chat.OnChatRetrieved.
    /// </summary>
    public class ChatFetchRequest : BaseRequest
    {
        public ChatFetchRequest(PBUser owner, long since_ts, int limit, string TAG) : base("chat/fetch", TAG)
        {
            parameters.Add("owner", UserParams(owner));
            parameters.Add("since_ts", since_ts);
            parameters.Add("limit", limit);
        }

        protected override void OnResponse(Dictionary<string, object> resp_data)
        {
            List<ChatMessage> msgs = new List<ChatMessage>();
            foreach (object msg_data in (List<object>)resp_data["messages"])
            {
                ChatMessage msg = new ChatMessage();
                msg.Parse((Dictionary<string, object>)msg_data);
                msgs.Add(msg);
            }
            Chat.RaiseChatRetrieved(msgs, (long)resp_data["update_ts"], TAG);
        }
    }
}
