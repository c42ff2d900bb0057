// Stand-in for the Unity engine's services (UnityEngine): PlayerPrefs (in memory), Time, Screen,
// SleepTimeout, Application, Debug and the keyboard (Input, KeyCode). Not Unity; the host presses and
// releases keys through Input.Press and Input.Release.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	//! Stored values, kept in memory. A missing key, or one stored as the other type, reads 0.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> hodnoty = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return hodnoty.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			hodnoty[key] = value;
		}

		public static float GetFloat(string key)
		{
			object v;
			return hodnoty.TryGetValue(key, out v) && v is float ? (float)v : 0;
		}

		public static void SetFloat(string key, float value)
		{
			hodnoty[key] = value;
		}

		public static void DeleteAll()
		{
			hodnoty.Clear();
		}
	}

	public static class Time
	{
		public static float timeScale = 1.0f;

		//! Scaled seconds of the last frame.
		public static float deltaTime { get; internal set; }

		//! Scaled seconds since the game started.
		public static float time { get; internal set; }

		public static int frameCount { get; internal set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum KeyCode
	{
		None = 0,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53
	}

	//! The keyboard: a key pressed before a frame reads as just pressed during that frame.
	public static class Input
	{
		static HashSet<KeyCode> drzene = new HashSet<KeyCode>();
		static HashSet<KeyCode> stisknute = new HashSet<KeyCode>();
		static HashSet<KeyCode> pristi = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return drzene.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return stisknute.Contains(key);
		}

		public static void Press(KeyCode key)
		{
			drzene.Add(key);
			pristi.Add(key);
		}

		public static void Release(KeyCode key)
		{
			drzene.Remove(key);
		}

		internal static void DalsiSnimek()
		{
			stisknute = pristi;
			pristi = new HashSet<KeyCode>();
		}
	}
}
