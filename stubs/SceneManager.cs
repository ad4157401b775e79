// Stand-in for the Unity engine, which is not here: the scene list, the loaded scene's objects and
// the frame that runs their behaviours as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The build's scenes in order, each with what builds its objects as the engine loads them.
		/// </summary>
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static bool live;
		internal static int frame;
		internal static double now;
		internal static string pending;

		public static void Load (string name)
		{
			pending = null;
			live = false;
			objects.Clear ();
			Physics.touching.Clear ();
			Application.loadedLevel = scenes.FindIndex (s => s.Key == name);
			Application.loadedLevelName = name;
			scenes [Application.loadedLevel].Value ();
			Console.WriteLine ("scene loaded: " + name);
		}

		/// <summary>
		/// One frame of 1/60 s scaled by Time.timeScale: Awake and OnEnable of the new behaviours, then
		/// their Start, physics, Update, due Invokes and coroutines, animations, LateUpdate; a level
		/// loaded during the frame replaces the scene at its end, and the frame's input is spent.
		/// </summary>
		public static void Frame ()
		{
			frame++;
			Time.deltaTime = Time.timeScale / 60f;
			now += Time.deltaTime;
			live = true;
			foreach (MonoBehaviour b in Behaviours (true))
			{
				if (!b.awake)
				{
					b.Wake ();
				}
			}
			foreach (MonoBehaviour b in Behaviours (true))
			{
				if (b.enabled && !b.started)
				{
					b.started = true;
					b.Send ("Start");
				}
			}
			Physics.Step ();
			Send ("Update");
			foreach (MonoBehaviour b in Behaviours (false))
			{
				b.Tick ();
			}
			foreach (GameObject o in objects.ToArray ())
			{
				Animation a = o.GetComponent<Animation> ();
				if (a != null && o.activeInHierarchy)
				{
					a.Tick ();
				}
			}
			Send ("LateUpdate");
			Input.touches = new Touch [0];
			Input.keysDown.Clear ();
			if (pending != null)
			{
				Load (pending);
			}
		}

		static void Send (string method)
		{
			foreach (MonoBehaviour b in Behaviours (true))
			{
				if (b.enabled && b.started && b.gameObject.activeInHierarchy)
				{
					b.Send (method);
				}
			}
		}

		static List<MonoBehaviour> Behaviours (bool activeOnly)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
			{
				if (!activeOnly || o.activeInHierarchy)
				{
					list.AddRange (o.components.FindAll (c => c is MonoBehaviour).ConvertAll (c => (MonoBehaviour) c));
				}
			}
			return list;
		}

		/// <summary>
		/// Runs a script's code; an exception is printed, as the engine's console shows it, and the
		/// frame goes on.
		/// </summary>
		internal static bool Guard (Func<bool> code, string where)
		{
			try
			{
				return code ();
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException)
				{
					e = e.InnerException;
				}
				Console.WriteLine (e.GetType ().Name + ": " + e.Message + " (" + where + ")");
				return false;
			}
		}
	}
}
