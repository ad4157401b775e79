// Stand-in for the Unity engine, which is not here: the scene objects and behaviours that the
// game's scripts build on, with only the members that they call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool (Object o)
		{
			return (object) o != null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component> ();

		/// <summary>
		/// The object joins the loaded scene. Listing RectTransform makes its transform a RectTransform.
		/// </summary>
		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf (components, typeof (RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			transform.gameObject = this;
			this.components.Add (transform);
			foreach (Type type in components)
			{
				if (type != typeof (RectTransform))
				{
					AddComponent (type);
				}
			}
			SceneManager.objects.Add (this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T) (object) c;
				}
			}
			return default (T);
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T) AddComponent (typeof (T));
		}

		/// <summary>
		/// Behaviours of a live scene get OnEnable (after their Awake, the first time) or OnDisable;
		/// deactivation stops their coroutines.
		/// </summary>
		public void SetActive (bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (!SceneManager.live || wasActive == activeInHierarchy)
			{
				return;
			}
			foreach (Component c in components.ToArray ())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null)
				{
					continue;
				}
				if (value)
				{
					b.Wake ();
				}
				else if (b.awake)
				{
					b.StopAllCoroutines ();
					if (b.enabled)
					{
						b.Send ("OnDisable");
					}
				}
			}
		}

		public static GameObject Find (string name)
		{
			return SceneManager.objects.Find (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		class Timer
		{
			public string method;
			public double due;
			public float repeat;
		}

		class Routine
		{
			public IEnumerator steps;
			public double due;
			public int frame;
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		internal bool awake;
		internal bool started;
		readonly List<Timer> timers = new List<Timer> ();
		readonly List<Routine> routines = new List<Routine> ();

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, -1);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			timers.Add (new Timer { method = methodName, due = SceneManager.now + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			timers.RemoveAll (t => t.method == methodName);
		}

		/// <summary>
		/// The routine runs at once up to its first yield: 0 waits a frame, WaitForSeconds scaled time.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Routine r = new Routine { steps = routine };
			routines.Add (r);
			Step (r);
		}

		public void StopAllCoroutines ()
		{
			routines.Clear ();
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		internal void Wake ()
		{
			if (!awake)
			{
				awake = true;
				Send ("Awake");
			}
			if (enabled)
			{
				Send ("OnEnable");
			}
		}

		/// <summary>
		/// Runs the due Invokes and coroutines.
		/// </summary>
		internal void Tick ()
		{
			foreach (Timer t in timers.ToArray ())
			{
				if (t.due > SceneManager.now + 1e-6 || !timers.Contains (t))
				{
					continue;
				}
				if (t.repeat < 0)
				{
					timers.Remove (t);
				}
				else
				{
					t.due += t.repeat;
				}
				Send (t.method);
			}
			foreach (Routine r in routines.ToArray ())
			{
				if (routines.Contains (r) && r.frame <= SceneManager.frame && r.due <= SceneManager.now + 1e-6)
				{
					Step (r);
				}
			}
		}

		void Step (Routine r)
		{
			if (!SceneManager.Guard (() => r.steps.MoveNext (), GetType ().Name))
			{
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = SceneManager.frame + 1;
			r.due = wait == null ? 0 : SceneManager.now + wait.seconds;
		}

		/// <summary>
		/// Calls a method of the script by name, private ones too, as the engine does; a missing one is
		/// skipped.
		/// </summary>
		internal void Send (string methodName, params object[] args)
		{
			string key = GetType ().FullName + "." + methodName;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m))
			{
				m = methods [key] = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m != null)
			{
				SceneManager.Guard (() => { m.Invoke (this, args); return true; }, key);
			}
		}
	}
}
