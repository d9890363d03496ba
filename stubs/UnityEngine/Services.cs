/*
 * Stand-in for the Unity engine's services: Time, Input (set by the host in Engine.cs), Screen,
 * Application, PlayerPrefs (kept in memory), Debug, the on-screen keyboard, WWW (a real HTTP GET)
 * and AndroidJavaObject (which only logs what would reach the Android plugin).
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		static float fixedStep = 0.02f;

		/// <summary>Both are scaled by timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;

		public static float fixedDeltaTime { get { return fixedStep; } set { fixedStep = Math.Max(value, 0.0001f); } }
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
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	/// <summary>
	/// Holds what the host's mouse and keys did this frame; the host gives no touches.
	/// </summary>
	public static class Input
	{
		internal static bool held, down, up;
		internal static Vector3 position = new Vector3(640, 360, 0);
		internal static KeyCode keyUp;

		public static Vector3 mousePosition { get { return position; } }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && key == keyUp; }

		public static Touch[] touches { get { return new Touch[0]; } }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads through the host's scene table at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }

		public static void OpenURL(string url) { Engine.Write("opens " + url); }

		public static void Quit()
		{
			Engine.Write("application quits");
			Engine.QuitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static float GetFloat(string key) { float value; floats.TryGetValue(key, out value); return value; }
		public static void SetFloat(string key, float value) { floats[key] = value; }

		public static void DeleteAll()
		{
			ints.Clear();
			floats.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message == null ? "Null" : message.ToString()); }
	}

	public enum TouchScreenKeyboardType
	{
		Default = 0,
		NumberPad = 4
	}

	/// <summary>The host types into the keyboard that was opened last and closes it.</summary>
	public class TouchScreenKeyboard
	{
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
		{
			Engine.Keyboard = new TouchScreenKeyboard { text = text };
			Engine.Write("keyboard opens (" + keyboardType + ")");
			return Engine.Keyboard;
		}
	}

	/// <summary>
	/// A real HTTP GET on a background task. With the environment variable WWW_ORIGIN set (for
	/// example http://127.0.0.1:5080) every request goes to that origin with its own path and query.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		internal static int pending;
		volatile bool finished;

		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return finished; } }

		public WWW(string url)
		{
			Interlocked.Increment(ref pending);
			string origin = Environment.GetEnvironmentVariable("WWW_ORIGIN");
			string target = string.IsNullOrEmpty(origin) ? url : origin.TrimEnd('/') + new Uri(url).PathAndQuery;
			Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage response = await client.GetAsync(target);
					text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				catch (Exception e)
				{
					text = "";
					error = e.Message;
				}
				finished = true;
				Interlocked.Decrement(ref pending);
			});
		}
	}

	/// <summary>Stands for the Android plugin object: creating it and each call are logged.</summary>
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Engine.Write("AndroidJavaObject new " + className + "(" + string.Join(", ", args) + ")");
		}

		public void Call(string methodName, params object[] args)
		{
			Engine.Write("AndroidJavaObject " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
