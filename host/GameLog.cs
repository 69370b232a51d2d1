using System;
using HarmonyLib;
using UnityEngine;

/// <summary>
/// With GAME_LOG=1, beside the game's Debug.Log: each event as an analytics SDK stand-in receives it, and each clip as it
/// starts playing where it is heard (a muted source plays nothing), with the SoundState the code gave SoundManager for it.
/// </summary>
static class GameLog
{
    // the SoundState of the PlaySFX or PlayBGSound call under way, if any
    static SoundState? given;

    public static void Start()
    {
        if (Environment.GetEnvironmentVariable("GAME_LOG") != "1") return;
        PlayerLoop.AnalyticsEvent = (sdk, name) => Console.WriteLine("analytics: " + sdk + " " + name);
        PlayerLoop.ClipStarted = (source, clip) =>
        {
            if (!source.mute) Console.WriteLine("sound: " + clip.name + (given == null ? "" : " (SoundState." + given + ")"));
        };
        // SoundManager's own methods take the SoundState; the AudioSource is only handed the clip
        Harmony harmony = new Harmony("host.gamelog");
        foreach (string method in new[] { "PlaySFX", "PlayBGSound" })
            harmony.Patch(typeof(SoundManager).GetMethod(method), prefix: new HarmonyMethod(typeof(GameLog), nameof(Given)), finalizer: new HarmonyMethod(typeof(GameLog), nameof(Done)));
    }

    static void Given(SoundState state, out SoundState? __state)
    {
        __state = given;
        given = state;
    }

    static void Done(SoundState? __state) => given = __state;
}
