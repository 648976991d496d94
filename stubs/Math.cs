// Stand-in for the Unity engine, not the engine: the vector and rotation math that the scripts call.
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 forward => new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		internal Vector3(Numerics.Vector3 v) : this(v.X, v.Y, v.Z) { }

		internal Numerics.Vector3 value => new Numerics.Vector3(x, y, z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.value + b.value);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.value - b.value);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.value * d);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		internal Numerics.Quaternion value;

		Quaternion(Numerics.Quaternion value) { this.value = value; }

		public static Quaternion Euler(float x, float y, float z) => new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(Numerics.Quaternion.Slerp(a.value, b.value, System.Math.Clamp(t, 0, 1)));

		public static Quaternion Inverse(Quaternion rotation) => new Quaternion(Numerics.Quaternion.Inverse(rotation.value));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

		public static Vector3 operator *(Quaternion rotation, Vector3 point) => new Vector3(Numerics.Vector3.Transform(point.value, rotation.value));

		const float Deg2Rad = System.MathF.PI / 180;
	}
}
