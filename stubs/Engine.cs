// Stand-in for the Unity engine (not Unity's code): objects, components and the frame loop that calls
// the scripts, with only the members that the scripts and the start call. No store or device is here:
// opened pages and quitting are kept in Engine.log and Engine.quit for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}
		/// <summary>
		/// Unity calls a new component's Awake at once; this stub calls Awake only in Load, and
		/// only for the components present then.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public static GameObject Find(string name) => Engine.objects.Find(o => o.active && o.name == name);
		public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.active && o.tag == tag);
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public bool active {
			get => gameObject.active;
			set => gameObject.active = value;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public AudioSource audio => (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		public void InvokeRepeating(string method, float delay, float rate) => Engine.timers.Add(new Engine.Timer { behaviour = this, method = method, next = Engine.clock + delay, rate = rate });
		public void CancelInvoke(string method) => Engine.timers.RemoveAll(t => t.behaviour == this && t.method == method);

		// Calls the script's method of that name, if it has one; what it throws is logged, as in Unity.
		internal void Send(string method, params object[] args) {
			try {
				GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
			}
			catch (TargetInvocationException e) {
				Engine.log.Add("error: " + e.InnerException.GetType().Name + " in " + GetType().Name + "." + method);
			}
		}
	}

	public class AudioSource : Component {
		public float pitch = 1;
	}

	public class GUIText : Component {
		public string text = "";
	}

	// Colliders are spheres: a radius round their object's position.
	public class Collider : Component {
		public float radius;
	}

	public class Camera : Component {
		// A straight ray along the camera's forward, moved by the point's distance from the screen's centre (a world unit a pixel).
		public Ray ScreenPointToRay(Vector3 point) {
			N.Quaternion turn = transform.rotation.q;
			N.Vector3 offset = new N.Vector3(point.x - Screen.width / 2f, point.y - Screen.height / 2f, 0);
			return new Ray { origin = (N.Vector3)transform.position + N.Vector3.Transform(offset, turn), direction = N.Vector3.Transform(N.Vector3.UnitZ, turn) };
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// The nearest collider that the ray meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			foreach (Collider c in Engine.Active<Collider>()) {
				N.Vector3 toCentre = (N.Vector3)c.transform.position - ray.origin;
				float along = N.Vector3.Dot(toCentre, ray.direction);
				float distance = along - MathF.Sqrt(c.radius * c.radius - toCentre.LengthSquared() + along * along);
				if (distance >= 0 && distance <= maxDistance) {   // false for a miss, whose root is NaN
					maxDistance = distance;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) => Engine.next = name;
		public static void OpenURL(string url) => Engine.log.Add("opened " + url);
		public static void Quit() {
			Engine.log.Add("quit");
			Engine.quit = true;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		public static int width, height;
	}

	// The host's side: the scenes it builds by name, what happened, and what Unity does for the scripts each frame.
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<string> log = new List<string>();
		public static bool quit;
		public static float frameTime = 1f / 30;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static double clock;
		internal static string next;
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		internal class Timer {
			public MonoBehaviour behaviour;
			public string method;
			public double next;
			public float rate;
		}

		public static void Load(string name) {
			objects.Clear();
			timers.Clear();
			contacts.Clear();
			Input.fingers.Clear();
			Application.loadedLevelName = name;
			scenes[name]();
			foreach (MonoBehaviour b in Active<MonoBehaviour>()) {
				b.Send("Awake");
			}
			log.Add("loaded " + name);
		}

		public static void Frame() {
			Time.deltaTime = frameTime * Time.timeScale;
			Input.Begin();
			foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => !b.started)) {
				b.started = true;
				b.Send("Start");
			}
			foreach (MonoBehaviour b in Active<MonoBehaviour>()) {
				b.Send("Update");
			}
			clock += Time.deltaTime;
			foreach (Timer t in timers.ToList()) {
				while (t.next <= clock && timers.Contains(t)) {
					t.next += t.rate;
					t.behaviour.Send(t.method);
				}
			}
			Contacts();
			GUI.shown.Clear();
			foreach (MonoBehaviour b in Active<MonoBehaviour>()) {
				GUIUtility.angle = 0;
				b.Send("OnGUI");
			}
			Input.End();
			if (next != null) {
				string name = next;
				next = null;
				if (scenes.ContainsKey(name)) {
					Load(name);
				}
				else {
					log.Add("error: Level '" + name + "' couldn't be loaded");
				}
			}
		}

		// The components of that type on active objects, as they stand now.
		internal static List<T> Active<T>() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToList();

		// Colliders of different root objects that stop or begin overlapping tell the behaviours of both, the ones that stop first.
		static void Contacts() {
			// Unity sends trigger messages only where a collider is a trigger and one side has a
			// Rigidbody; this stub needs neither, so any overlapping spheres count.
			List<Collider> all = Active<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++) {
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					if (a.transform.root != b.transform.root && N.Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius) {
						now.Add((a, b));
					}
				}
			}
			foreach ((Collider a, Collider b) in contacts.Except(now).ToList()) {
				Tell(a, b, "OnTriggerExit");
			}
			foreach ((Collider a, Collider b) in now.Except(contacts).ToList()) {
				Tell(a, b, "OnTriggerEnter");
			}
			contacts = now;
		}

		static void Tell(Collider a, Collider b, string message) {
			foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>()) {
				m.Send(message, b);
			}
			foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>()) {
				m.Send(message, a);
			}
		}
	}
}
