// Stand-in for the Unity engine: its values and services, plainly, and Host, the engine's own part (frames,
// levels, input, messages) as hooks for the program that plays the levels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>
	/// Only Escape is defined here, unlike Unity's full key list, so no other key name parses.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition;
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
		/// <summary>
		/// The button number is ignored and one flag serves every button, unlike Unity, which
		/// tracks each button separately.
		/// </summary>
		public static bool GetMouseButton(int button) => Host.mouse;
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Host.next = name;
		}
		public static void Quit() {
			Console.WriteLine("Quit");
			Host.quit = true;
		}
		public static void OpenURL(string url) {
			Console.WriteLine("URL opened: " + url);
		}
	}

	// Kept in a small file in the working folder, so that a value set in one run is there in the next.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> Read() {
			return File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}
		public static int GetInt(string key) {
			return Read().TryGetValue(key, out int value) ? value : 0;
		}
		public static void SetInt(string key, int value) {
			Dictionary<string, int> all = Read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}
		public static void DeleteAll() {
			File.Delete(file);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		public static float time;
		/// <summary>
		/// Each frame here lasts a fixed 0.02 seconds, whereas Unity measures deltaTime anew every
		/// frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Host {
		// The code that lays out the level of each name, in place of the engine's scene files.
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static List<GameObject> roots = new List<GameObject>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool mouse, quit;
		internal static string next;
		internal static int frame;
		internal static List<(MonoBehaviour, string, int)> invokes = new List<(MonoBehaviour, string, int)>();
		internal static List<(GameObject, int)> destroys = new List<(GameObject, int)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal static int Frames(float seconds) => (int)Math.Round(seconds / Time.deltaTime);
		public static IEnumerable<GameObject> Tree(GameObject go) {
			return go.transform.children.SelectMany(child => Tree(child.gameObject)).Prepend(go);
		}
		public static List<GameObject> Objects() => roots.ToList().SelectMany(Tree).ToList();
		static List<MonoBehaviour> Scripts() {
			return Objects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}
		static bool Live(MonoBehaviour mb) => mb.gameObject.activeInHierarchy && !mb.gameObject.destroyed;

		// Calls the message by name on every script of the object that has it, as the engine does.
		public static void Send(GameObject go, string message, params object[] args) {
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) {
				if (!go.destroyed) Call(mb, message, args);
			}
		}
		static void Call(MonoBehaviour mb, string message, params object[] args) {
			MethodInfo method = mb.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null && method.GetParameters().Length == args.Length) {
				method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
		public static void Mouse(GameObject go, bool down) {
			mouse = down;
			Send(go, down ? "OnMouseDown" : "OnMouseUp");
		}

		public static void Frame() {
			frame++;
			Time.time = frame * Time.deltaTime;
			Begin();
			foreach (MonoBehaviour mb in Scripts()) {
				if (mb.started && Live(mb)) Call(mb, "Update");
			}
			foreach (var invoke in invokes.ToList()) {
				if (invoke.Item3 <= frame && invokes.Remove(invoke) && !invoke.Item1.gameObject.destroyed) Call(invoke.Item1, invoke.Item2);
			}
			// Triggers here come after Update and Invoke within the same frame, while Unity runs
			// them in its physics step before Update. Each pair is tested as boxes of the collider
			// size around the positions, with no scale or rotation.
			List<Collider2D> colliders = Objects().Where(go => go.activeInHierarchy).Select(go => go.GetComponent(typeof(Collider2D)) as Collider2D).Where(c => c != null).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					if (Math.Abs(a.transform.position.x - b.transform.position.x) < (a.size.x + b.size.x) / 2 &&
							Math.Abs(a.transform.position.y - b.transform.position.y) < (a.size.y + b.size.y) / 2) now.Add((a, b));
				}
			}
			foreach (var (a, b) in now) {
				string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				Send(a.gameObject, message, b);
				Send(b.gameObject, message, a);
			}
			foreach (var (a, b) in touching.Except(now)) {
				Send(a.gameObject, "OnTriggerExit2D", b);
				Send(b.gameObject, "OnTriggerExit2D", a);
			}
			touching = now;
			foreach (var destroy in destroys.ToList()) {
				if (destroy.Item2 <= frame && destroys.Remove(destroy)) DestroyNow(destroy.Item1);
			}
			keys.Clear();
			if (next != null) {
				roots.ToList().ForEach(DestroyNow);
				string level = next;
				next = null;
				invokes.Clear();
				destroys.Clear();
				touching.Clear();
				Console.WriteLine("level loaded: " + level);
				levels[level]();
				Begin();
			}
		}
		// Awake when an object is first active, and Start once before the first Update.
		static void Begin() {
			foreach (MonoBehaviour mb in Scripts()) {
				if (!mb.awoken && Live(mb)) { mb.awoken = true; Call(mb, "Awake"); }
			}
			foreach (MonoBehaviour mb in Scripts()) {
				if (mb.awoken && !mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
			}
		}
		static void DestroyNow(GameObject go) {
			if (go.destroyed) return;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform); else roots.Remove(go);
			foreach (GameObject g in Tree(go).ToList()) {
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>()) {
					if (mb.awoken) Call(mb, "OnDestroy");
				}
				g.destroyed = true;
			}
		}
	}
}
