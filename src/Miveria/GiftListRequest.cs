namespace Miveria
{
    /// <summary>
    /// Lists the gift requests of user, a page of limit from start, in the given order.
    /// </summary>
    public class GiftListRequest : BaseRequest
    {
        public GiftListRequest(PBUser user, int start, int limit, SortOrder ordering, string TAG) : base("gifts/list", TAG)
        {
            parameters.Add("user", UserParams(user));
            parameters.Add("start", start);
            parameters.Add("limit", limit);
            parameters.Add("ordering", ordering.ToString());
        }
    }
}
