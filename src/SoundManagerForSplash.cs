/*
 * Plays a tap effect and starts or stops background music on two Unity audio sources, checking the
 * global sound-effect and music flags first.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManagerForSplash : MonoBehaviour
{
    public AudioSource bgMusicSource, sfxSource;

    public AudioClip tapSound;    

    public void PlayTapSound()
    {
        if (Global.isSfxOn)
            sfxSource.PlayOneShot(tapSound);
    }

    public void PlayBGSound()
    {
        if (Global.isBGMusicOn)
            bgMusicSource.Play();
    }
    /// <summary>
    /// Stopping skips the music-flag check, so music still stops after the flag is turned off.
    /// </summary>
    public void StopBGSound()
    {
        bgMusicSource.Stop();
    }
}
