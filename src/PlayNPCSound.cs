/*
 * Plays a customer sound by index on this object's AudioSource when sound effects are on, and can
 * stop it.
 */
using UnityEngine;

public class PlayNPCSound : MonoBehaviour
{
	public void PlaySound(int SoundIndex)
	{
		if (Global.isSfxOn && SoundManager.instance.CustomerSounds.Length > SoundIndex)
		{
			GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.CustomerSounds[SoundIndex]);
		}
	}

	public void StopAnyVoice()
	{
		if (GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Stop();
		}
	}
}
