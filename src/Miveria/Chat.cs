using System.Collections.Generic;

namespace Miveria
{
    /// <summary>
    /// Chat retrievals: every fetched batch of messages is announced to all listeners, with the
    /// newest update timestamp and the TAG of the fetch.
    /// </summary>
    public static class Chat
    {
        public static event System.Action<List<ChatMessage>, long, string> OnChatRetrieved;

        internal static void RaiseChatRetrieved(List<ChatMessage> msgs, long update_ts, string TAG)
        {
            if (OnChatRetrieved != null)
            {
                OnChatRetrieved(msgs, update_ts, TAG);
            }
        }
    }
}
