// Stand-in for the Unity engine (not Unity's code): touches, keys and the immediate-mode GUI, with only
// the members that the scripts and the start call. There is no renderer: what the GUI shows in a frame
// is kept in GUI.shown for the host to print.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal class Finger {
			public Vector2 position, last;
			public int id;
			public bool seen, lifted;
		}
		internal static Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];

		// The key the host presses for the next frame.
		public static KeyCode? key;
		public static bool GetKeyDown(KeyCode k) => key == k;

		// The host puts a finger down at a point, or moves it there.
		public static void Press(int finger, float x, float y) {
			if (!fingers.ContainsKey(finger)) {
				fingers[finger] = new Finger { id = finger, last = new Vector2(x, y) };
			}
			fingers[finger].position = new Vector2(x, y);
		}
		public static void Lift(int finger) {
			if (fingers.ContainsKey(finger)) {
				fingers[finger].lifted = true;
			}
		}

		internal static void Begin() {
			touches = fingers.Values.Select(f => new Touch { fingerId = f.id, position = f.position, phase = !f.seen ? TouchPhase.Began : f.lifted ? TouchPhase.Ended : f.position.x != f.last.x || f.position.y != f.last.y ? TouchPhase.Moved : TouchPhase.Stationary }).ToArray();
		}
		internal static void End() {
			foreach (int id in fingers.Keys.ToList()) {
				Finger f = fingers[id];
				if (f.seen && f.lifted) {
					fingers.Remove(id);
				}
				f.seen = true;
				f.last = f.position;
			}
			key = null;
		}
	}

	public enum ScaleMode { StretchToFill }

	// A blank placeholder for an image: only its name.
	public class Texture {
		public string name;
		public Texture(string name) { this.name = name; }
	}

	public class GUISkin {
	}

	// GUI rectangles count y from the top of the screen.
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class GUIUtility {
		internal static float angle;
		public static void RotateAroundPivot(float angle, Vector2 pivot) => GUIUtility.angle += angle;
	}

	public static class GUI {
		public static GUISkin skin;
		public static List<string> shown = new List<string>();

		public static void Box(Rect position, string text) => Show(text);
		public static void Label(Rect position, string text) => Show(text);
		public static bool Button(Rect position, string text) {
			Show(text);
			return Pressed(position);
		}
		public static bool Button(Rect position, Texture image) {
			Show("[" + image.name + "]");
			return Pressed(position);
		}
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			Show("[" + image.name + (GUIUtility.angle == 0 ? "" : " turned " + GUIUtility.angle) + "]");
		}

		static void Show(string text) {
			if (text != "") {
				shown.Add(text);
			}
		}
		// True in the frame in which a touch ends inside the rectangle.
		static bool Pressed(Rect r) => Input.touches.Any(t => t.phase == TouchPhase.Ended && t.position.x >= r.x && t.position.x < r.x + r.width && Screen.height - t.position.y >= r.y && Screen.height - t.position.y < r.y + r.height);
	}
}
