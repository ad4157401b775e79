// Stand-in for the Unity engine, which is not here: vectors, rotations and the Mathf helpers that the
// game's scripts call. Euler angles follow the engine's order: z, then x, then y.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		/// <summary>
		/// An index other than 0 or 1 gives z here, and the indexer cannot be set; Unity's throws
		/// for an index outside 0 to 2 and allows setting.
		/// </summary>
		public float this [int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }

		/// <summary>
		/// Only an exact zero length gives zero here; Unity also returns zero for lengths below a
		/// tiny epsilon.
		/// </summary>
		public Vector3 normalized { get { return magnitude > 0 ? this / magnitude : zero; } }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (y, 0, 1, 0) * Axis (x, 1, 0, 0) * Axis (z, 0, 0, 1);
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float) Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float) Math.Cos (half));
		}

		/// <summary>
		/// The rotation whose forward points along the direction, with no roll.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler ((float) (-Math.Asin (f.y) * 180 / Math.PI), (float) (Math.Atan2 (f.x, f.z) * 180 / Math.PI), 0);
		}

		/// <summary>
		/// Each angle in 0..360, read back in the z, x, y order that Euler builds.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double sx = Math.Max (-1, Math.Min (1, -2 * (y * z - w * x)));
				double ax = Math.Asin (sx), ay, az = 0;
				if (Math.Abs (sx) < 0.9999)
				{
					ay = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					az = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ay = Math.Atan2 (-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
				}
				return new Vector3 (Degrees (ax), Degrees (ay), Degrees (az));
			}
		}

		static float Degrees (double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float) (d < 0 ? d + 360 : d);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp (t, 0, 1);
		}

		/// <summary>
		/// Lerps the short way round, so 350 toward 10 passes 0.
		/// </summary>
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
			{
				delta -= 360;
			}
			return a + delta * Clamp (t, 0, 1);
		}
	}
}
