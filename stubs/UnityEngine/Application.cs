// A plain stand-in of the Unity engine's application, time, saved values and input, not the engine
// itself: only the members that src/ and host/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Application
	{
		/// <summary>The index of the loaded scene in the host's scene table.</summary>
		public static int loadedLevel { get; internal set; }

		/// <summary>Switches scene at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		/// <summary>Ends the host's run.</summary>
		public static void Quit() => Engine.hasQuit = true;

		/// <summary>There is no browser: prints the address.</summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public class Time
	{
		/// <summary>Game time, scaled by timeScale.</summary>
		public static float time => (float)Engine.clock;
		public static float deltaTime => Engine.Step * timeScale;
		public static float timeScale = 1;
	}

	/// <summary>Saved ints, kept in the plain file that PLAYERPREFS names (else playerprefs.txt here).</summary>
	public class PlayerPrefs
	{
		static string path;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				var p = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
				if (p != path)
				{
					path = p;
					values = File.Exists(p)
						? File.ReadAllLines(p).Select(l => l.Split('=')).ToDictionary(a => a[0], a => int.Parse(a[1]))
						: new Dictionary<string, int>();
				}
				return values;
			}
		}

		/// <summary>0 for a key never set.</summary>
		public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;

		public static void SetInt(string key, int value)
		{
			var d = Values;
			if (d.TryGetValue(key, out var v) && v == value)
				return;
			d[key] = value;
			File.WriteAllLines(path, d.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public class Input
	{
		/// <summary>True in the frame in which the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}
}
