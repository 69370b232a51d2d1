using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void EffectsFollowTheSavedSfxSetting()
    {
        Global.isSfxOn = false;                 // what the settings screen saves
        Restart();
        PlayerLoop.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Splash");
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));

        SoundManager sound = SoundManager.instance;
        Assert.NotNull(sound);
        // the clips the scene's inspector holds (a tenth of a second each)
        sound.audioClips = Enumerable.Range(0, 120).Select(i => AudioClip.Create("clip" + i, 4410, 1, 44100, false)).ToArray();

        sound.PlaySFX(SoundState.SFX_COIN_PICK);
        AudioSource off = Assert.Single(SoundManager.sfxSourceList);
        Assert.True(off.mute);

        Global.isSfxOn = true;
        sound.PlaySFX(SoundState.SFX_COIN_PICK);
        AudioSource on = SoundManager.sfxSourceList[1];
        Assert.False(on.mute);
        Assert.Equal(new[] { sound.audioClips[5] }, on.OneShots);

        // each effect's source goes once its clip has played
        Assert.True(PlayerLoop.RunUntil(() => SoundManager.sfxSourceList.Count == 0, 60));
        Assert.Empty(sound.GetComponents<AudioSource>());
    }
}
