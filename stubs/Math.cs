// Stand-in for the Unity engine (not Unity's code): vectors, rotations and transforms, with only the
// members that the scripts and the start call. Rotations are handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine {
	/// <summary>
	/// Unity's vectors, Euler angles and parented poses, with each world position and rotation
	/// worked out afresh from the chain of parents on every read.
	/// </summary>
	public enum Space { World, Self }

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public struct Quaternion {
		internal N.Quaternion q;
		internal Quaternion(N.Quaternion q) { this.q = q; }

		// Unity's Euler angles: turned round Z, then X, then Y; read back within 0..360.
		public Vector3 eulerAngles {
			get {
				N.Vector3 forward = N.Vector3.Transform(N.Vector3.UnitZ, q), right = N.Vector3.Transform(N.Vector3.UnitX, q), up = N.Vector3.Transform(N.Vector3.UnitY, q);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.Y, -1, 1))), Degrees(MathF.Atan2(forward.X, forward.Z)), Degrees(MathF.Atan2(right.Y, up.Y)));
			}
			set { q = Euler(value); }
		}

		internal static N.Quaternion Euler(Vector3 e) => N.Quaternion.CreateFromYawPitchRoll(e.y * Mathf.Deg2Rad, e.x * Mathf.Deg2Rad, e.z * Mathf.Deg2Rad);

		static float Degrees(float radians) {
			float d = radians / Mathf.Deg2Rad % 360;
			return d < 0 ? (d + 360) % 360 : d;
		}
	}

	public static class Mathf {
		public const float Deg2Rad = MathF.PI / 180;
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
		public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
	}

	// A pose in the scene: a child's world pose follows its parent's.
	public class Transform {
		/// <summary>
		/// Setting parent here keeps the local position, so the world position moves, unlike Unity,
		/// which keeps the world position; nor is there any scale, which Unity's world position
		/// includes.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		internal N.Quaternion localRotation = N.Quaternion.Identity;

		internal Transform root => parent == null ? this : parent.root;
		N.Quaternion world => parent == null ? localRotation : parent.world * localRotation;
		N.Quaternion toLocal => parent == null ? N.Quaternion.Identity : N.Quaternion.Inverse(parent.world);

		public Vector3 position {
			get => parent == null ? localPosition : (N.Vector3)parent.position + N.Vector3.Transform(localPosition, parent.world);
			set => localPosition = N.Vector3.Transform((N.Vector3)value - (parent == null ? N.Vector3.Zero : parent.position), toLocal);
		}
		public Quaternion rotation {
			get => new Quaternion(world);
			set => localRotation = toLocal * value.q;
		}
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 localEulerAngles {
			get => new Quaternion(localRotation).eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public void Rotate(Vector3 angles, Space space = Space.Self) {
			N.Quaternion turn = Quaternion.Euler(angles);
			localRotation = space == Space.Self ? localRotation * turn : toLocal * turn * world;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * Mathf.Deg2Rad);
			position = (N.Vector3)point + N.Vector3.Transform((N.Vector3)position - point, turn);
			rotation = new Quaternion(turn * world);
		}
		public void Translate(Vector3 translation, Space space) {
			position = (N.Vector3)position + (space == Space.Self ? N.Vector3.Transform(translation, world) : translation);
		}
	}
}
