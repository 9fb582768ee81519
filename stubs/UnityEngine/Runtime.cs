// Stand-in for the Unity engine (not Unity's code): time, screen, input, saved preferences, the
// log, level loading and the two assets that the scripts load. EngineHost sets what the engine
// would set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }

		public Vector2 deltaPosition { get; set; }
	}

	// Only the left mouse button (0) is modelled.
	public static class Input
	{
		internal static bool down;
		internal static bool held;
		internal static bool up;
		internal static Vector3 lastMousePosition;

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && up;
		}

		// "Mouse X" and "Mouse Y": the mouse's move since the last frame, at Unity's default
		// sensitivity of 0.1.
		public static float GetAxis (string axisName)
		{
			Vector3 move = mousePosition - lastMousePosition;
			return axisName == "Mouse X" ? move.x * 0.1f : axisName == "Mouse Y" ? move.y * 0.1f : 0f;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	// No scene is loaded: the level asked for is recorded and logged.
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Debug.Log ("LoadLevel " + name);
		}
	}

	// Blank placeholders: "Bullet", a prefab with a Rigidbody kept out of the scene, and "Gun",
	// an audio clip; any other path is not there.
	public static class Resources
	{
		static GameObject bullet;
		static AudioClip gun;

		public static Object Load (string path)
		{
			if (path == "Bullet") {
				if (bullet == null) {
					bullet = new GameObject ("Bullet", false, true);
					bullet.AddComponent<Rigidbody> ();
				}
				return bullet;
			}
			if (path == "Gun") {
				return gun ?? (gun = new AudioClip { name = "Gun" });
			}
			return null;
		}
	}
}
