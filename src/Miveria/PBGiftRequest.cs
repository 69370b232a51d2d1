/*
 * Models gift requests and the items they carry, and starts the server calls that create, fetch or
 * reply to them. PBGiftItem converts to and from dictionaries: update splits incoming keys into
 * flags and attributes, and ToDictionary nests the attributes under "item". PBGiftRequest.Create
 * and Reply build request objects and execute them at once, while FetchGiftRequests delegates to
 * Manager.
 */
using System.Collections;
using System.Collections.Generic;

using Miveria.Events;

namespace Miveria
{
    public class PBGiftItem
    {
        public Dictionary<string, object> attribs;
        public bool auto_process;
        public bool processed;

        public PBGiftItem()
        {
            attribs = new Dictionary<string, object>();
        }

        /// <summary>
        /// The "item" value is the attribs dictionary itself, so changes made to it after this call
        /// show up in the returned dictionary.
        /// </summary>
        public IDictionary<string, object> ToDictionary()
        {
            IDictionary<string, object> dict = new Dictionary<string, object>();
           
            dict.Add("processed", processed);
            dict.Add("auto_process", auto_process);
            dict.Add("item", attribs);

            return dict;
        }

        /// <summary>
        /// Only "auto_process" and "processed" are read as flags, and each must be a boxed bool.
        /// Every other key goes into attribs, and Add throws ArgumentException if that key is
        /// already present, for example when update is called twice with the same data.
        /// </summary>
        internal void update(IDictionary<string, object> item_data)
        {
            foreach (KeyValuePair<string, object> item in item_data)
            {
                switch (item.Key)
                {
                    case "auto_process":
                        this.auto_process = (bool)item.Value;
                        break;
                    case "processed":
                        this.processed = (bool)item.Value;
                        break;
                    default:
                        this.attribs.Add(item.Key, item.Value);
                        break;
                }
            }
        }
    }
    public class PBGiftRequest
    {
        public PBUser sender;
        public string request_id;
        public long expiry_timestamp;
        public PBGiftRequestDirection dir;
        public List<PBGiftItem> items = new List<PBGiftItem>();

        public PBGiftRequest()
        {
        }
        public PBGiftRequest(string request_id)
        {
            this.request_id = request_id;
        }
        /// <summary>
        /// Any arguments left at their defaults are passed unchanged to NewGiftRequest, which is
        /// executed immediately.
        /// </summary>
        public static void Create(PBUser sender, PBGiftRequestTarget request_from = PBGiftRequestTarget.FRIENDS, IList<IDictionary<string, string>> specific_users = null, IList<PBGiftItem> items = null, long expiry = 86400,string TAG=null)
        {
            NewGiftRequest req = new NewGiftRequest(sender,request_from,specific_users,items,expiry,TAG);
            req.Execute();
        }

        /// <summary>
        /// The method only forwards its arguments, so paging through start and limit is handled by
        /// the callee.
        /// </summary>
        public static void FetchGiftRequests(PBUser user, int start = 0, int limit = 100, Miveria.SortOrder ordering = SortOrder.SORT_ASC, string TAG = null)
        {
            Manager.FetchGiftRequests(user, start, limit, ordering, TAG);
        }

        /// <summary>
        /// This request is passed to GiftReplyRequest, so request_id should be set, either from a
        /// fetch or through the string constructor.
        /// </summary>
        public void Reply(PBUser respondent, IList<PBGiftItem> items, bool accept = true, string TAG = null)
        {
            GiftReplyRequest req = new GiftReplyRequest(respondent, this, items, accept, TAG);
            req.Execute();
        }
    }
}
