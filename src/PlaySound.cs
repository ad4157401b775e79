/*
 * Keeps the one instance in a static field, set in Awake, for other scripts to call. Start turns
 * the saved settings into mute flags on the plane, fly and music sources. Each effect goes through
 * play, which reads soundEffects at call time, so a toggle in MyAudioSettings affects the next
 * effect at once, while the mute flags change only when their Check method runs again.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects while they are on, and mutes the plane, fly and background
/// sounds as the saved settings say.
/// </summary>
public class PlaySound : MonoBehaviour
{
	public static PlaySound instance;
	public AudioSource buttonSound;
	public AudioSource outOfRouteSound;
	public AudioSource brakeSound;
	public AudioSource landedSuccessfullySound;
	public AudioSource gearOutSound;
	public AudioSource gearInSound;
	public AudioSource planeSound;
	public AudioSource flySound;
	public AudioSource bgMusic;

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		PlaneSoundCheck ();
		flySoundCheck ();
		BgMusicCheck ();
	}

	void play (AudioSource source)
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			source.Play ();
		}
	}

	public void PlayButtonSound ()
	{
		play (buttonSound);
	}

	public void PlayOutOfRouteSound ()
	{
		play (outOfRouteSound);
	}

	public void PlayBrakeSound ()
	{
		play (brakeSound);
	}

	public void PlayLandedSuccessfullySound ()
	{
		play (landedSuccessfullySound);
	}

	public void PlayGearOutSound ()
	{
		play (gearOutSound);
	}

	public void PlayGearInSound ()
	{
		play (gearInSound);
	}

	public void PlaneSoundCheck ()
	{
		planeSound.mute = MyAudioSettings.soundEffects == 0;
	}

	public void flySoundCheck ()
	{
		flySound.mute = MyAudioSettings.soundEffects == 0;
	}

	public void BgMusicCheck ()
	{
		bgMusic.mute = MyAudioSettings.background == 0;
	}
}
