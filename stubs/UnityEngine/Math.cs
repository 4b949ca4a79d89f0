// A plain stand-in for the Unity engine: vectors and rotations, worked out with System.Numerics.
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		/// <summary>
		/// Internal here, while Unity's magnitude is public.
		/// </summary>
		internal float magnitude { get { return ((N.Vector3)this).Length(); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public override string ToString ()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion (N.Quaternion q) { this.q = q; }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// The rotation that turns forward (z) to the given direction, with y toward upwards.
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -(N.Vector3)forward, upwards)));
		}

		/// <summary>
		/// Takes radians, as System.Numerics does, where Unity's AngleAxis takes degrees.
		/// </summary>
		internal static Quaternion AngleAxis (float radians, Vector3 axis)
		{
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), radians));
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) { return N.Vector3.Transform(point, rotation.q); }
		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }

		public override string ToString ()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", q.X, q.Y, q.Z, q.W);
		}
	}
}
