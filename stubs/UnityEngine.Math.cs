// Stand-in for the Unity engine's math types (namespace UnityEngine), not the engine itself: only the
// members that the game's scripts call.
using System.Globalization;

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

		public override string ToString () => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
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

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString () => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	/// <summary>Keeps the angles it is given.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public static class Mathf
	{
		/// <summary>t is clamped to 0..1.</summary>
		public static float Lerp (float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max) => source.Next(min, max);

		/// <summary>max is included.</summary>
		public static float Range (float min, float max) => min + (max - min) * (source.Next(0, (1 << 24) + 1) / (float)(1 << 24));
	}
}
