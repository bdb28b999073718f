// Stand-in for Unity's static services: Time, Input (touches and mouse, set by the host for one
// frame), PlayerPrefs (kept in memory for the run), Application (scene loading and URLs) and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		static Touch[] touches = new Touch[0];
		static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		/// <summary>
		/// Only button 0 can report a press or release here, unlike Unity, which also reports the
		/// right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && mouseUp;
		}

		/// <summary>
		/// The host's input for the next frame.
		/// </summary>
		public static void SetTouches(params Touch[] frameTouches) {
			touches = frameTouches;
		}

		public static void SetMouse(Vector3 position, bool down, bool up) {
			mousePosition = position;
			mouseDown = down;
			mouseUp = up;
		}

		internal static void Clear() {
			touches = new Touch[0];
			mouseDown = mouseUp = false;
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static IReadOnlyDictionary<string, object> saved {
			get { return values; }
		}

		public static int GetInt(string key, int defaultValue = 0) {
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0) {
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetFloat(string key, float value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return World.loadedLevel; }
		}

		/// <summary>
		/// The scene loads once the current frame has ended.
		/// </summary>
		public static void LoadLevel(int index) {
			World.pendingLevel = index;
		}

		public static void LoadLevel(string name) {
			LoadLevel(World.SceneIndex(name));
		}

		/// <summary>
		/// Prints the address to the console instead of opening it as Unity does, and tests read
		/// that line back.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("[browser] open " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
