// The console host: plays Unity's part. Loads the first scene, then runs one command a line from
// standard input (DESIGN.md lists them), each for at least one frame, and saves PlayerPrefs when
// input ends.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	private const string usage = "commands: touch NAME | release [NAME] | key CODE | connect NAME | disconnect | enter NAME | wait SECONDS | look";

	public static void Main(string[] args) {
		// With no argument the host starts at "freshPlay", the level Scenes builds with only a
		// freshPlayScreen.
		Open(args.Length > 0 ? args[0] : "freshPlay");
		string line;
		while ((line = Console.ReadLine()) != null) {
			Run(line);
		}
		// PlayerPrefs only reach the file on Save, so values the game set without saving would
		// otherwise be lost when the process ends.
		PlayerPrefs.Save();
	}

	public static void Open(string levelName) {
		// Engine.Load calls sceneLoader, so it must be set first. Later loads that
		// Application.LoadLevel queues go through the same loader at the end of a frame, and each
		// one prints its level name.
		Engine.sceneLoader = name => { Console.WriteLine("level " + name); Scenes.Build(name); };
		Engine.Load(levelName);
	}

	public static GameObject Find(string name) {
		// Returns the first object with that exact name, or null if there is none.
		return Engine.objects.Find(o => o.name == name);
	}

	public static void Run(string line) {
		// A count of two keeps a name with spaces whole: "enter key basket" gives the command
		// "enter" and the argument "key basket". The argument can keep leading spaces, so it is
		// trimmed below.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words[1].Trim() : null;
		GameObject target = argument == null ? null : Find(argument);
		GUITexture button = target == null ? null : target.GetComponent<GUITexture>();
		int frames = 1;
		bool look = false;
		KeyCode key;
		float seconds;
		// A command whose when-guard fails falls through to default, so "touch Nowhere" or "wait
		// soon" prints the usage text but still runs its one frame.
		switch (words.Length == 0 ? "" : words[0]) {
			case "touch" when button != null:
				Engine.touches.Add(new Touch { position = button.pixelInset.center, phase = TouchPhase.Began });
				break;
			case "release":
				// With no name, or an unknown one, the release lands at (-1, -1), below and left
				// of every inset Scenes lays out. A pressed language button is then released
				// without being chosen.
				Engine.touches.Add(new Touch { position = button == null ? new Vector2(-1f, -1f) : button.pixelInset.center, phase = TouchPhase.Ended });
				break;
			// Enum.TryParse takes a member name such as JoystickButton14 or a plain number. A
			// missing argument fails and prints usage.
			case "key" when Enum.TryParse(argument, out key):
				Engine.keysDown.Add(key);
				break;
			case "connect" when argument != null:
				Engine.joystickNames = new[] { argument };
				break;
			case "disconnect":
				Engine.joystickNames = new string[0];
				break;
			case "enter" when target != null:
				// A trigger comes after the scene's Awake, so the player walks in during a frame.
				Engine.Frame();
				// The tutorial's player object carries this tag, and its Collider is sent as the
				// trigger's argument.
				target.SendMessage("OnTriggerEnter", GameObject.FindWithTag("CharCtrl_dodo").GetComponent<Collider>());
				break;
			case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
				// Frames are counted at the unscaled 1/30 s, so a wait still advances while
				// timeScale is 0. For example, "wait 0.5" runs 15 frames, and "wait 0.01" rounds
				// to 0 and is raised to 1.
				frames = Math.Max(1, (int)Math.Round(seconds / Engine.frameTime));
				break;
			case "look":
				look = true;
				break;
			default:
				Console.WriteLine(usage);
				break;
		}
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
		// Printing after the frames shows the state once this line's input has been handled.
		if (look) Look();
	}

	/// <summary>Prints the level, then each active object and the state of its components.</summary>
	private static void Look() {
		Console.WriteLine("in level " + Application.loadedLevelName);
		foreach (GameObject o in Engine.objects) {
			if (!o.activeInHierarchy) continue;
			string text = "  " + o.name;
			foreach (Component c in o.components) {
				text += " | " + c.GetType().Name + Describe(c);
			}
			Console.WriteLine(text);
		}
	}

	private static string Describe(Component c) {
		string state = "";
		// Each later type test overwrites the earlier text, so only the last matching type is
		// shown, plus the disabled mark.
		if (c is Transform t) state = " position " + t.position + " scale " + t.localScale;
		if (c is GUITexture g) state = " alpha " + g.color.a.ToString("F2", CultureInfo.InvariantCulture);
		if (c is TextMesh m) state = " \"" + m.text + "\"";
		if (c is ParticleSystem p) state = p.isPlaying ? " playing" : " stopped";
		if (c is AudioSource a) state = (a.isPlaying ? " playing" : " stopped") + (a.mute ? " muted" : "");
		if (c is Animation anim) state = anim.isPlaying ? " playing " + anim.playing : " stopped";
		if (c is Behaviour b && !b.enabled) state += " (disabled)";
		return state;
	}
}
