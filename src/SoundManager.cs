/*
 * Central audio player for the game. One MonoBehaviour, reached through the lazily found static
 * instance, owns a few long-lived inspector AudioSources for background music and looping
 * ambience, and creates a new AudioSource component on its own GameObject for most sound effects.
 * PlaySFX maps each SoundState to a fixed index in audioClips and usually adds the new source to
 * the static sfxSourceList. It mutes the source from Global.isSfxOn and starts
 * RemoveAudioSourceFromList, which destroys the source after the clip's length or, for looping
 * cooking sounds, after a preparation time read from UpgradeManager for the current Global.cityID.
 * RemoveAllSFXFromList and MuteAllSFXFromList act on whatever is still in that list, while the ice
 * cream pouring slots and the steamer source live in their own fields and are stopped by their own
 * methods. Awake must run before any PlaySFX call because it creates the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	/// <summary>
	/// Appliance index that several fry cases use to choose which upgrade entry sets the loop
	/// length: SFX_FRY_MEX, SFX_FRY_BREAKFAST, SFX_FRY_SANDWICH for city 4, SFX_ASIAN_FRY and
	/// SFX_CORN_DOG_FRY for city 12. It is public and static, so PlaySFX reads whatever value it
	/// holds at the moment of the call. Awake resets it to 1.
	/// </summary>
	public static int sound_ID;

	/// <summary>
	/// Lazily resolved access point. It returns the cached manager, and when none is cached it
	/// searches the loaded scene with FindObjectOfType. If no SoundManager exists in the scene it
	/// returns null, and the caller's next member access throws.
	/// </summary>
	public static SoundManager instance
	{
		get
		{
			// Unity overloads == for UnityEngine.Object, so this check is also true when the
			// cached manager has been destroyed, and the lookup then runs again.
			if (_instance == null)
			{
				// FindObjectOfType only finds active objects, so a manager on an inactive
				// GameObject is not returned here.
				_instance = UnityEngine.Object.FindObjectOfType<SoundManager>();
			}
			// The result is cached, so the scene search runs only once while the manager lives.
			return _instance;
		}
	}

	/// <summary>
	/// Registers this component only when nothing is cached yet. A second SoundManager neither
	/// replaces nor destroys the first one, but its Awake still runs the resets below.
	/// </summary>
	private void Awake()
	{
		// Leaves an instance that the lazy getter cached earlier in place.
		if (_instance == null)
		{
			_instance = this;
		}
		// The list is static and shared by every instance, so this assignment drops the references
		// to any sources an earlier instance was tracking; those components stay on their
		// GameObject. The list must exist before PlaySFX runs, because every case indexes it right
		// after Add.
		SoundManager.sfxSourceList = new List<AudioSource>();
		// Purchase sounds start at normal pitch. The field is public, so other code can switch
		// SFX_ITEM_PURCHASE_SUCCESS to double pitch later.
		this.purchasePitch = false;
		// Default appliance index for the fry cases until other code assigns a different one.
		SoundManager.sound_ID = 1;
	}

	/// <summary>
	/// Starts one of the long-lived looping sources. Unlike PlaySFX it never creates components:
	/// each case reuses one inspector-assigned AudioSource and swaps its clip, volume and loop
	/// flag. The two music cases ignore Global.isSfxOn, while the ambience cases only play when it
	/// is true. States that match no case do nothing.
	/// </summary>
	public void PlayBGSound(SoundState state)
	{
		switch (state)
		{
		// Main-menu music uses clip 0 at full volume and loops until StopBGSound or another clip
		// replaces it.
		case SoundState.BG_MUSIC_MAIN:
			// A missing inspector assignment makes this case a no-op instead of an exception.
			if (this.bgMusicSource != null)
			{
				this.bgMusicSource.volume = 1f;
				this.bgMusicSource.clip = this.audioClips[0];
				this.bgMusicSource.loop = true;
				// Play runs only when the source is idle, so calling this again while music plays
				// does not restart the track from the beginning.
				if (!this.bgMusicSource.isPlaying)
				{
					this.bgMusicSource.Play();
				}
			}
			break;
		// Gameplay music uses clip 1 and settles at inGameBGVol. When MenuSystem.isBackDisabled is
		// true it starts silent and GraduallyIncreaseBGVol fades it in; otherwise it jumps
		// straight to the target volume.
		case SoundState.BG_MUSIC_GAMEPLAY:
			if (this.bgMusicSource != null)
			{
				if (MenuSystem.isBackDisabled)
				{
					// Volume starts at 0 so that the fade-in coroutine begins from silence.
					this.bgMusicSource.volume = 0f;
					// The coroutine belongs to this component, so it stops early if this
					// GameObject is deactivated or destroyed during the fade.
					base.StartCoroutine(this.GraduallyIncreaseBGVol());
				}
				else
				{
					// No fade here: the music is set to the inspector target at once.
					this.bgMusicSource.volume = this.inGameBGVol;
				}
				this.bgMusicSource.clip = this.audioClips[1];
				this.bgMusicSource.loop = true;
				if (!this.bgMusicSource.isPlaying)
				{
					this.bgMusicSource.Play();
				}
			}
			break;
		// Sea ambience (clip 68) and BG_PARTY_SOUND (clip 127) share partyBusBgSource, so the last
		// call decides the clip and volume, and StopPartyBusBG stops either one.
		case SoundState.PARTY_BUS_SEA_AMBIENCE:
			// With sound effects off the ambience is not started at all, unlike PlaySFX, which
			// creates sources muted.
			if (this.partyBusBgSource != null && Global.isSfxOn)
			{
				this.partyBusBgSource.volume = 1f;
				this.partyBusBgSource.clip = this.audioClips[68];
				this.partyBusBgSource.loop = true;
				if (!this.partyBusBgSource.isPlaying)
				{
					this.partyBusBgSource.Play();
				}
			}
			break;
		// No clip is assigned in this case: the spin loops whatever clip the inspector put on
		// fortuneWheelSpin, and only StopWheelSpin ends it. This is separate from the
		// FORTUNE_WHEEL_SPIN one-shot in PlaySFX.
		case SoundState.FORTUNE_WHEEL_SPIN_NEW:
			if (this.fortuneWheelSpin != null && Global.isSfxOn)
			{
				this.fortuneWheelSpin.loop = true;
				if (!this.fortuneWheelSpin.isPlaying)
				{
					this.fortuneWheelSpin.Play();
				}
			}
			break;
		// Grilling ambience plays clip 96 at half volume on bbqGrillingSound. SFX_BROTHPOT_HEATING
		// in PlaySFX loads a different clip onto the same source, so StopBBQBG ends whichever of
		// the two was started last.
		case SoundState.SFX_BBQ_BG:
			if (this.bbqGrillingSound != null && Global.isSfxOn)
			{
				this.bbqGrillingSound.volume = 0.5f;
				this.bbqGrillingSound.clip = this.audioClips[96];
				this.bbqGrillingSound.loop = true;
				if (!this.bbqGrillingSound.isPlaying)
				{
					this.bbqGrillingSound.Play();
				}
			}
			break;
		// Party sound plays at 0.8 volume on the same source as the sea ambience, replacing its
		// clip.
		case SoundState.BG_PARTY_SOUND:
			if (this.partyBusBgSource != null && Global.isSfxOn)
			{
				this.partyBusBgSource.volume = 0.8f;
				this.partyBusBgSource.clip = this.audioClips[127];
				this.partyBusBgSource.loop = true;
				if (!this.partyBusBgSource.isPlaying)
				{
					this.partyBusBgSource.Play();
				}
			}
			break;
		}
	}

	/// <summary>
	/// StopBGSound, StopPartyBusBG, StopWheelSpin and StopBBQBG each call Stop on their inspector
	/// field directly, so that field must be assigned. They leave the clip, volume and loop
	/// settings in place for the next start.
	/// </summary>
	public void StopBGSound()
	{
		this.bgMusicSource.Stop();
	}

	public void StopPartyBusBG()
	{
		this.partyBusBgSource.Stop();
	}

	public void StopWheelSpin()
	{
		this.fortuneWheelSpin.Stop();
	}

	public void StopBBQBG()
	{
		this.bbqGrillingSound.Stop();
	}

	/// <summary>
	/// The argument is written as the absolute volume, not used as a multiplier: passing 0.3 gives
	/// volume 0.3 whatever the volume was before. A later PlayBGSound call overwrites it.
	/// </summary>
	public void DecreaseBGVolume(float bgMusicDecreaseFactor)
	{
		this.bgMusicSource.volume = bgMusicDecreaseFactor;
	}

	/// <summary>
	/// Fades the music down to silence, but only while Global.isBGMusicOn is true; with music off
	/// the coroutine ends at once. Because it uses unscaledDeltaTime, the fade still runs while the
	/// game is paused with a time scale of 0.
	/// </summary>
	public IEnumerator GraduallyReduceBGVol()
	{
		if (Global.isBGMusicOn)
		{
			// AudioSource clamps its volume to 0..1, so the repeated subtraction ends on exactly 0
			// and the loop exits. For example, with volumeRateFactor 0.5 a fade from volume 1
			// takes about 2 seconds, roughly 0.0083 per frame at 60 frames per second.
			while (this.bgMusicSource.volume > 0f)
			{
				// Step size is rate times real frame time, so the fade length does not depend on
				// frame rate.
				this.bgMusicSource.volume -= this.volumeRateFactor * Time.unscaledDeltaTime;
				// Waiting for the end of the frame gives one volume step per rendered frame.
				yield return new WaitForEndOfFrame();
			}
		}
		// The music source is not stopped here: it keeps playing at volume 0 until a stop call or
		// the next PlayBGSound.
		yield break;
	}

	/// <summary>
	/// Fades the gameplay music up toward inGameBGVol at one sixth of the fade-out rate, also in
	/// unscaled time. For example, with volumeRateFactor 0.6 the volume rises 0.1 per second, so
	/// reaching 0.5 from 0 takes about 5 seconds.
	/// </summary>
	public IEnumerator GraduallyIncreaseBGVol()
	{
		// The comparison is <=, so the loop keeps stepping until the volume passes the target.
		while (this.bgMusicSource.volume <= this.inGameBGVol)
		{
			// The same rate divided by 6 makes the fade-in six times slower than
			// GraduallyReduceBGVol.
			this.bgMusicSource.volume += this.volumeRateFactor / 6f * Time.unscaledDeltaTime;
			yield return new WaitForEndOfFrame();
		}
		// The last step can overshoot the target, so the volume is set back to exactly
		// inGameBGVol.
		this.bgMusicSource.volume = this.inGameBGVol;
		yield break;
	}

	/// <summary>
	/// Dispatches a sound effect by state. Most cases follow one pattern: add a new AudioSource to
	/// this GameObject and append it to sfxSourceList, then address it as the last list element.
	/// That is valid because nothing else adds to the list between Add and those lines. The source
	/// is muted when Global.isSfxOn is false instead of being skipped, then either plays a clip
	/// once or loops one, and RemoveAudioSourceFromList destroys it later. The highest clip index
	/// used is 157, so audioClips needs at least 158 entries. States that match no case play
	/// nothing.
	/// </summary>
	public void PlaySFX(SoundState state)
	{
		switch (state)
		{
		// Button taps reuse the single inspector sfxSource. No component is created and nothing
		// joins the list, and its mute flag is not set here, so neither Global.isSfxOn nor
		// MuteAllSFXFromList affects this sound.
		case SoundState.SFX_BUTTON_TAP:
			this.sfxSource.PlayOneShot(this.audioClips[12]);
			break;
		// Same shared sfxSource as the normal tap, with clip 15 for the disabled variant.
		case SoundState.SFX_BUTTON_TAP_DISABLE:
			this.sfxSource.PlayOneShot(this.audioClips[15]);
			break;
		// One-shot pattern: PlayOneShot on a fresh source, then destruction after the clip's
		// length in seconds, so the component lives exactly as long as the sound.
		case SoundState.SFX_GAMEOVER:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			// Muting instead of returning early keeps the source in the list, so
			// MuteAllSFXFromList(false) can later make it audible while it still plays.
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[2]);
			// The removal time is taken from the clip itself; a clip replaced in the inspector
			// with a longer one automatically keeps its source alive longer.
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[2].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BURNT:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[3]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[3].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_COIN_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[4]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[4].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_COIN_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[5]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[5].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Looping cup-filling sound on clip 6 at 0.4 volume. A looping source has no natural end,
		// so the timed removal is the only thing that stops it. The number of whole seconds is
		// chosen per city below.
		case SoundState.SFX_CUP_FILLING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			// Volume is set before Play, so the loop starts at 0.4 rather than at the default 1.
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.4f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			// Setting clip and loop and then calling Play, instead of PlayOneShot, is what lets
			// the sound repeat until the source is destroyed.
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[6];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			// The value stays 0 for any city not matched below, such as 7 or 12. A 0-second wait
			// destroys the source about one frame later, so the loop is barely heard in those
			// cities.
			int time = 0;
			int cityID = Global.cityID;
			// Cities 0 to 6 are handled directly; higher IDs go through the nested switch in the
			// default branch.
			switch (cityID)
			{
			// City 0 reads its timing from appliance 2. When ServerDataHandler.OpenDemoLevel is
			// set it reads the entry at maxUpgradeLevel instead of the player's upgradeLevel, so
			// the demo uses the fully upgraded timing.
			case 0:
				if (ServerDataHandler.OpenDemoLevel)
				{
					// preprationTime is indexed by the level cast to int. For example, if
					// maxUpgradeLevel is 2 and preprationTime holds {8, 6, 5}, the loop lasts 5
					// seconds. The array must have an entry at that level.
					time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].maxUpgradeLevel];
				}
				else
				{
					// Outside the demo the player's current upgradeLevel picks the entry, so
					// upgrading the appliance shortens or lengthens the sound together with the
					// cooking time.
					time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
				}
				break;
			// Cities 1 and 2 both use appliance 2 at the current level.
			case 1:
				time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
				break;
			case 2:
				time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
				break;
			case 3:
				// City 3 takes its timing from appliance 4 instead.
				time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
				break;
			case 4:
				// City 4 uses appliance 0.
				time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
				break;
			case 5:
				// City 5 uses a fixed 2 seconds, with no upgrade lookup.
				time = 2;
				break;
			case 6:
				// City 6 uses appliance 4, like city 3.
				time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
				break;
			// For cities above 6: 11 reads appliance 0, 13 takes clipLength from
			// TapasKitchenManager.instance, 14 reads appliance 2, and any other city leaves the
			// time at 0.
			default:
				switch (cityID)
				{
				case 11:
					time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
					break;
				case 13:
					// TapasKitchenManager.instance must be non-null when this state plays in city
					// 13.
					time = TapasKitchenManager.instance.clipLength;
					break;
				case 14:
					time = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
					break;
				}
				break;
			}
			// The whole seconds are cast to float for WaitForSeconds inside the removal coroutine.
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Juice-machine loop on clip 106 at 0.4 volume. Only cities 7, 9 and 10 get a duration
		// from appliance 0; in every other city the time stays 0 and the loop is destroyed almost
		// at once.
		case SoundState.SFX_BREAKFAST_JUICE_ON:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.4f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[106];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time2 = 0;
			int cityID2 = Global.cityID;
			switch (cityID2)
			{
			// City 7 and city 10 run the same lookup on appliance 0 at its current upgrade level.
			case 7:
				time2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
				break;
			case 9:
				time2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
				break;
			case 10:
				time2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
				break;
			}
			// The delay is cast from whole seconds, so fractional preparation times cannot occur
			// here.
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time2, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// A fixed 5-second loop of clip 9, independent of city and upgrades.
		case SoundState.SFX_SIDE_BEVERAGE_FILLING:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[9];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			base.StartCoroutine(this.RemoveAudioSourceFromList(5f, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Topping, soup-return and bread sounds are plain one-shots at full volume; setting volume
		// 1 matches the default of a new AudioSource.
		case SoundState.SFX_TOPPING_ON_SANDWICH:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[83]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[83].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SOUP_RETURN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[82]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[82].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BREAD_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[80]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[80].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Same clip 9 as SFX_SIDE_BEVERAGE_FILLING, looped for a fixed 10 seconds instead of 5.
		case SoundState.SFX_SANDWICH_BEVERAGE_FILLING:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[9];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			base.StartCoroutine(this.RemoveAudioSourceFromList(10f, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Reuses the cup-filling loop (clip 6) at default volume. Its length comes from appliance
		// 3 of the current city with no city check, so every city where this state plays needs an
		// appliance at index 3.
		case SoundState.SFX_SMOOTHI_FILLING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].playOnAwake = false;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[6];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time3, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Candy-floss loop on clip 121. City 9 uses a flat 3 seconds when
		// Global.isAutoCookerEnabledForIceCream is set and appliance 1's time otherwise. City 10
		// reads appliance 4, city 11 reads appliance 7, and any other city gets 0.
		case SoundState.SFX_CANDYFLOSS_MAKING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].playOnAwake = false;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[121];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time4 = 0;
			int cityID3 = Global.cityID;
			// For the auto cooker the fixed 3 seconds replaces the upgrade lookup, so upgrades do
			// not change this length.
			if (cityID3 == 9)
			{
				if (Global.isAutoCookerEnabledForIceCream)
				{
					time4 = 3;
				}
				else
				{
					time4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
				}
			}
			else if (cityID3 != 10)
			{
				if (cityID3 == 11)
				{
					time4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel];
				}
			}
			else
			{
				time4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
			}
			// All branches reach this single timer, so the source is always scheduled for removal,
			// even when the time is 0.
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time4, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Ice cream pouring loop on clip 124. A removal is scheduled only for city 12: 3 seconds
		// with Global.isAutoCookerEnabledForAlpine, appliance 1's time otherwise. In other cities
		// the looping source stays in sfxSourceList until RemoveAllSFXFromList or RemoveAudioSouce
		// destroys it. PlayIcecreamPouring is the per-slot variant that is stopped explicitly.
		case SoundState.SFX_ICECREAM_POURING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].playOnAwake = false;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[124];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int cityID4 = Global.cityID;
			if (cityID4 == 12)
			{
				int time5;
				// The negated flag puts the upgrade lookup first and the fixed 3 seconds for the
				// auto cooker second.
				if (!Global.isAutoCookerEnabledForAlpine)
				{
					time5 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
				}
				else
				{
					time5 = 3;
				}
				base.StartCoroutine(this.RemoveAudioSourceFromList((float)time5, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			}
			break;
		}
		// Ready chime: a one-shot at default volume, removed after its clip length.
		case SoundState.SFX_ITEM_READY:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[7]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[7].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_LEVEL_UP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[8]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[8].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PLATE_PUT_DOWN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[9]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[9].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_OVEN_LID_CLOSE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[10]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[10].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_DUST_BIN_DUMP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[11]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[11].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Purchase chime at 0.7 volume. Pitch is set just after the one-shot starts, and at pitch
		// 2 the clip plays at double speed while the removal still waits the clip's full length.
		case SoundState.SFX_ITEM_PURCHASE_SUCCESS:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[13]);
			// purchasePitch is read on every call, so toggling the field changes only the
			// purchases that follow.
			if (this.purchasePitch)
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 2f;
			}
			else
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[13].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[14]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[14].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Boiling loop on clip 16 at 0.7 volume. City 0 reads appliance 1, using maxUpgradeLevel
		// in the demo as SFX_CUP_FILLING does, and city 4 reads appliance 3. Every other city gets
		// 0 and an almost immediate removal.
		case SoundState.SFX_BOILING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[16];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int cityID5 = Global.cityID;
			int time6;
			// The branches are written as inequalities: only city 0 reaches the demo check and
			// only city 4 reaches the appliance 3 lookup.
			if (cityID5 != 0)
			{
				if (cityID5 != 4)
				{
					time6 = 0;
				}
				else
				{
					time6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
				}
			}
			else if (ServerDataHandler.OpenDemoLevel)
			{
				// In the demo level the fully upgraded timing applies, matching the demo handling
				// of SFX_CUP_FILLING.
				time6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].maxUpgradeLevel];
			}
			else
			{
				time6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time6, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Prepared chime at 0.7 volume. For city 16 the source volume drops to 0.5 after the
		// one-shot has already started; the switch has only that one case.
		case SoundState.SFX_ITEM_PREPARED:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[17]);
			switch (Global.cityID)
			{
			case 16:
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
				break;
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[17].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Oven loop on clip 18 at 0.4 volume. Cities 0 and 1 read appliance 3, city 3 reads
		// appliance 2, city 6 reads appliance 5 at 0.8 volume, and city 12 reads appliance 4. City
		// 13 uses the static PotatoWedgesManager.autoFryerCroquetteTimeTapas at 0.8 volume.
		// Through the nested defaults, every other city gets 0.
		case SoundState.SFX_OVEN:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.4f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[18];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time7 = 0;
			int cityID6 = Global.cityID;
			switch (cityID6)
			{
			case 0:
				time7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
				break;
			case 1:
				time7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
				break;
			default:
				switch (cityID6)
				{
				case 3:
					time7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
					break;
				case 6:
					// Louder oven for city 6: the volume rises from 0.4 to 0.8 while the loop is
					// already playing.
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.8f;
					time7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
					break;
				default:
					switch (cityID6)
					{
					case 12:
						time7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
						break;
					case 13:
						SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.8f;
						// City 13 takes its duration from another component's static field instead
						// of the upgrade tables, so it follows that value at the moment of the
						// call.
						time7 = PotatoWedgesManager.autoFryerCroquetteTimeTapas;
						break;
					}
					break;
				}
				break;
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time7, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Lid-open one-shot; clip 19 is also used by SFX_OVEN_LID_CLOSE's neighbour cases only by
		// index, not shared here.
		case SoundState.SFX_OVEN_LID_OPEN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[19]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[19].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Appetizer selection uses clip 20, which several taco pick and drop states below also
		// play.
		case SoundState.SFX_SELECT_APPETIZER:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[20]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[20].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ORDER_POP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[21]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[21].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GAME_START:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[22]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[22].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_MAIN_BEVERAGE_DELIVERY:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[23]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[23].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PICK_PAN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[24]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[24].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Sauce loop on the boiling clip 16 at default volume. Its length comes from appliance 1
		// of the current city, without a city check.
		case SoundState.SFX_SAUCE_IN_PAN:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[16];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			float time8 = 0f;
			// The initial 0f is overwritten at once; the lookup itself decides the length.
			time8 = (float)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
			base.StartCoroutine(this.RemoveAudioSourceFromList(time8, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// White-sauce loop: same clip and pattern as SFX_SAUCE_IN_PAN, but timed by appliance 5.
		case SoundState.SFX_WHITE_SAUCE_IN_PAN:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[16];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			float time9 = 0f;
			time9 = (float)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
			base.StartCoroutine(this.RemoveAudioSourceFromList(time9, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_EXPRESSO_START:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[26]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[26].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Cities 4 and 6 play clip 81 instead of clip 27 for this selection sound.
		case SoundState.SFX_MAIN_BEVERAGE_SELECT:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			if (Global.cityID == 4 || Global.cityID == 6)
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[81]);
			}
			else
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[27]);
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[27].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SIDE_BEVERAGE_SELECT:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[28]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[28].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SIDE_BEVERAGE_DELIVERY:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[29]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[29].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PLATE_PICK_UP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[30]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[30].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_REWARDED:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[31]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[31].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_STAR_IN_GAME_1:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[32]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[32].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_STAR_IN_GAME_2:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[33]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[33].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_STAR_IN_GAME_3:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[34]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[34].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// The cheer source is kept in a local variable and never added to sfxSourceList, so
		// RemoveAllSFXFromList and MuteAllSFXFromList do not reach it. Its own timer still
		// destroys it, and the Contains check in RemoveAudioSourceFromList simply finds nothing to
		// remove.
		case SoundState.SFX_CROWD_CHEER:
		{
			AudioSource audioSource = base.gameObject.AddComponent<AudioSource>();
			audioSource.mute = !Global.isSfxOn;
			audioSource.PlayOneShot(this.audioClips[35]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[35].length, audioSource));
			break;
		}
		case SoundState.SFX_WIN_3_STARS:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[36]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[36].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_COIN_ADD_HUD:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[37]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[37].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GEM_ADD_HUD:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[38]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[38].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_XP_ADD_HUD:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[39]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[39].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Cloud whoosh plays quieter, at 0.6 volume; the volume is set before the one-shot starts.
		case SoundState.SFX_CLOUD_WOOSH:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.6f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[40]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[40].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_FIREWORK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[41]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[41].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Sauce pour, truck poof and plate-on-wood play at half volume and otherwise follow the
		// one-shot pattern.
		case SoundState.SFX_POUR_SAUCE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[42]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[42].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_STARS_FALL:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[43]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[43].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_TRUCK_POOF:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[44]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[44].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PLATE_ON_WOOD:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[45]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[45].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Chicken-wing frying loop on clip 46 at 0.5 volume. City 1 reads appliance 1, city 13
		// reads appliance 11 and raises the volume to 0.8, and other cities get 0.
		case SoundState.SFX_CHICKEN_WINGS_FRYING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[46];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int cityID7 = Global.cityID;
			int time10;
			if (cityID7 != 1)
			{
				if (cityID7 != 13)
				{
					time10 = 0;
				}
				else
				{
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.8f;
					// City 13 needs at least 12 appliance entries, because index 11 is read.
					time10 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[11].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[11].upgradeLevel];
				}
			}
			else
			{
				time10 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time10, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Reward-style one-shots from here to FORTUNE_WHEEL_ROLL_STOP differ only in clip index
		// and volume.
		case SoundState.SFX_EU_PUR_SUC:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[47]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[47].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_REWARD_CLAIM:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[48]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[48].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GLASS_RETURN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[49]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[49].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PICK1:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[50]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[50].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// The three pick sounds step down in volume: 1 for PICK1, 0.7 for PICK2 and 0.5 for PICK3.
		case SoundState.SFX_PICK2:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[51]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[51].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PICK3:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[52]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[52].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_HOT_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[53]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[53].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_FORTUNE_WHEEL_BUTTON_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[54]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[54].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// This one-shot spin clip (55) is separate from the looping fortuneWheelSpin source
		// started by PlayBGSound; pitch is reset to 1, which is already the default of a new
		// source.
		case SoundState.FORTUNE_WHEEL_SPIN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[55]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[55].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.FORTUNE_WHEEL_LOST:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[56]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[56].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.FORTUNE_WHEEL_WIN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[57]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[57].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.FORTUNE_WHEEL_ROLL_STOP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[58]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[58].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Fry loop on clip 59 at 0.7 volume. For cities 2, 13 and 14 the appliance index is the
		// static sound_ID, so the caller's last assignment to it decides whose timing applies.
		// Other cities get 0.
		case SoundState.SFX_FRY_MEX:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[59];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int fryTime = 0;
			switch (Global.cityID)
			{
			case 2:
			case 13:
			case 14:
				// sound_ID must be a valid appliance index for the current city, or the array
				// lookup throws.
				fryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
				break;
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)fryTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Breakfast fry loop on clip 104 at 0.7 volume. Cities 7, 11 and 12 all run the same
		// lookup at the appliance given by sound_ID; other cities get 0.
		case SoundState.SFX_FRY_BREAKFAST:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[104];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int breakfastFryTime = 0;
			int cityID8 = Global.cityID;
			if (cityID8 != 7)
			{
				if (cityID8 != 11)
				{
					if (cityID8 == 12)
					{
						breakfastFryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
					}
				}
				else
				{
					breakfastFryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
				}
			}
			else
			{
				breakfastFryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)breakfastFryTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Corn grill loop on clip 60 at full volume. Cities 2 and 14 read appliance 7; any other
		// city gets 0.
		case SoundState.SFX_GRILL_CORN:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[60];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int grillTime = 0;
			int cityID9 = Global.cityID;
			if (cityID9 != 2)
			{
				if (cityID9 == 14)
				{
					grillTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel];
				}
			}
			else
			{
				grillTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)grillTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Waffle loop on clip 109. City 8 reads appliance 1 and keeps the defaults a fresh
		// AudioSource already has, volume 1 and pitch 1. City 16 plays at 0.5 volume and 1.6 pitch
		// for appliance 5's time. Other cities set volume and pitch to 1 but get a 0-second timer.
		case SoundState.SFX_WAFFLE_COOK:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[109];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time11 = 0;
			int cityID10 = Global.cityID;
			if (cityID10 != 8)
			{
				if (cityID10 != 16)
				{
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
				}
				else
				{
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
					// A higher pitch also plays the loop faster; since it loops, this changes the
					// tone but not how long it lasts.
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1.6f;
					time11 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
				}
			}
			else
			{
				time11 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time11, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_TOPPING_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[115]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[115].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_TOPPING_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[116]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[116].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PICK_WAFFLE_ICECREAM:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[118]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[118].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Dropping uses the same clip 118 as picking up.
		case SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[118]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[118].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Syrup, pick, placement and milkshake sounds are full-volume one-shots that differ only
		// in clip index.
		case SoundState.SFX_SYRUP_ON_WAFFLE_ICECREAM:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[114]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[114].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SYRUP_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[119]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[119].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ICECREAM_PLACEMENT:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[117]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[117].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_MILKSHAKE_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[113]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[113].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_MILKSHAKE_RELEASE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[112]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[112].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Pancake loop on clip 107 at full volume. Only city 7 has a duration, from appliance 6;
		// elsewhere the loop is removed almost immediately.
		case SoundState.SFX_BREAKFAST_PANCAKE:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[107];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int pancakeTime = 0;
			int cityID11 = Global.cityID;
			if (cityID11 == 7)
			{
				pancakeTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)pancakeTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Plate-on-plate, coaster and similar cases are full-volume one-shots removed after their
		// clip length.
		case SoundState.SFX_PLATE_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[61]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[61].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_MEX_COSTER:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[62]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[62].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BREAKFAST_COSTER:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[103]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[103].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// The four autocooker states share the single inspector autoCooker source and use
		// PlayOneShot, so their sounds can overlap on it. That source is never destroyed, its mute
		// flag is refreshed on every call, and MuteAllSFXFromList does not reach it.
		case SoundState.SFX_AUTOCOOKER_FOOD_ENTRY:
			this.autoCooker.mute = !Global.isSfxOn;
			this.autoCooker.PlayOneShot(this.audioClips[63]);
			break;
		case SoundState.SFX_AUTOCOOKER_FOOD_SERVE:
			this.autoCooker.mute = !Global.isSfxOn;
			// Serve uses clip 65 and press uses clip 64, so the order of the states here does not
			// follow the clip order.
			this.autoCooker.PlayOneShot(this.audioClips[65]);
			break;
		case SoundState.SFX_AUTOCOOKER_FOOD_PRESS:
			this.autoCooker.mute = !Global.isSfxOn;
			this.autoCooker.PlayOneShot(this.audioClips[64]);
			break;
		case SoundState.SFX_AUTOCOOKER_FOOD_DROP:
			this.autoCooker.mute = !Global.isSfxOn;
			this.autoCooker.PlayOneShot(this.audioClips[66]);
			break;
		// Arrow tick for the fortune wheel: a fresh one-shot source per call, so rapid ticks can
		// overlap.
		case SoundState.SFX_FORTUNE_WHEEL_ARROW_SOUND:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[67]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[67].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_CREAM_ON_CAKE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[71]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[71].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_CREAM_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[72]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[72].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_CAKE_BURNT:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[70]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[70].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Overflow one-shot on clip 125, removed after its own length.
		case SoundState.SFX_ICECREAM_OVERFLOW:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[125]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[125].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Waffle maker loop on clip 69 at a quiet 0.1 volume. Only city 3 gets a duration, from
		// appliance 3.
		case SoundState.SFX_WAFFLE_MAKER:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[69];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time12 = 0;
			int cityID12 = Global.cityID;
			if (cityID12 == 3)
			{
				time12 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time12, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_FOOD_DELIVERY:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[73]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[73].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ITEM_BACK_TO_OVEN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[74]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[74].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ITEM_PICK_FROM_OVEN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[75]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[75].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_WAFFLE_CLOSE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[76]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[76].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// This tap reuses clip 76 from SFX_WAFFLE_CLOSE, with the same volume and removal time.
		case SoundState.SFX_SMOOTGHI_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[76]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[76].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Ice cream maker tap plays clip 126.
		case SoundState.SFX_ICECREAM_MAKER_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[126]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[76].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Two states share one case: both play clip 77 at half volume.
		case SoundState.SFX_FRYER_ON:
		case SoundState.SFX_CANDYFLOSS_MAKER_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[77]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[77].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GREAT_WIN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[78]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[78].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Sandwich fry loop on clip 79. The volume is set to 0.7 and then to 1 after Play, so the
		// loop plays at full volume. City 4 reads the appliance given by sound_ID, city 15 reads
		// appliance 6, and other cities get 0.
		case SoundState.SFX_FRY_SANDWICH:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[79];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			// This later assignment is the one that holds; the earlier 0.7 lasts only until this
			// line runs in the same frame.
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			int sandwichFryTime = 0;
			int cityID13 = Global.cityID;
			if (cityID13 != 4)
			{
				if (cityID13 == 15)
				{
					sandwichFryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel];
				}
			}
			else
			{
				sandwichFryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)sandwichFryTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Asian add-on and food-on-plate are default-volume one-shots on clips 84 and 85.
		case SoundState.SFX_ASIAN_ADD_ON:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[84]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[84].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ASIAN_FOOD_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[85]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[85].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Asian fry loop on clip 86. As with the sandwich fry it ends at volume 1. Only city 5
		// gets a duration, from the appliance given by sound_ID; the empty if branch leaves 0 for
		// every other city.
		case SoundState.SFX_ASIAN_FRY:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[86];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			int asianFryTime = 0;
			int cityID14 = Global.cityID;
			if (cityID14 != 5)
			{
			}
			else
			{
				asianFryTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)asianFryTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Dumpling boiling loop on clip 87 at 0.1 volume. Only city 5 has a duration, from
		// appliance 5.
		case SoundState.SFX_ASIAN_DUMPLING_BOILING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.1f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[87];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int boilTime = 0;
			int cityID15 = Global.cityID;
			if (cityID15 != 5)
			{
			}
			else
			{
				boilTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)boilTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Vessel and plate pick and drop sounds for the Asian kitchen use clips 88 to 91 as plain
		// one-shots.
		case SoundState.SFX_ASIAN_DUMPLING_VESSEL_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[88]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[88].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ASIAN_DUMPLING_VESSEL_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[89]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[89].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ASIAN_PLATE_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[90]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[90].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_ASIAN_PLATE_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[91]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[91].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// BBQ chicken grilling loop on a fresh tracked source at 0.5 volume, not on
		// bbqGrillingSound. Only city 6 has a duration, from appliance 0.
		case SoundState.SFX_BBQ_CHICKEN_GRILLING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[92];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int grillingTime = 0;
			int cityID16 = Global.cityID;
			if (cityID16 != 6)
			{
			}
			else
			{
				grillingTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)grillingTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Plate, lollipop and grilled-chicken sounds use clips 93 to 97; the lollipop return is
		// the only one lowered to 0.7.
		case SoundState.SFX_BBQ_ITEM_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[93]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[93].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BBQ_LOLLIPOP_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[94]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[94].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BBQ_LOLLIPOP_RETURN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[95]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[95].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BBQ_GRILLED_CHICKEN_ON_PLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[97]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[97].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Beer filling loop on clip 98 at 0.7 volume. Only city 6 has a duration, from appliance
		// 4.
		case SoundState.SFX_BEER_FILLING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[98];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int fillTime = 0;
			int cityID17 = Global.cityID;
			if (cityID17 != 6)
			{
			}
			else
			{
				fillTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)fillTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Mug pick and return are default-volume one-shots on clips 99 and 100.
		case SoundState.SFX_MUG_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[99]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[99].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_MUG_RETURN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[100]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[100].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Corn dog fry loop on clip 101 at 0.7 volume. City 6 reads appliance 6, city 11 reads
		// appliance 5, and city 12 reads the appliance given by sound_ID. City 16 reads appliance
		// 0 and plays at pitch 1.6 and volume 0.4. Other cities get pitch 1 and a 0-second timer.
		case SoundState.SFX_CORN_DOG_FRY:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[101];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time13 = 0;
			int cityID18 = Global.cityID;
			// City 6 is tested first; the switch below only runs for the other cities.
			if (cityID18 != 6)
			{
				switch (cityID18)
				{
				case 11:
					time13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
					break;
				case 12:
					time13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[SoundManager.sound_ID].upgradeLevel];
					break;
				case 16:
					time13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1.6f;
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.4f;
					break;
				default:
					SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
					break;
				}
			}
			else
			{
				time13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time13, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// Bus sounds are independent one-shots on clips 128 to 131, so start, idle and drive-away
		// can overlap if they are called close together.
		case SoundState.SFX_BUS_START:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[128]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[128].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BUS_STOP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[129]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[129].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BUS_IDLE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[130]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[130].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BUS_DRIVES_AWAY:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[131]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[131].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Board-fall and grand-reward sounds are one-shots on clips 132 and 133.
		case SoundState.SFX_BOARD_FALLS:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[132]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[132].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_Claim_Grand_Reward:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[133]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[133].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Broth-pot heating creates no new source: it takes over bbqGrillingSound the same way
		// SFX_BBQ_BG does in PlayBGSound, only when Global.isSfxOn is true, and keeps looping
		// until StopBBQBG. Play is called only when that source is idle.
		case SoundState.SFX_BROTHPOT_HEATING:
			if (this.bbqGrillingSound != null && Global.isSfxOn)
			{
				this.bbqGrillingSound.volume = 0.5f;
				this.bbqGrillingSound.clip = this.audioClips[134];
				this.bbqGrillingSound.loop = true;
				if (!this.bbqGrillingSound.isPlaying)
				{
					this.bbqGrillingSound.Play();
				}
			}
			break;
		case SoundState.SFX_BROTHPOT_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[135]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[134].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_NOODLES_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[136]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[135].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Noodle cooking loop on clip 137 at 0.7 volume. Only city 15 has a duration, from
		// appliance 0.
		case SoundState.SFX_NOODLES_COOKING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[137];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time14 = 0;
			int cityID19 = Global.cityID;
			if (cityID19 != 15)
			{
			}
			else
			{
				time14 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time14, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_NOODLES_COOKING_COMPLETE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[138]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[137].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_NOODLES_POT_ADDING_RAMEN:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[139]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[138].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_NOODLES_POT_ADDING_EGG:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[140]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[139].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_NOODLES_POT_ADDING_NORI:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[141]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[140].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_TAKOYAKI_ADDING_NORI:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[142]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[141].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_NOODLES_POT_ADDING_KATSU:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[143]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[142].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SIDEPLATES_ADDING_KATSU:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[144]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[143].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Beverage pouring loop on clip 145 at 0.7 volume. Only city 15 has a duration, from
		// appliance 4.
		case SoundState.SFX_BEVERAGE_POURING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[145];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time15 = 0;
			int cityID20 = Global.cityID;
			if (cityID20 != 15)
			{
			}
			else
			{
				time15 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time15, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_BEVERAGE_POURING_FINISH:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[146]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[145].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BEVERAGE_PICK_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[147]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[146].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Takoyaki frying loop on clip 148 at 0.7 volume. Only city 15 has a duration, from
		// appliance 6.
		case SoundState.SFX_TAKOYAKI_FRYING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[148];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time16 = 0;
			int cityID21 = Global.cityID;
			if (cityID21 != 15)
			{
			}
			else
			{
				time16 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time16, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_TAKOYAKI_FRYING_COMPLETE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[149]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[148].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_TAKOYAKI_PICK_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[150]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[149].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Gyoza frying loop on clip 151 at 0.7 volume. Only city 15 has a duration, from appliance
		// 5.
		case SoundState.SFX_GYOZA_FRYING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[151];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time17 = 0;
			int cityID22 = Global.cityID;
			if (cityID22 != 15)
			{
			}
			else
			{
				time17 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time17, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_GYOZA_FRYING_COMPLETE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[152]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[151].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GYOZA_PICK_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[153]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[152].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GYOZA_AUTOCOOKER:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[154]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[153].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Side-plate sounds play clips 155 to 157; index 157 is the highest clip index this class
		// reads.
		case SoundState.SFX_ONIGIRI_ON_SIDEPLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[155]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[154].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SOYSAUCE_ON_SIDEPLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[156]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[155].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_EGGROLL_ON_SIDEPLATE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[157]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[156].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// The taco pick states reuse clip 20, shared with SFX_SELECT_APPETIZER, and the drop
		// states reuse clip 80, shared with SFX_BREAD_ON_PLATE.
		case SoundState.SFX_PLAINTORILLA_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[20]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[19].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_PLAINTORILLA_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[80]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[79].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_HARD_SHELL_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[20]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[19].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_HARD_SHELL_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[80]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[79].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Taco maker loop on the waffle clip 109. City 16 plays at volume 0.5 and pitch 0.6 for
		// appliance 0's time; other cities set volume and pitch to 1 and get a 0-second timer.
		case SoundState.SFX_HARD_SHELL_TACOMAKER_COOKING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			// Stores the manager's own GameObject, the object that carries the new component, in
			// the public field.
			this._refAudioSource = base.gameObject;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[109];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int time18 = 0;
			int cityID23 = Global.cityID;
			if (cityID23 != 16)
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
			}
			else
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
				// A pitch below 1 plays the shared waffle loop slower and lower, which sets this
				// sound apart from SFX_WAFFLE_COOK in city 16 at 1.6.
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 0.6f;
				time18 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)time18, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_BOWL_SHELL_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[20]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[19].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_BOWL_SHELL_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[80]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[79].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Rice cooker loop on the oven clip 18. City 16 reads appliance 6; other cities keep pitch
		// 1 and a 0-second time. During the onboarding step TapOnRiceCookerToStartCooking, the
		// timer is cut to 0.5 seconds in any city.
		case SoundState.SFX_MEXICAN_RICEMAKER_TACO_COOKING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].playOnAwake = false;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[18];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int riceCookTime = 0;
			int cityID24 = Global.cityID;
			if (cityID24 != 16)
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
			}
			else
			{
				riceCookTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel];
			}
			// Both conditions must hold, the current onboarding step and onBoardingPlaying.
			// OnBoarding.instance is read on every call of this case, so it must be non-null
			// whenever this state plays.
			if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnRiceCookerToStartCooking && OnBoarding.instance.onBoardingPlaying)
			{
				base.StartCoroutine(this.RemoveAudioSourceFromList(0.5f, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			}
			else
			{
				base.StartCoroutine(this.RemoveAudioSourceFromList((float)riceCookTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			}
			break;
		}
		// Completion and drop sounds for the rice maker reuse the ready chime (clip 7) and clip 9.
		case SoundState.SFX_MEXICAN_RICEMAKER_TACO_COOKING_COMPLETE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[7]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[6].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_MEXICAN_RICE_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[9]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[8].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Tortilla chips loop on clip 18. City 16 gets pitch 1.3, volume 0.5 and appliance 1's
		// time. Other cities keep the new-source defaults and a 0-second timer.
		case SoundState.SFX_TORTILA_CHIPS_MAKER_TACO_COOKING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].playOnAwake = false;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[18];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int chipsCookTime = 0;
			int cityID25 = Global.cityID;
			if (cityID25 != 16)
			{
			}
			else
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1.3f;
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.5f;
				chipsCookTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)chipsCookTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		case SoundState.SFX_TORTILA_CHIPS_MAKER_TACO_COMPLETE:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[7]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[6].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_EMPANANDA_OVEN__TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[30]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[29].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Empanada oven loop on clip 18. Only city 16 has a duration, from appliance 7.
		case SoundState.SFX_EMPANANDA_OVEN__TACO_COOKING:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].playOnAwake = false;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].loop = true;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = this.audioClips[18];
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
			int ovenCookTime = 0;
			int cityID26 = Global.cityID;
			if (cityID26 != 16)
			{
			}
			else
			{
				ovenCookTime = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].preprationTime[(int)UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel];
			}
			base.StartCoroutine(this.RemoveAudioSourceFromList((float)ovenCookTime, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
		// The guacamole, salsa and refried-bean pick and drop states share clips 30 and 9 as plain
		// one-shots.
		case SoundState.SFX_GLUCOMOLE_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[30]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[29].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_GLUCOMOLE_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[9]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[8].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SALSA_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[30]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[29].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_SALSA_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[9]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[8].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_REFRIED_BEANS_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[30]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[29].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_REFRIED_BEANS_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[9]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[8].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Cheese tap, pick and drop reuse clips 52, 14 and 20 from other sounds.
		case SoundState.SFX_CHEESE_TACO_TAP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[52]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[51].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_CHEESE_TACO_PICK:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[14]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[13].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		case SoundState.SFX_CHEESE_TACO_DROP:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[20]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[19].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		// Pitch and volume are set after the one-shot and its removal timer have started. The
		// timer only waits, so changing them afterwards does not affect when the source is
		// destroyed. City 16 gets pitch 1.9 and volume 0.7; every other city gets 1 and 1.
		case SoundState.SFX_NEGATIVECOOKER_TACO:
		{
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[30]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[29].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			int cityID27 = Global.cityID;
			if (cityID27 != 16)
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1f;
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 1f;
			}
			else
			{
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].pitch = 1.9f;
				SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.7f;
			}
			break;
		}
		// Taco autocooker start plays the same clip 65 as SFX_AUTOCOOKER_FOOD_SERVE, but on its
		// own tracked source instead of the shared autoCooker.
		case SoundState.SFX_AUTOCOOKER_TACO_START:
			SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].PlayOneShot(this.audioClips[65]);
			base.StartCoroutine(this.RemoveAudioSourceFromList(this.audioClips[65].length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
			break;
		}
	}

	/// <summary>
	/// Schedules destruction of whichever tracked source was added last, after a 0-second wait,
	/// whatever sound it belongs to. It selects by list position, not by sound, so a source added
	/// after the one a caller has in mind is the one removed. On an empty list the index is -1 and
	/// List&lt;T&gt; throws ArgumentOutOfRangeException.
	/// </summary>
	public void RemoveAudioSouce()
	{
		base.StartCoroutine(this.RemoveAudioSourceFromList(0f, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
	}

	/// <summary>
	/// Plays a clip supplied by the caller on a new tracked source at 0.4 volume and removes it
	/// after audio.length seconds. audio must be non-null because its length is read. Looping is
	/// not enabled, so the clip plays once.
	/// </summary>
	public void PlayCustomerVoice(AudioClip audio)
	{
		SoundManager.sfxSourceList.Add(base.gameObject.AddComponent<AudioSource>());
		SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].mute = !Global.isSfxOn;
		SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].volume = 0.4f;
		SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].clip = audio;
		// A freshly added source is never already playing, so Play always runs here.
		if (!SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].isPlaying)
		{
			SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1].Play();
		}
		// The removal uses the clip's real length, so long and short voice lines each free their
		// component when they finish.
		base.StartCoroutine(this.RemoveAudioSourceFromList(audio.length, SoundManager.sfxSourceList[SoundManager.sfxSourceList.Count - 1]));
	}

	/// <summary>
	/// Looping pour sound for one of four fixed slots, index 0 to 3; any other index throws
	/// IndexOutOfRangeException. Each slot's source is created once and then reused, so a repeated
	/// call restarts the clip on the same component instead of adding sources. These sources are
	/// outside sfxSourceList: RemoveAllSFXFromList leaves them alone, while MuteAllSFXFromList does
	/// mute them.
	/// </summary>
	public void PlayIcecreamPouring(int index)
	{
		// The Unity null check also recreates the slot's source if that component has been
		// destroyed.
		if (this.icecreamPouringAudioSourceList[index] == null)
		{
			this.icecreamPouringAudioSourceList[index] = base.gameObject.AddComponent<AudioSource>();
		}
		this.icecreamPouringAudioSourceList[index].playOnAwake = false;
		// The mute flag is read from Global.isSfxOn at each start, so a later settings change
		// takes effect on the next pour.
		this.icecreamPouringAudioSourceList[index].mute = !Global.isSfxOn;
		this.icecreamPouringAudioSourceList[index].loop = true;
		this.icecreamPouringAudioSourceList[index].clip = this.audioClips[124];
		this.icecreamPouringAudioSourceList[index].Play();
	}

	/// <summary>
	/// Stops a slot only if it exists and is playing, so calling this for an idle or never-used
	/// slot does nothing. The component is kept for reuse.
	/// </summary>
	public void StopIcecreamPouring(int index)
	{
		if (this.icecreamPouringAudioSourceList[index] != null && this.icecreamPouringAudioSourceList[index].isPlaying)
		{
			this.icecreamPouringAudioSourceList[index].Stop();
		}
	}

	/// <summary>
	/// Turns one reusable loop on or off, using the same clip 124 as the ice cream pour. Its source
	/// is created on first use and kept afterwards. It is in neither sfxSourceList nor the ice
	/// cream slots, so RemoveAllSFXFromList and MuteAllSFXFromList do not change it; its mute flag
	/// comes from Global.isSfxOn each time it is switched on.
	/// </summary>
	public void BobaSteamerSFX(bool isOn)
	{
		if (isOn)
		{
			if (this.audiosourceForPretzelOven == null)
			{
				this.audiosourceForPretzelOven = base.gameObject.AddComponent<AudioSource>();
			}
			this.audiosourceForPretzelOven.playOnAwake = false;
			this.audiosourceForPretzelOven.mute = !Global.isSfxOn;
			this.audiosourceForPretzelOven.loop = true;
			this.audiosourceForPretzelOven.clip = this.audioClips[124];
			// Play on a looping source that is already playing restarts it from the beginning, so
			// switching it on twice restarts the steam sound.
			this.audiosourceForPretzelOven.Play();
		}
		else if (this.audiosourceForPretzelOven != null && this.audiosourceForPretzelOven.isPlaying)
		{
			this.audiosourceForPretzelOven.Stop();
		}
	}

	/// <summary>
	/// Destruction timer for per-call sources. WaitForSeconds uses scaled time, so while
	/// Time.timeScale is 0 the source survives, and a looping one keeps sounding until the game
	/// resumes. The coroutine runs on this component, so if this GameObject is deactivated or
	/// destroyed first, the timer never finishes.
	/// </summary>
	public IEnumerator RemoveAudioSourceFromList(float waitTime, AudioSource audio)
	{
		yield return new WaitForSeconds(waitTime);
		// The Unity null check is false for a source that is already destroyed, for example by
		// RemoveAllSFXFromList, so an earlier clear leaves this timer nothing to do.
		if (audio != null)
		{
			// Destroy takes effect at the end of the frame. Removing the entry right away keeps
			// the list from handing out a component that is about to disappear.
			UnityEngine.Object.Destroy(audio);
			// Untracked sources, such as the crowd cheer, fail this check and are only destroyed.
			if (SoundManager.sfxSourceList.Contains(audio))
			{
				SoundManager.sfxSourceList.Remove(audio);
			}
		}
		// Each timer handles exactly one source, so the many timers started by PlaySFX run
		// independently of one another.
		yield break;
	}

	/// <summary>
	/// Destroys every tracked per-call source at once, which silences all tracked looping cooking
	/// sounds, and empties the list. Pending removal timers then find their source already
	/// destroyed and do nothing. The inspector sources, the ice cream slots, the steamer source,
	/// the autoCooker source and untracked cheer sources are left untouched.
	/// </summary>
	public void RemoveAllSFXFromList()
	{
		// An empty list is left as it is.
		if (SoundManager.sfxSourceList.Count > 0)
		{
			// Destroy does not change the list, so iterating it here does not invalidate the
			// enumerator; the list is emptied only after the loop.
			foreach (AudioSource audioSource in SoundManager.sfxSourceList)
			{
				UnityEngine.Object.Destroy(audioSource);
			}
			// Clearing after the loop leaves no references to destroyed components behind.
			SoundManager.sfxSourceList.Clear();
		}
	}

	/// <summary>
	/// Applies one mute flag to every tracked source and to the four ice cream slots. Sources
	/// created later still take their mute from Global.isSfxOn, so this call does not carry over to
	/// future sounds by itself.
	/// </summary>
	public void MuteAllSFXFromList(bool mute)
	{
		if (SoundManager.sfxSourceList.Count > 0)
		{
			foreach (AudioSource audioSource in SoundManager.sfxSourceList)
			{
				audioSource.mute = mute;
			}
		}
		// The bound of 4 matches the fixed length of icecreamPouringAudioSourceList; slots never
		// used are still null and are skipped.
		for (int i = 0; i < 4; i++)
		{
			if (this.icecreamPouringAudioSourceList[i] != null)
			{
				this.icecreamPouringAudioSourceList[i].mute = mute;
			}
		}
	}

	/// <summary>
	/// Returns every AudioSource component on this GameObject, not just the tracked list. That
	/// includes the per-call sources, the ice cream slots, the steamer source and any inspector
	/// sources placed on the same object.
	/// </summary>
	public AudioSource[] GetSFXAudioSources()
	{
		return base.gameObject.GetComponents<AudioSource>();
	}

	/// <summary>
	/// Backing field for instance; filled by Awake or by the first lookup through the getter.
	/// </summary>
	private static SoundManager _instance;

	/// <summary>
	/// Music source driven by PlayBGSound, both fade coroutines and DecreaseBGVolume.
	/// </summary>
	public AudioSource bgMusicSource;

	/// <summary>
	/// Shared source that only the two button-tap states play through.
	/// </summary>
	public AudioSource sfxSource;

	/// <summary>
	/// Shared by the party-bus sea ambience and BG_PARTY_SOUND; the last one started owns its clip.
	/// </summary>
	public AudioSource partyBusBgSource;

	/// <summary>
	/// Shared one-shot source for the four SFX_AUTOCOOKER_FOOD_* states.
	/// </summary>
	public AudioSource autoCooker;

	/// <summary>
	/// Looping source shared by SFX_BBQ_BG and SFX_BROTHPOT_HEATING.
	/// </summary>
	public AudioSource bbqGrillingSound;

	/// <summary>
	/// Looping wheel source whose clip comes from the inspector, started by FORTUNE_WHEEL_SPIN_NEW.
	/// </summary>
	public AudioSource fortuneWheelSpin;

	public AudioSource[] slotMachineSlots;

	/// <summary>
	/// Tracks the per-call sources that PlaySFX and PlayCustomerVoice create. It is static, created
	/// in Awake, and shrinks as each removal timer fires.
	/// </summary>
	public static List<AudioSource> sfxSourceList;

	/// <summary>
	/// Clip table that PlaySFX and PlayBGSound read by fixed positions. Reordering or shortening it
	/// in the inspector changes which sound each state plays, or makes a state throw when its index
	/// no longer exists.
	/// </summary>
	public AudioClip[] audioClips;

	public AudioClip[] CustomerSounds;

	public AudioSource CustomerAudioSource;

	[HideInInspector]
	private AudioSource icecreamPouringAudioSource;

	/// <summary>
	/// Four reusable pour slots. Entries start null and are filled on demand by
	/// PlayIcecreamPouring.
	/// </summary>
	private AudioSource[] icecreamPouringAudioSourceList = new AudioSource[4];

	/// <summary>
	/// Fade speed in volume units per second: GraduallyReduceBGVol subtracts this rate and
	/// GraduallyIncreaseBGVol adds one sixth of it.
	/// </summary>
	public float volumeRateFactor;

	/// <summary>
	/// Target volume for gameplay music; the inspector keeps it in the range 0 to 1.
	/// </summary>
	[Range(0f, 1f)]
	public float inGameBGVol;

	/// <summary>
	/// When true, SFX_ITEM_PURCHASE_SUCCESS plays at pitch 2 instead of 1. Awake sets it back to
	/// false.
	/// </summary>
	public bool purchasePitch;

	public GameObject _refAudioSource;

	/// <summary>
	/// Loop source created on first use and then owned by BobaSteamerSFX.
	/// </summary>
	private AudioSource audiosourceForPretzelOven;
}
