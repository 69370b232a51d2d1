namespace Miveria
{
    /// <summary>
    /// Starts a server timer for owner that fires after interval, once or periodically.
    /// </summary>
    public class TimerAddRequest : BaseRequest
    {
        public TimerAddRequest(PBUser owner, long interval, TimerType type, string TAG) : base("timer/add", TAG)
        {
            parameters.Add("owner", UserParams(owner));
            parameters.Add("interval", interval);
            parameters.Add("type", type.ToString());
        }
    }
}
