// Stand-in for the Unity player: its loop (Engine.Frame), time, input, level loading and
// PlayerPrefs. Only the members that src/, play/ and tests/ call. The host (play/) sets
// sceneLoader and the input of each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frameTime = 1f / 30f;
		public static Action<string> sceneLoader;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static string[] joystickNames = new string[0];

		internal class Routine { public IEnumerator body; public int frame; public float due; }
		internal class Invocation { public MonoBehaviour target; public string methodName; public float due; }
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pendingLevel;
		private static int frameCount;

		/// <summary>Drops every object, coroutine and Invoke, then has the host build the level.</summary>
		public static void Load(string levelName) {
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			pendingLevel = null;
			Application.loadedLevelName = levelName;
			sceneLoader(levelName);
		}

		/// <summary>One frame of 1/30 s, in the order that DESIGN.md gives.</summary>
		public static void Frame() {
			frameCount++;
			// Every frame lasts exactly 1/30 s scaled by timeScale, unlike Unity, where deltaTime
			// follows the measured time of each frame.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour b) behaviours.Add(b);
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				// Awake waits for the next Frame and also runs on inactive objects, unlike Unity,
				// which calls it as soon as a component is added to an active object, or when an
				// inactive object is first activated.
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			}
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
			}
			// A small margin keeps float sums of 1/30 from missing a due time by one frame.
			foreach (Routine r in routines.ToArray()) {
				if (r.frame < frameCount && Time.time >= r.due - 0.0001f) Step(r);
			}
			foreach (Invocation i in invokes.ToArray()) {
				if (Time.time >= i.due - 0.0001f) { invokes.Remove(i); Call(i.target, i.methodName); }
			}
			touches.Clear();
			keysDown.Clear();
			if (pendingLevel != null) Load(pendingLevel);
		}

		internal static void StartRoutine(IEnumerator body) {
			Routine r = new Routine { body = body };
			routines.Add(r);
			Step(r);
		}

		private static void Step(Routine r) {
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frameCount;
			r.due = Time.time + (wait == null ? 0f : wait.seconds);
		}

		/// <summary>Finds a method by name, private ones too, and calls it if it is there.</summary>
		internal static void Call(object target, string methodName, object value = null) {
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}

	public static class Time {
		public static float deltaTime, time;
		public static float timeScale = 1f;
	}

	public static class Application {
		public static string loadedLevelName = "";
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	/// <summary>
	/// Only two phases exist here. Unity's TouchPhase also has Moved, Stationary and Canceled.
	/// </summary>
	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode {
		None = 0,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4,
		JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
		JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13, JoystickButton14,
		JoystickButton15
	}

	public static class Input {
		public static Touch[] touches { get { return Engine.touches.ToArray(); } }
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
		public static string[] GetJoystickNames() { return Engine.joystickNames; }
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, one key=value a line.</summary>
	public static class PlayerPrefs {
		private const string path = "PlayerPrefs.txt";
		private static Dictionary<string, string> prefs;

		private static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string>();
					if (File.Exists(path)) {
						foreach (string line in File.ReadAllLines(path)) {
							int split = line.IndexOf('=');
							if (split > 0) prefs[line.Substring(0, split)] = line.Substring(split + 1);
						}
					}
				}
				return prefs;
			}
		}

		public static void SetInt(string key, int value) { Prefs[key] = value.ToString(); }
		public static int GetInt(string key, int defaultValue) {
			int value;
			return Prefs.ContainsKey(key) && int.TryParse(Prefs[key], out value) ? value : defaultValue;
		}
		public static void SetString(string key, string value) { Prefs[key] = value; }
		public static string GetString(string key, string defaultValue) {
			return Prefs.ContainsKey(key) ? Prefs[key] : defaultValue;
		}
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteAll() { Prefs.Clear(); }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in Prefs) lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Screen {
		public static int width = 1136, height = 640;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
