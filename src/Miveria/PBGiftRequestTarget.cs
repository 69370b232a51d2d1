namespace Miveria
{
    /// <summary>
    /// The only target the code names.
    /// </summary>
    public enum PBGiftRequestTarget
    {
        FRIENDS
    }
}
