using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program afresh, as a first run: the game keeps its state in statics and
/// PlayerPrefs, so those are reset, and what the host prints is kept in output.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter ();

	protected Play ()
	{
		System.Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		MyAudioSettings.background = MyAudioSettings.soundEffects = 1;
		Game_Manager.isLevel_Continue = false;
		Store_Manager.plane_number = 0;
		Aircraft_Handle.position = Vector2.zero;
		Time.timeScale = 1;
		AdsManager.coin_on_videoad = InappPurchases.inapp_bundle1 = InappPurchases.inapp_bundle2 = InappPurchases.inapp_bundle3 = false;
		Host.Start ();
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Do (line);
		}
	}

	protected static bool Active (string name)
	{
		return GameObject.Find (name) != null;
	}

	protected static T Get<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static string Text (string name)
	{
		return Get<UnityEngine.UI.Text> (name).text;
	}
}
