// Stand-in for Unity's engine (UnityEngine): time, input, screen, application, saved settings and
// web requests. The start advances time, feeds touches and loads the level that LoadLevel names;
// OpenURL and Quit print one line of what they do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen
	{
		public static int width = 800;
		/// <summary>
		/// A fixed 800 by 480 that the tests set, where Unity reports the device's real screen
		/// size.
		/// </summary>
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class AsyncOperation { }

	public class AndroidJavaObject { }

	public static class Resources
	{
		/// <summary>
		/// Unloads nothing in this stub, unlike Unity, which frees assets that nothing references
		/// any more.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName;
		/// <summary>The level that LoadLevel asked for, which the player loads after this frame.</summary>
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name) { levelToLoad = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quitting = true;
		}
	}

	/// <summary>Kept in a file beside the program, so that settings last between runs.</summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
							prefs[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return prefs;
			}
		}

		/// <summary>
		/// Writes the whole file on every set, where Unity keeps changes in memory until Save or
		/// quit.
		/// </summary>
		static void Set(string key, string value)
		{
			Prefs[key] = value;
			Save();
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Prefs) lines.Add(p.Key + "=" + p.Value);
			File.WriteAllLines(file, lines);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return Prefs.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string v;
			return Prefs.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}
	}

	/// <summary>A real HTTP GET, done when it is made; HttpClient honours the http_proxy setting.</summary>
	public class WWW
	{
		readonly byte[] bytes;
		public readonly string error;

		public WWW(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
				{
					HttpResponseMessage response = client.GetAsync(url).Result;
					response.EnsureSuccessStatusCode();
					bytes = response.Content.ReadAsByteArrayAsync().Result;
				}
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}

		public string text { get { return bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes); } }

		/// <summary>
		/// Wraps the downloaded bytes without decoding them, where Unity decodes PNG or JPEG data
		/// into pixels.
		/// </summary>
		public Texture2D texture { get { return new Texture2D(bytes); } }
	}
}
