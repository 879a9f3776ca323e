// The host's part of the game on the stand-in engine: builds the menu and the levels in code, reads the
// player's touches as typed lines and runs the frames, 30 a second, on an 800 x 480 screen.
//   down ID X Y, move ID X Y, up ID   a finger put down, moved, lifted (X, Y pixels from the bottom left)
//   tap X Y                           a finger put down and lifted
//   back                              Android's back key
//   wait SECONDS                      frames with no change
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main() {
		// Report shows the menu's first frame before any line is read.
		Start();
		Report();
		string line;
		// Stops at the end of input or once a script has quit; every line, read or not, is
		// followed by a report.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (!Play(line)) {
				Console.WriteLine("can't read: " + line);
			}
			Report();
		}
	}

	public static void Start() {
		Screen.width = 800;
		Screen.height = 480;
		// Resets the engine's statics, so the tests can call Start again to begin afresh.
		Engine.quit = false;
		Engine.log.Clear();
		Engine.scenes["Menu"] = Menu;
		// Level(seconds, bay, barrier, delay): level 1 puts the barrier at x -10, off the bus's
		// line at x 0, and level 2 puts it at x 0, in the bus's way.
		Engine.scenes["1"] = () => Level(60, 60, -10, 0);
		Engine.scenes["2"] = () => Level(30, 30, 0, 50);
		Engine.Load("Menu");
		// One frame, so the scripts' Start and first OnGUI have run before the first report.
		Engine.Frame();
	}

	// Plays one typed line; false for a line it can't read.
	public static bool Play(string line) {
		// An empty or blank line gives no words, so w[0] throws IndexOutOfRangeException and the
		// line is refused.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w[0]) {
			case "down":
			case "move":
				Input.Press(int.Parse(w[1]), Number(w[2]), Number(w[3]));
				break;
			case "up":
				Input.Lift(int.Parse(w[1]));
				break;
			case "tap":
				// Finger -1 belongs to the tap. It is down for one frame and lifted in the next,
				// the frame in which GUI buttons see a press. With the frame after the switch, a
				// tap takes three frames.
				Input.Press(-1, Number(w[1]), Number(w[2]));
				Engine.Frame();
				Input.Lift(-1);
				Engine.Frame();
				break;
			case "back":
				// Only the frame at the end of this method reads the key, and Input.End then
				// clears it.
				Input.key = KeyCode.Escape;
				break;
			case "wait":
				// With the frame at the end, wait runs round(SECONDS * 30) frames and at least
				// one: wait 5 runs 149 here plus 1, and wait 0 runs only the last.
				for (int i = 1; i < Math.Round(Number(w[1]) / Engine.frameTime); i++) {
					Engine.Frame();
				}
				break;
			default:
				return false;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			return false;
		}
		Engine.Frame();
		return true;
	}

	/// <summary>
	/// Invariant culture, so 0.6 reads the same in any locale.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	// What the screen shows after the last frame, and in a level how the bus stands.
	public static string Show() {
		string s = "level " + Application.loadedLevelName + ": " + string.Join(" ", GUI.shown);
		// Find sees only active objects, so this names whichever menu page is showing.
		GameObject page = GameObject.Find("kamera1") ?? GameObject.Find("kamera2");
		GameObject otobus = GameObject.Find("otobus");
		if (page != null) {
			s += " | seen by " + page.name;
		}
		if (otobus != null) {
			Transform bus = otobus.transform;
			// Assumes the object tagged Finish holds a GUIText whenever the bus exists; Level
			// always makes one.
			s += " | countdown " + ((GUIText)GameObject.FindWithTag("Finish").GetComponent(typeof(GUIText))).text
				+ " | bus at " + bus.position + " heading " + bus.eulerAngles.y.ToString("0.0")
				+ " wheels " + GameObject.Find("lastik1").transform.localEulerAngles.y.ToString("0.0")
				+ " pitch " + ((AudioSource)otobus.GetComponent(typeof(AudioSource))).pitch.ToString("0.00");
		}
		return s;
	}

	static void Report() {
		foreach (string e in Engine.log) {
			Console.WriteLine(e);
		}
		Engine.log.Clear();
		Console.WriteLine(Show());
	}

	static GameObject Thing(string name, float x, float y, float z, float radius = 0, Transform parent = null) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		// With radius 0 no collider is added, so rays and contacts pass the object by.
		if (radius > 0) {
			o.AddComponent<Collider>().radius = radius;
		}
		return o;
	}

	// The menu: the main page in front of kamera1, the level page in front of kamera2; an object's name is what a tap on it does.
	static void Menu() {
		menuscript menu = Thing("menu", 0, 0, 0).AddComponent<menuscript>();
		menu.kamera1 = Thing("kamera1", 0, 0, 0).AddComponent<Camera>();
		menu.kamera2 = Thing("kamera2", 1000, 0, 0).AddComponent<Camera>();
		menu.kamera2.active = false;
		menu.reklam = new Texture("reklam");
		menu.carpi = new Texture("carpi");
		Thing("kilitler", 0, 0, 0).AddComponent<kilitayari>();
		// A tap maps to one world unit a pixel from the screen's centre: tap 100 90 on kamera1
		// aims at (-300, -150), object 42.
		Thing("41", 0, 0, 80, 50);
		Thing("42", -300, -150, 80, 50);
		Thing("44", 250, -150, 80, 50);
		Thing("45", -300, 150, 80, 50);
		Thing("46", 250, 150, 80, 50);
		Thing("1", 800, 0, 80, 50);
		Thing("2", 1000, 0, 80, 50);
		// k2 lies 20 nearer the camera than level 2's object at the same spot, so a ray meets k2
		// first.
		Thing("k2", 1000, 0, 60, 50);
		Thing("43", 1300, -150, 80, 50);
	}

	// A level: the bus heading for the bay ahead, an obstacle behind it, a barrier swinging across x, the seconds to park in.
	static void Level(int seconds, float bay, float barrier, int delay) {
		// The wheels and cameras hang under otobus, and the engine skips contacts within one root,
		// so they never touch the bus.
		GameObject otobus = Thing("otobus", 0, 0, 0, 0.6f);
		otobus.AddComponent<AudioSource>();
		hareket bus = otobus.AddComponent<hareket>();
		Transform t = otobus.transform;
		bus.lastik1 = Thing("lastik1", 1.2f, 0, 3, 0, t);
		bus.lastik3 = Thing("lastik3", -1.2f, 0, 3, 0, t);
		bus.sagonteker = Thing("sagonteker", 0, 0, 0, 0.5f, bus.lastik1.transform);
		bus.solonteker = Thing("solonteker", 0, 0, 0, 0.5f, bus.lastik3.transform);
		bus.sagarkateker = Thing("sagarkateker", 1.2f, 0, -3, 0.5f, t);
		bus.solarkateker = Thing("solarkateker", -1.2f, 0, -3, 0.5f, t);
		bus.silindir = Thing("silindir", 0, 0, -3, 0, t);
		bus.kamerakuresi = Thing("kamerakuresi", 0, 2, 0, 0, t);
		bus.sphere = Thing("sphere", 0, 0, 0, 0, bus.kamerakuresi.transform);
		bus.frenTexture = new Texture("frenTexture");
		bus.gazTexture = new Texture("gazTexture");
		bus.direksiyon = new Texture("direksiyon");
		bus.pause = new Texture("pause");
		bus.vites1 = new Texture("vites1");
		bus.vites2 = new Texture("vites2");
		bus.MenuSkin = new GUISkin();
		// a sensor where each wheel stands when the bus is parked
		Thing("park1", 1.2f, 0, bay + 3, 0.5f).AddComponent<parkcubuklari1>();
		Thing("park2", -1.2f, 0, bay + 3, 0.5f).AddComponent<parkcubuklari2>();
		Thing("park3", 1.2f, 0, bay - 3, 0.5f).AddComponent<parkcubuklari3>();
		Thing("park4", -1.2f, 0, bay - 3, 0.5f).AddComponent<parkcubuklari4>();
		// Behind the bus at the start, so driving backward meets it.
		Thing("obstacle", 0, 0, -10, 2);
		sarisiyahhareket arm = Thing("arm", barrier, 1, 15, 1).AddComponent<sarisiyahhareket>();
		// Post and hinge stand 3 to the left of the arm, the distance the arm keeps while it
		// swings.
		arm.anacisim = Thing("post", barrier - 3, 0, 15);
		arm.cisim = Thing("hinge", barrier - 3, 1, 15);
		arm.saniye = delay;
		GameObject countdown = Thing("countdown", 0, 0, 0);
		countdown.tag = "Finish";
		countdown.AddComponent<GUIText>().text = seconds.ToString();
	}
}
