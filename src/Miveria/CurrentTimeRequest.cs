namespace Miveria
{
    /// <summary>
    /// Asks the backend for its current time.
    /// </summary>
    public class CurrentTimeRequest : BaseRequest
    {
        public CurrentTimeRequest(string TAG) : base("timer/current_time", TAG)
        {
        }
    }
}
