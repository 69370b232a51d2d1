namespace Miveria
{
    /// <summary>
    /// Accepts or declines a received gift request, with the items the respondent gives back.
    /// </summary>
    public class GiftReplyRequest : BaseRequest
    {
        public GiftReplyRequest(PBUser respondent, PBGiftRequest gift_request, System.Collections.Generic.IList<PBGiftItem> items, bool accept, string TAG) : base("gifts/reply", TAG)
        {
            parameters.Add("respondent", UserParams(respondent));
            parameters.Add("request_id", gift_request.request_id);
            parameters.Add("items", NewGiftRequest.ItemList(items));
            parameters.Add("accept", accept);
        }
    }
}
