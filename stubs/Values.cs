// Stand-in for Unity's engine (UnityEngine), not Unity itself: the values and static services that
// the game's scripts call. Engine.cs holds the state that the host reads and sets.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : this; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion Turn (Vector3 axis, float degrees) {
			float half = degrees * (float) Math.PI / 360, s = (float) Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float) Math.Cos(half));
		}

		/// <summary>Turns z degrees about z, then x about x, then y about y, as Unity does.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return Turn(Vector3.up, y) * Turn(new Vector3(1, 0, 0), x) * Turn(Vector3.forward, z);
		}

		/// <summary>Forward along the direction, up kept as near world up as it can be.</summary>
		public static Quaternion LookRotation (Vector3 forward) {
			Vector3 f = forward.normalized;
			if (f.magnitude == 0) return identity;
			return Turn(Vector3.up, (float) (Math.Atan2(f.x, f.z) * 180 / Math.PI)) * Turn(new Vector3(1, 0, 0), (float) (-Math.Asin(f.y) * 180 / Math.PI));
		}

		/// <summary>From a towards b by t (0 to 1), along the shorter way.</summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Math.Max(0, Math.Min(1, t));
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			float n = (float) Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }

		public override string ToString () {
			return FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
		}
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.Key == key; }
	}

	public static class GUI {
		/// <summary>True once, for the click that the host has pending on this label.</summary>
		public static bool Button (Rect position, string text) {
			if (Engine.Button != text) return false;
			Engine.Button = null;
			return true;
		}
	}

	public static class Screen {
		public static int width = 800;
	}

	public static class Time {
		/// <summary>The frame's time × timeScale.</summary>
		public static float deltaTime;
		public static float timeScale = 1;
		internal static float time;
	}

	public static class Application {
		/// <summary>The scene ends at the end of the frame, and the host builds the level.</summary>
		public static void LoadLevel (string name) {
			Engine.Log.Add("LoadLevel " + name);
			Engine.Level = name;
		}

		public static void LoadLevel (int index) {
			LoadLevel(index.ToString());
		}

		/// <summary>Opens nothing.</summary>
		public static void OpenURL (string url) {
			Engine.Log.Add("OpenURL " + url);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range (int min, int max) { return random.Next(min, max); }
	}
}
