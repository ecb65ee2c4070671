// Plain stand-in of the Unity engine: vectors, rotations, rectangles and Mathf, with the maths the game uses.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0f)
		{
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return a * d;
		}

		internal static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static readonly Quaternion identity = new Quaternion(0f, 0f, 0f, 1f);

		internal Quaternion Inverse
		{
			get { return new Quaternion(-x, -y, -z, w); }
		}

		internal static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal Vector3 Rotate(Vector3 v)
		{
			Vector3 q = new Vector3(x, y, z);
			Vector3 t = 2f * Vector3.Cross(q, v);
			return v + w * t + Vector3.Cross(q, t);
		}

		// The engine's order: about z, then x, then y (degrees).
		internal static Quaternion Euler(Vector3 e)
		{
			Func<float, float> s = delegate(float a) { return (float)Math.Sin(a * Math.PI / 360); };
			Func<float, float> c = delegate(float a) { return (float)Math.Cos(a * Math.PI / 360); };
			return Mul(Mul(new Quaternion(0f, s(e.y), 0f, c(e.y)), new Quaternion(s(e.x), 0f, 0f, c(e.x))), new Quaternion(0f, 0f, s(e.z), c(e.z)));
		}

		internal Vector3 ToEuler()
		{
			double sx = Math.Max(-1.0, Math.Min(1.0, 2.0 * (w * x - y * z)));
			Func<double, float> deg = delegate(double r) { float d = (float)(r * 180 / Math.PI) % 360f; return d < 0f ? d + 360f : d; };
			return new Vector3(deg(Math.Asin(sx)), deg(Math.Atan2(2.0 * (w * y + x * z), 1 - 2.0 * (x * x + y * y))), deg(Math.Atan2(2.0 * (w * z + x * y), 1 - 2.0 * (x * x + z * z))));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs(float f) { return Math.Abs(f); }
		public static bool Approximately(float a, float b) { return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), 1.1E-44f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : (value > max ? max : value); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Round(float f) { return (float)Math.Round(f); }
	}
}
