using UnityEngine;

/// <summary>
/// The saved sound settings: 1 is on, 0 is off, and both are on until changed.
/// </summary>
public class MyAudioSettings
{
	public static int background = PlayerPrefs.GetInt ("background", 1);
	public static int soundEffects = PlayerPrefs.GetInt ("soundEffects", 1);

	public static int ToggleSaveSoundEffectsSettings ()
	{
		soundEffects = 1 - soundEffects;
		PlayerPrefs.SetInt ("soundEffects", soundEffects);
		PlayerPrefs.Save ();
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings ()
	{
		background = 1 - background;
		PlayerPrefs.SetInt ("background", background);
		PlayerPrefs.Save ();
		return background;
	}
}
