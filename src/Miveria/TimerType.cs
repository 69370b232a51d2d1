namespace Miveria
{
    /// <summary>
    /// Values keep the order in which they first appear.
    /// </summary>
    public enum TimerType
    {
        TIMER_PERIODIC,
        TIMER_ONE_SHOT
    }
}
