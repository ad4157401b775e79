// Stand-in for the Unity engine, which is not here: the transform, camera, animation, audio, physics
// and UI components that the game's scripts use. A clip that has no art is a blank placeholder of 1 s.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Local equals world: a parent only decides whether its children are active.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void LookAt (Transform target)
		{
			if ((target.position - position).magnitude > 0)
			{
				rotation = Quaternion.LookRotation (target.position - position);
			}
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public enum PlayMode
	{
		StopAll
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float time;
		public float length = 1;
		internal bool playing;
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string name]
		{
			get
			{
				// Any name, even one with no clip, gets a new state of 1 s here; Unity's indexer
				// gives null for a name the Animation lacks.
				if (!states.ContainsKey (name))
				{
					states [name] = new AnimationState { name = name };
				}
				return states [name];
			}
		}

		/// <summary>
		/// Stops and rewinds the other clips; the clip plays on from its time at its speed.
		/// </summary>
		public bool Play (string animation)
		{
			foreach (AnimationState s in states.Values)
			{
				if (s.playing && s.name != animation)
				{
					s.playing = false;
					s.time = 0;
				}
			}
			// Play always returns true here, where Unity returns false when the clip cannot be
			// played.
			this [animation].playing = true;
			return true;
		}

		public bool Play (string animation, PlayMode mode)
		{
			return Play (animation);
		}

		public bool IsPlaying (string name)
		{
			return this [name].playing;
		}

		public IEnumerator GetEnumerator ()
		{
			return states.Values.GetEnumerator ();
		}

		internal void Tick ()
		{
			foreach (AnimationState s in states.Values)
			{
				if (s.playing)
				{
					s.time += s.speed * Time.deltaTime;
					if (s.time > s.length || s.time < 0)
					{
						s.playing = false;
						s.time = 0;
					}
				}
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float pitch = 1;

		public void Play ()
		{
			// A muted source prints nothing here; in Unity a muted source still plays, only
			// silently.
			if (!mute)
			{
				Console.WriteLine ("sound played: " + gameObject.name);
			}
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Defaults to false here, unlike Unity's Rigidbody, where gravity is on by default.
		/// </summary>
		public bool useGravity;
		internal float fallSpeed;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>
	/// An axis-aligned box of this size around the object's position.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (BoxCollider other)
		{
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs (transform.position [i] - other.transform.position [i]) >= (size [i] + other.size [i]) / 2)
				{
					return false;
				}
			}
			return true;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		internal static HashSet<KeyValuePair<BoxCollider, BoxCollider>> touching = new HashSet<KeyValuePair<BoxCollider, BoxCollider>> ();

		/// <summary>
		/// The nearest active box that the ray hits; a box that holds the origin is passed over.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float best = float.MaxValue;
			foreach (BoxCollider box in Colliders ())
			{
				float near = 0, far = best;
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float low = box.transform.position [i] - box.size [i] / 2, high = low + box.size [i];
					inside &= origin [i] > low && origin [i] < high;
					if (direction [i] == 0)
					{
						far = origin [i] < low || origin [i] > high ? -1 : far;
						continue;
					}
					float t1 = (low - origin [i]) / direction [i], t2 = (high - origin [i]) / direction [i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (!inside && near <= far)
				{
					best = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>
		/// Bodies with useGravity fall and come to rest on solid boxes; each body's box is matched
		/// against the trigger boxes, and the body's scripts get OnTriggerEnter, Stay and Exit.
		/// </summary>
		internal static void Step ()
		{
			HashSet<KeyValuePair<BoxCollider, BoxCollider>> now = new HashSet<KeyValuePair<BoxCollider, BoxCollider>> ();
			List<BoxCollider> colliders = Colliders ();
			foreach (BoxCollider body in colliders)
			{
				Rigidbody rb = body.GetComponent<Rigidbody> ();
				if (rb == null)
				{
					continue;
				}
				if (rb.useGravity)
				{
					rb.fallSpeed += 9.81f * Time.deltaTime;
					body.transform.position.y -= rb.fallSpeed * Time.deltaTime;
				}
				foreach (BoxCollider other in colliders)
				{
					if (other == body || !body.Overlaps (other))
					{
						continue;
					}
					if (other.isTrigger)
					{
						now.Add (new KeyValuePair<BoxCollider, BoxCollider> (body, other));
					}
					else if (rb.useGravity)
					{
						body.transform.position.y = other.transform.position.y + (other.size.y + body.size.y) / 2;
						rb.fallSpeed = 0;
					}
				}
			}
			foreach (KeyValuePair<BoxCollider, BoxCollider> pair in now)
			{
				Send (pair, touching.Contains (pair) ? "OnTriggerStay" : "OnTriggerEnter");
			}
			touching.ExceptWith (now);
			foreach (KeyValuePair<BoxCollider, BoxCollider> pair in touching)
			{
				Send (pair, "OnTriggerExit");
			}
			touching = now;
		}

		static void Send (KeyValuePair<BoxCollider, BoxCollider> pair, string message)
		{
			// Only the body's scripts get the message here; Unity sends trigger messages to the
			// scripts on both objects.
			foreach (Component c in pair.Key.gameObject.components.ToArray ())
			{
				if (c is MonoBehaviour)
				{
					((MonoBehaviour) c).Send (message, pair.Value);
				}
			}
		}

		static List<BoxCollider> Colliders ()
		{
			List<BoxCollider> list = new List<BoxCollider> ();
			foreach (GameObject o in SceneManager.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider> ();
				if (box != null && o.activeInHierarchy)
				{
					list.Add (box);
				}
			}
			return list;
		}
	}
}
