// Stand-in for the Unity engine (not Unity): the player's services that the scripts call. What a
// player would hear or see is printed; Debug.Log goes to the error stream, as to a log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			// Unlike Unity, which loads the level in the call, this stub only notes the index; the
			// load happens at the end of the current Host frame.
			Host.loading = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Host.scenes.FindIndex(s => s.name == name));
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs = File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return prefs.GetValueOrDefault(key);
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			// Unlike Unity, which writes PlayerPrefs on Save or quit, this stub rewrites
			// PlayerPrefs.txt on every change.
			prefs[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			prefs.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unlike Unity, where deltaTime varies per frame, here every frame counts as exactly 0.1
		/// s.
		/// </summary>
		public const float deltaTime = 0.1f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.key == key;
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public static class GUI
	{
		static readonly GUISkin standard = new GUISkin();
		static GUISkin current;

		public static GUISkin skin
		{
			get { return current ?? standard; }
			set { current = value; }
		}

		public static bool Button(Rect position, string text)
		{
			Texture2D background = skin.button.normal.background;
			Host.buttons.Add(text == "" && background != null ? "[" + background.name + "]" : text);
			return Host.pressed == text;
		}
	}

	public static class Screen
	{
		public const int width = 800, height = 480;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("vibrate");
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
