namespace Miveria
{
    /// <summary>
    /// Kind of a chat message. No value is named by the code.
    /// </summary>
    public enum ChatMsgType
    {
    }
}
