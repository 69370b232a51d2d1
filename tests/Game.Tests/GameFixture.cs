using System;
using System.IO;
using UnityEngine;

/// <summary>Gives each test a fresh engine and its own empty data folder (Application.persistentDataPath).</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Directory.CreateDirectory(dataDir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        PlayerLoop.Reset();
    }

    /// <summary>What a restart of the game does to its memory: the engine forgets everything and re-reads the prefs file.</summary>
    protected static void Restart() => PlayerLoop.Reset();

    /// <summary>The game's start as the host runs it, up to the main menu.</summary>
    protected static void BootToMainMenu()
    {
        PlayerLoop.SceneBuilder = Scenes.Build;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Splash");
        Xunit.Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        try { Directory.Delete(dataDir, true); } catch (IOException) { }
    }
}
