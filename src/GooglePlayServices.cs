/// <summary>
/// State of the Google Play Games sign-in, which is not part of this build. clickNoInternet is set
/// when a loading screen was closed for want of a connection.
/// </summary>
public static class GooglePlayServices
{
    public static bool clickNoInternet;
}
