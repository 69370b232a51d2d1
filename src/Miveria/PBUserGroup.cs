namespace Miveria
{
    /// <summary>
    /// A group of users on the platform; its wallet, scores and states point back to it. No member
    /// of it is used.
    /// </summary>
    public class PBUserGroup
    {
    }
}
