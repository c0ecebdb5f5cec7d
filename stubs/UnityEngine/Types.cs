// Stand-in for Unity's value types: only the members that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public override string ToString() { return string.Format("({0:0.###}, {1:0.###})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public Vector3 normalized
		{
			get
			{
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				return length > 1e-5f ? this * (1 / length) : zero;
			}
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Equality here is exact, component by component, whereas Unity's == treats nearly equal
		/// vectors as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	/// <summary>
	/// Holds the Euler angles it was made from, and turns a vector as Unity does: about z, then x,
	/// then y.
	/// </summary>
	public struct Quaternion
	{
		float x, y, z;
		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion q;
			q.x = x;
			q.y = y;
			q.z = z;
			return q;
		}

		/// <summary>
		/// Only vectors can be turned; two rotations cannot be combined, as Unity's Quaternion *
		/// Quaternion does.
		/// </summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double c = Math.Cos(q.z * Math.PI / 180), s = Math.Sin(q.z * Math.PI / 180);
			v = new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
			c = Math.Cos(q.x * Math.PI / 180);
			s = Math.Sin(q.x * Math.PI / 180);
			v = new Vector3(v.x, (float)(v.y * c - v.z * s), (float)(v.y * s + v.z * c));
			c = Math.Cos(q.y * Math.PI / 180);
			s = Math.Sin(q.y * Math.PI / 180);
			return new Vector3((float)(v.x * c + v.z * s), v.y, (float)(v.z * c - v.x * s));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString() { return string.Format("(x {0:0.#}, y {1:0.#}, {2:0.#} x {3:0.#})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}
}
