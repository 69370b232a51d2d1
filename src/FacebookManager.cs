using UnityEngine;

/// <summary>
/// Facebook sign-in. Signing in is not rebuilt here: no login ever completes, so userId stays empty
/// and FB.IsLoggedIn stays false. A login request is still remembered in launchedOnce, which
/// CareerState uses to lay out its login pop-up.
/// </summary>
public class FacebookManager : MonoBehaviour
{
    public static FacebookManager instance;

    public static bool launchedOnce;

    public static string userId = string.Empty;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        DontDestroyOnLoad(gameObject);
        if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void CallFBLogin(int loginSource)
    {
        launchedOnce = true;
    }

    /// <summary>
    /// The "like us" pop-up is offered only to a signed-in player, so with no sign-in it never
    /// shows.
    /// </summary>
    public void CheckFacebookLikedPopup()
    {
    }
}
