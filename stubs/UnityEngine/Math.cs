// A stand-in for the Unity engine: vectors, rotations (left-handed, Euler order Z, X, Y, degrees) and numbers.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		/// <summary>
		/// These are writable static fields here, while Unity exposes up, down, left, right and
		/// forward as read-only properties, so a script assigning one would change it for every
		/// later use.
		/// </summary>
		public static Vector3 up = new Vector3(0, 1, 0), down = new Vector3(0, -1, 0), left = new Vector3(-1, 0, 0),
			right = new Vector3(1, 0, 0), forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public float magnitude => MathF.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude == 0 ? this : this * (1 / magnitude);
		public void Normalize() => this = normalized;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static float Angle(Vector3 a, Vector3 b) => MathF.Acos(Math.Clamp(Dot(a.normalized, b.normalized), -1, 1)) * Mathf.Rad2Deg;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Quaternion
	{
		N.Quaternion q;
		public static Quaternion identity = new Quaternion { q = N.Quaternion.Identity };

		static N.Vector3 V(Vector3 v) => new N.Vector3(v.x, v.y, v.z);

		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };

		public static Quaternion Euler(Vector3 angles) => Euler(angles.x, angles.y, angles.z);

		public static Vector3 operator *(Quaternion r, Vector3 v)
		{
			var t = N.Vector3.Transform(V(v), r.q);
			return new Vector3(t.X, t.Y, t.Z);
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, r = this * Vector3.right, u = this * Vector3.up;
				float x = MathF.Atan2(-f.y, MathF.Sqrt(f.x * f.x + f.z * f.z));
				return MathF.Abs(f.y) > 0.9999f ? Degrees(x, MathF.Atan2(-r.z, r.x), 0) : Degrees(x, MathF.Atan2(f.x, f.z), MathF.Atan2(r.y, u.y));
			}
		}

		static Vector3 Degrees(float x, float y, float z) =>
			new Vector3((x * Mathf.Rad2Deg + 360) % 360, (y * Mathf.Rad2Deg + 360) % 360, (z * Mathf.Rad2Deg + 360) % 360);

		// z along forward, y as near to upwards as it can be
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			var f = N.Vector3.Normalize(V(forward));
			var r = N.Vector3.Cross(V(upwards), f);
			if (r == N.Vector3.Zero) return identity;
			r = N.Vector3.Normalize(r);
			var u = N.Vector3.Cross(f, r);
			return new Quaternion { q = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)) };
		}

		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegrees)
		{
			float angle = MathF.Acos(MathF.Min(MathF.Abs(N.Quaternion.Dot(from.q, to.q)), 1)) * 2 * Mathf.Rad2Deg;
			return angle == 0 ? to : new Quaternion { q = N.Quaternion.Slerp(from.q, to.q, MathF.Min(1, maxDegrees / angle)) };
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f, Deg2Rad = 0.017453292f;
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int seed { set => random = new System.Random(value); }
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}
