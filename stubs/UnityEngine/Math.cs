// A plain stand-in for the Unity engine, not the engine: vectors, rotations, colours, Mathf and
// Random, computed for real from what the scripts in src/ call.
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

		public static Vector2 right => new Vector2(1, 0);

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

		/// <summary>
		/// Prints one or two decimals as needed, where Unity's Vector2.ToString prints a fixed
		/// number of decimals.
		/// </summary>
		public override string ToString() => $"({x:0.0#}, {y:0.0#})";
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

		/// <summary>
		/// Likewise one or two decimals, unlike Unity's fixed-decimal output.
		/// </summary>
		public override string ToString() => $"({x:0.0#}, {y:0.0#}, {z:0.0#})";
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

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>The rotation of angle radians about the normalised axis.</summary>
		public static Quaternion AxisAngle(Vector3 axis, float angle)
		{
			float length = System.MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float s = System.MathF.Sin(angle / 2) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, System.MathF.Cos(angle / 2));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public override string ToString() => $"({x:0.0##}, {y:0.0##}, {z:0.0##}, {w:0.0##})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);

		public static int RoundToInt(float f) => (int)System.MathF.Round(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);

		/// <summary>A number from min to max, both included.</summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / 0x1000000;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}
}
