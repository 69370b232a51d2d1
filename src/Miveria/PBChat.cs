/*
 * Polls chat for a user on a timer and passes each non-empty batch of messages to a subclass.
 * Start subscribes OnChatRetrieved to Chat.OnChatRetrieved and runs a coroutine on
 * PBManager.instance. Each pass of that coroutine sends a fetch from last_update_ts and then waits
 * interval seconds. Results come back through the subscribed handler, which moves last_update_ts
 * forward. Stop unsubscribes and sets done, so the loop ends at its next check.
 */
using System.Collections;
using System.Collections.Generic;
using Miveria.Events;
using UnityEngine;

namespace Miveria
{
    public class ChatMessage
    {
        public ChatMsgType type;
        public long timestamp;
        public PBUser sender;
        public string message_text;
        public string session_id;

        internal void Parse(Dictionary<string, object> msg_data)
        {
        }

    }

    public abstract class ChatHandler
    {
        protected PBUser owner;
        /// <summary>
        /// Measured in seconds, as the constructor parameter name states, and passed to
        /// WaitForSeconds.
        /// </summary>
        protected long interval;
        protected long last_update_ts;
        protected int limit;

        bool done;

        public ChatHandler(PBUser owner, long interval_in_sec = 30, int limit = 10)
        {
            this.owner = owner;
            this.interval = interval_in_sec;
            this.limit = limit;
        }

        /// <summary>
        /// The handler is registered before the first fetch goes out, so the reply to that first
        /// request can reach OnChatRetrieved.
        /// </summary>
        public void Start()
        {
            RegisterChatHandler();
            done = false;
            PBManager manager = PBManager.instance;
            manager.StartCoroutine(StartLoop());
        }

        /// <summary>
        /// A fetch already sent can still complete, but its reply no longer reaches this handler
        /// because it is unsubscribed first.
        /// </summary>
        public void Stop()
        {
            UnregisterChatHandler();
            done = true;
        }

        public abstract void HandleChatMsgs(List<ChatMessage> msg_list);

        /// <summary>
        /// last_update_ts only moves forward; with a stored value of 100, an update_ts of 90 leaves
        /// it at 100. An empty list skips HandleChatMsgs.
        /// </summary>
        public virtual void OnChatRetrieved(List<ChatMessage> msgs, long update_ts, string TAG = null)
        {
            //keep track of last updated timestamp
            if (update_ts >= last_update_ts)
            {
                last_update_ts = update_ts;
            }
            //call Callback
            if (msgs.Count > 0)
            {
                HandleChatMsgs(msgs);
            }
        }

        void RegisterChatHandler()
        {
            Chat.OnChatRetrieved += OnChatRetrieved;
        }

        void UnregisterChatHandler()
        {
            Chat.OnChatRetrieved -= OnChatRetrieved;
        }

        /// <summary>
        /// The loop checks done only after each wait, so a Stop during the wait ends it without
        /// sending another fetch.
        /// </summary>
        IEnumerator StartLoop()
        {
            while (!done)
            {
                // Each fetch asks only for messages after last_update_ts, at most limit of them,
                // and passes no TAG.
                ChatFetchRequest request = new ChatFetchRequest(owner, last_update_ts, limit, null);
                request.Execute();
                yield return new WaitForSeconds(interval);
            }
        }
    }
}
