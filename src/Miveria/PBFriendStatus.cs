namespace Miveria
{
    /// <summary>
    /// The only status the code names.
    /// </summary>
    public enum PBFriendStatus
    {
        UNREGISTERED
    }
}
