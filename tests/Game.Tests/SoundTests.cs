/*
 * Boots from the Splash scene with the SFX setting off and checks SoundManager's effect sources.
 * Each PlaySFX call adds a source to sfxSourceList, which is muted or not by Global.isSfxOn at the
 * time of the call. The sources are removed from the list and from the manager's object once their
 * clips have played.
 */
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
        // SceneBuilder is set before Splash loads, and the boot is given up to 3000 as its
        // RunUntil limit to reach the main menu state.
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));

        SoundManager sound = SoundManager.instance;
        Assert.Equal(158, sound.audioClips.Length);   // the clips the scene's inspector holds

        sound.PlaySFX(SoundState.SFX_COIN_PICK);
        AudioSource off = Assert.Single(SoundManager.sfxSourceList);
        Assert.True(off.mute);

        Global.isSfxOn = true;
        sound.PlaySFX(SoundState.SFX_COIN_PICK);
        // The second call's source is at index 1 because the muted first source is still in the
        // list.
        AudioSource on = SoundManager.sfxSourceList[1];
        Assert.False(on.mute);
        Assert.Equal(new[] { sound.audioClips[5] }, on.OneShots);

        // each effect's source goes once its clip has played
        Assert.True(PlayerLoop.RunUntil(() => SoundManager.sfxSourceList.Count == 0, 60));
        Assert.Empty(sound.GetComponents<AudioSource>());
    }
}
