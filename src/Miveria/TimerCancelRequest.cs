namespace Miveria
{
    /// <summary>
    /// Cancels a server timer by its id.
    /// </summary>
    public class TimerCancelRequest : BaseRequest
    {
        public TimerCancelRequest(Timer timer, string TAG) : base("timer/cancel", TAG)
        {
            parameters.Add("timer_id", timer.timer_id);
        }
    }
}
