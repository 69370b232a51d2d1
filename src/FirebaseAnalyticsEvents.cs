/*
 * Starts Firebase Analytics and Messaging when the AnalyticsManager switch is on, first checking
 * Firebase dependencies and trying to repair them if they are missing. Setup turns on collection,
 * sets the user ID to the device identifier and hooks the messaging events; after that the static
 * flag reports readiness and the static token field holds the latest push token. The first
 * instance is kept across scene loads and exposed through a static field.
 */
using Firebase;
using Firebase.Analytics;
using Firebase.Messaging;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class FirebaseAnalyticsEvents : MonoBehaviour
{

    const int kMaxLogSize = 16382;
    FirebaseMessage message;
    Vector2 scrollViewVector = Vector2.zero;
    string logText = String.Empty;
    DependencyStatus dependencyStatus = DependencyStatus.UnavailableOther;
    public static FirebaseAnalyticsEvents instance;
    public static bool isFirebaseInitialized = false;
    IDictionary<string, string> data = new Dictionary<string, string>();
    KeyValuePair<string, string> value;
    public static string FirebaseToken;
    int cityid = -1;

    private void Start()
    {
        // Only the first object to start becomes the shared instance and survives scene changes; a
        // later copy is not stored but still runs the Firebase setup below.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        try
        {

            if (AnalyticsManager.enableFirebaseAnalytics)
            {

                dependencyStatus = FirebaseApp.CheckDependencies();
                if (dependencyStatus != DependencyStatus.Available)
                {

                    // The repair runs asynchronously, so InitializeFirebase runs from the
                    // continuation only if a second check reports the dependencies available;
                    // otherwise only an error is logged.
                    FirebaseApp.FixDependenciesAsync().ContinueWith(task =>
                    {
                        // Check for dependencies again.
                        dependencyStatus = FirebaseApp.CheckDependencies();
                        if (dependencyStatus == DependencyStatus.Available)
                        {
                            InitializeFirebase();
                        }
                        else
                        {
                            Debug.LogError("Could not resolve all Firebase dependencies: " +
                             dependencyStatus);
                        }
                    });
                }
                else
                {
                    // Already checked dependencies.
                    InitializeFirebase();
                }

            }
        }
        catch (Exception)
        {
            
        }
    }

    bool CanMakeCalls()
    {
        bool flag = false;
        AndroidJavaClass cls_AndroidNative = new AndroidJavaClass("com.solvalor.android.AndroidNative");
        flag = cls_AndroidNative.CallStatic<bool>("CanMakeCalls");
        return flag;
    }

    /// <summary>
    /// Ends by setting isFirebaseInitialized, so that flag stays false whenever setup was skipped.
    /// </summary>
    void InitializeFirebase()
    {
       

        // Re-enabling analytics collection.
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);

        FirebaseAnalytics.SetUserProperty(
            FirebaseAnalytics.UserPropertySignUpMethod,
            "Google");


        
        // Set a User ID for use in Analytics reports.
        FirebaseAnalytics.SetUserId(SystemInfo.deviceUniqueIdentifier);

        FirebaseMessaging.MessageReceived += OnMessageReceived;
        FirebaseMessaging.TokenReceived += OnTokenReceived;
        isFirebaseInitialized = true;
       
    }

    public void OnMessageReceived(object sender, MessageReceivedEventArgs e)
    {
    }

    public void OnTokenReceived(object sender, TokenReceivedEventArgs token)
    {
        // Concatenating with an empty string stores an empty string rather than null when the
        // token is null.
        FirebaseToken = "" + token.Token;
    }


    // Log the message and also log it to the screen.
    public void DebugLog(string s)
    {
        print(s);
        logText += s + "\n";

        // Drops whole lines from the front until the buffer fits; because every message ends with
        // a newline, a single message longer than the limit is removed entirely, leaving an empty
        // buffer.
        while (logText.Length > kMaxLogSize)
        {
            int index = logText.IndexOf("\n");
            logText = logText.Substring(index + 1);
        }

        // Setting the vertical scroll offset to the largest int keeps the view scrolled to the
        // newest line.
        scrollViewVector.y = int.MaxValue;
    }


    void OnDestroy()
    {
        // When the object that is receiving events is destroyed, set the delegate to null
        // so that it doesn't receive any unwanted events.
        FirebaseMessaging.MessageReceived -= OnMessageReceived;
        FirebaseMessaging.TokenReceived -= OnTokenReceived;
    }
}
