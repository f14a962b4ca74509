// Stands in for the Unity engine: its value types, enums and attributes, with the maths handed on to
// System.Numerics. Only what the scripts of src/ and the host side use.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// The menu name is dropped here, whereas Unity keeps it in the attribute's componentMenu
	/// property.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		internal N.Vector3 N => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		Quaternion(N.Quaternion q) { this.q = q; }
		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);
		const float Rad = MathF.PI / 180;

		/// <summary>Turns z degrees about z, then x about x, then y about y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));

		public static Quaternion LookRotation(Vector3 forward)
		{
			var z = forward.N;
			if (z.LengthSquared() == 0) return identity;
			z = N.Vector3.Normalize(z);
			var x = N.Vector3.Cross(N.Vector3.UnitY, z);
			x = x.LengthSquared() == 0 ? N.Vector3.UnitX : N.Vector3.Normalize(x);
			var y = N.Vector3.Cross(z, x);
			var m = new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
		public static Vector3 operator *(Quaternion a, Vector3 v) => Vector3.From(N.Vector3.Transform(v.N, a.q));

		/// <summary>The Euler angles in degrees, each in [0, 360).</summary>
		public Vector3 eulerAngles
		{
			get
			{
				var f = this * new Vector3(0, 0, 1);
				var r = this * new Vector3(1, 0, 0);
				var u = this * new Vector3(0, 1, 0);
				float Deg(float radians) => ((radians / Rad) % 360 + 360) % 360;
				return new Vector3(Deg(MathF.Asin(Math.Clamp(-f.y, -1, 1))), Deg(MathF.Atan2(f.x, f.z)), Deg(MathF.Atan2(r.y, u.y)));
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);

		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
				from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public struct Touch
	{
		public TouchPhase phase;
		public int fingerId;
		public Vector2 position;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>
	/// DontRequireReceiver is 0 here, while in Unity it is 1, after RequireReceiver.
	/// </summary>
	public enum SendMessageOptions { DontRequireReceiver }
	/// <summary>
	/// Ended is 1 here, where Unity numbers it 3, after Moved and Stationary.
	/// </summary>
	public enum TouchPhase { Began, Ended }
	/// <summary>
	/// Return and W are 0 and 1 here, where Unity gives them 13 and 119.
	/// </summary>
	public enum KeyCode { Return, W }
	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4 }
}
