/*
 * Builds the gifts/new call: the constructor fills the inherited parameters with the sender's user
 * fields, the target as its enum name (for example FRIENDS), the optional user list, the items and
 * the expiry; the static ItemList turns each gift item into a dictionary.
 */
using System.Collections.Generic;

namespace Miveria
{
    /// <summary>
    /// Sends a new gift request from sender to the chosen users (or the target group), offering
    /// items, valid for expiry.
    /// </summary>
    public class NewGiftRequest : BaseRequest
    {
        public NewGiftRequest(PBUser sender, PBGiftRequestTarget request_from, IList<IDictionary<string, string>> specific_users, IList<PBGiftItem> items, long expiry, string TAG) : base("gifts/new", TAG)
        {
            parameters.Add("sender", UserParams(sender));
            parameters.Add("request_from", request_from.ToString());
            // With no chosen users the users key is left out rather than sent as null.
            if (specific_users != null)
            {
                parameters.Add("users", specific_users);
            }
            parameters.Add("items", ItemList(items));
            parameters.Add("expiry", expiry);
        }

        internal static List<IDictionary<string, object>> ItemList(IList<PBGiftItem> items)
        {
            List<IDictionary<string, object>> list = new List<IDictionary<string, object>>();
            // Null items give an empty list, so items is always sent.
            if (items != null)
            {
                foreach (PBGiftItem item in items)
                {
                    list.Add(item.ToDictionary());
                }
            }
            return list;
        }
    }
}
