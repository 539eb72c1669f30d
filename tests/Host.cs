using UnityEngine;
using Xunit;

// The engine state is static, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a scene the way the console host does.</summary>
public static class Host {
	public const int Pause = 0, Up = 4, Right = 5, Down = 6, L1 = 8, B = 13, A = 14;

	/// <summary>Opens a scene with empty PlayerPrefs, no controller and normal time.</summary>
	public static void Open(string scene) {
		PlayerPrefs.DeleteAll();
		Engine.joystickNames = new string[0];
		Time.timeScale = 1f;
		Program.Open(scene);
	}

	public static void Run(params string[] commands) {
		foreach (string command in commands) Program.Run(command);
	}

	public static void Keys(params int[] buttons) {
		foreach (int button in buttons) Program.Run("key JoystickButton" + button);
	}

	public static T Get<T>(string name) where T : Component { return Program.Find(name).GetComponent<T>(); }
	public static bool Pressed(string name) { return Program.Find(name).transform.localScale.x < 1f; }
	public static bool Shown(string name) { return Program.Find(name).activeInHierarchy; }
	public static string Level { get { return Application.loadedLevelName; } }
}
