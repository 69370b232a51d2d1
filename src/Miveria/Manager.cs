namespace Miveria
{
    /// <summary>
    /// Gift calls that belong to no single gift request.
    /// </summary>
    public static class Manager
    {
        public static void FetchGiftRequests(PBUser user, int start, int limit, SortOrder ordering, string TAG)
        {
            GiftListRequest request = new GiftListRequest(user, start, limit, ordering, TAG);
            request.Execute();
        }
    }
}
