// Stand-in for the Unity engine, which is not here: time, input, saved preferences and the
// application calls of the game's scripts. What would reach the player is printed, a line each.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host fills in a frame's touches and keys; they are spent at the end of that frame.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch [0];
		public static readonly List<KeyCode> keysDown = new List<KeyCode> ();

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object> ();

		public static bool HasKey (string key)
		{
			return saved.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return saved.TryGetValue (key, out value) && value is int ? (int) value : defaultValue;
		}

		public static string GetString (string key)
		{
			object value;
			return saved.TryGetValue (key, out value) && value is string ? (string) value : string.Empty;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static void SetString (string key, string value)
		{
			saved [key] = value;
		}

		public static void Save ()
		{
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static event Action quitting;

		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The scene is replaced at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			SceneManager.pending = name;
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (SceneManager.scenes [index].Key);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("URL opened: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			if (quitting != null)
			{
				quitting ();
			}
		}
	}
}
