// Stand-in for the Unity engine (not Unity's code): the value types and Mathf members that the
// scripts call.
using System;

namespace UnityEngine
{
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

		public Vector3 (float x, float y) : this (x, y, 0f)
		{
		}

		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }

		public static Vector3 back { get { return new Vector3 (0f, 0f, -1f); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public void Normalize ()
		{
			float length = magnitude;
			this = length > 1e-5f ? this * (1f / length) : new Vector3 ();
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp (t, 0f, 1f);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 gap = target - current;
			float distance = gap.magnitude;
			return distance <= maxDistanceDelta || distance == 0f ? target : current + gap * (maxDistanceDelta / distance);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		// Equal when closer than 1e-5, as in Unity.
		public static bool operator == (Vector3 a, Vector3 b)
		{
			Vector3 gap = a - b;
			return gap.x * gap.x + gap.y * gap.y + gap.z * gap.z < 1e-10f;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Vector3 && this == (Vector3)other;
		}

		public override int GetHashCode ()
		{
			return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	// Kept as Euler angles; applied to a vector as Unity does: about z, then x, then y.
	public struct Quaternion
	{
		Vector3 euler;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { euler = new Vector3 (x, y, z) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 v)
		{
			double r = Math.PI / 180.0;
			double cz = Math.Cos (rotation.euler.z * r), sz = Math.Sin (rotation.euler.z * r);
			double cx = Math.Cos (rotation.euler.x * r), sx = Math.Sin (rotation.euler.x * r);
			double cy = Math.Cos (rotation.euler.y * r), sy = Math.Sin (rotation.euler.y * r);
			double x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz, z = v.z;
			double y2 = y * cx - z * sx, z2 = y * sx + z * cx;
			return new Vector3 ((float)(x * cy + z2 * sy), (float)y2, (float)(-x * sy + z2 * cy));
		}
	}

	public static class Mathf
	{
		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f, MidpointRounding.ToEven);
		}

		public static int CeilToInt (float f)
		{
			return (int)Math.Ceiling (f);
		}

		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp (t, 0f, 1f);
		}

		// Takes the short way round: 350 to 10 degrees turns 20 degrees.
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f) {
				delta -= 360f;
			}
			return a + delta * Clamp (t, 0f, 1f);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }

		public static Color black { get { return new Color (0f, 0f, 0f, 1f); } }
	}

	public struct Bounds
	{
		/// <summary>
		/// Only the size is kept here, unlike Unity's Bounds, which also carries a center, extents,
		/// min and max.
		/// </summary>
		public Vector3 size;
	}
}
