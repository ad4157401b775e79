// The host's part, which the phone's engine plays: it builds the scenes (Scenes.cs), loads the menu,
// then reads commands from standard input, one a line, and runs the frames of 1/60 s.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	static bool quit;

	public static void Start ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (SceneManager.scenes.Count == 0)
		{
			Scenes.Register ();
			Application.quitting += () => quit = true;
		}
		quit = false;
		SceneManager.Load ("Menu");
		SceneManager.Frame ();
	}

	static void Main ()
	{
		Start ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null)
		{
			Do (line);
		}
	}

	/// <summary>
	/// Class.method [arg] taps the button wired to that method; key, touch and throttle are the
	/// player's input; wait runs frames; show prints what the screen shows.
	/// </summary>
	public static void Do (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length == 0 ? string.Empty : words [0])
			{
			case "":
				break;
			case "wait":
				for (int frames = (int) Math.Round (float.Parse (words [1]) * 60); frames > 0 && !quit; frames--)
				{
					SceneManager.Frame ();
				}
				break;
			case "key":
				Input.keysDown.Add (Enum.Parse<KeyCode> (words [1]));
				SceneManager.Frame ();
				break;
			case "touch":
				Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase> (words [1], true), position = new Vector2 (float.Parse (words [2]), float.Parse (words [3])) } };
				SceneManager.Frame ();
				break;
			case "throttle":
				HeliController heli = (HeliController) Find ("HeliController") ?? throw new ArgumentException ("no plane in this scene");
				heli.Throttle.value = float.Parse (words [1]);
				break;
			case "show":
				Show ();
				break;
			default:
				Tap (words);
				break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine ("error: " + line + ": " + (e.InnerException ?? e).Message);
		}
	}

	static void Tap (string[] words)
	{
		string[] name = words [0].Split ('.');
		MonoBehaviour script = name.Length == 2 ? Find (name [0]) : null;
		MethodInfo method = script == null ? null : script.GetType ().GetMethod (name [1]);
		if (method == null)
		{
			throw new ArgumentException ("no such command or button");
		}
		ParameterInfo[] parameters = method.GetParameters ();
		method.Invoke (script, parameters.Length == 0 ? null : new[] { Convert.ChangeType (words [1], parameters [0].ParameterType) });
	}

	static MonoBehaviour Find (string type)
	{
		return SceneManager.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().FirstOrDefault (c => c.GetType ().Name == type);
	}

	/// <summary>
	/// A line for each active object, with its text, camera, muted sound and playing clips; then
	/// the plane and the saved preferences.
	/// </summary>
	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName);
		foreach (GameObject o in SceneManager.objects.Where (o => o.activeInHierarchy))
		{
			Text text = o.GetComponent<Text> ();
			Camera camera = o.GetComponent<Camera> ();
			Animation animation = o.GetComponent<Animation> ();
			AudioSource audio = o.GetComponent<AudioSource> ();
			Console.WriteLine ("  " + o.name
				+ (text != null && text.enabled && text.text != string.Empty ? ": " + text.text : string.Empty)
				+ (camera != null && camera.enabled ? " (camera on)" : string.Empty)
				+ (audio != null && audio.mute ? " (muted)" : string.Empty)
				+ (animation == null ? string.Empty : string.Concat (animation.Cast<AnimationState> ().Where (s => animation.IsPlaying (s.name)).Select (s => " (playing " + s.name + ")"))));
		}
		HeliController heli = (HeliController) Find ("HeliController");
		if (heli != null)
		{
			Console.WriteLine ("plane: position " + heli.transform.position + " rotation " + heli.transform.eulerAngles + " speed " + heli.speedText.GetComponent<Text> ().text);
		}
		Console.WriteLine ("prefs: " + string.Join (", ", PlayerPrefs.saved.Select (p => p.Key + "=" + p.Value)));
	}
}
