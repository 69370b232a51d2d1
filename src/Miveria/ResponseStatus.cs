namespace Miveria
{
    /// <summary>
    /// OK is 0: BaseResponse.Parse sets ERR only on failure and leaves a successful response at the default.
    /// </summary>
    public enum ResponseStatus
    {
        OK,
        ERR
    }
}
