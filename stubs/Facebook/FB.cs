// Stands in for the Facebook SDK (Facebook.Unity): nobody is ever signed in.
namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsLoggedIn
        {
            get { return false; }
        }
    }
}
