namespace Miveria
{
    /// <summary>
    /// Whether a gift request was sent or received. No value is named by the code.
    /// </summary>
    public enum PBGiftRequestDirection
    {
    }
}
