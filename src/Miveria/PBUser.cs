namespace Miveria
{
    /// <summary>
    /// A player on the platform, known by the login mode and the id within that mode.
    /// </summary>
    public class PBUser
    {
        public string mode;
        public string id;
    }
}
