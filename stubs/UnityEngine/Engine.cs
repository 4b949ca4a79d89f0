// A plain stand-in for the Unity engine: scenes, frames, messages, time, input and saved settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What the host hands the engine and how it runs it: the scenes in build order, one frame at a time.
	public static class Engine
	{
		public static Action[] scenes;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static int nextLevel = -1;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time, repeat;
		}

		public static void Load (int index)
		{
			objects.Clear();
			invokes.Clear();
			nextLevel = -1;
			Application.loadedLevel = index;
			scenes[index]();
			StartScripts();
		}

		// Start, once, for each script of an active object, before its first Update.
		static void StartScripts ()
		{
			foreach (GameObject o in objects.ToArray())
				foreach (MonoBehaviour m in o.GetComponents<MonoBehaviour>())
					if (o.activeSelf && !m.started)
					{
						m.started = true;
						Send(m, "Start", null);
					}
		}

		public static void Frame ()
		{
			Time.time += Time.deltaTime;
			StartScripts();
			Each("FixedUpdate");
			Each("Update");
			foreach (Invocation i in invokes.Where(i => Time.time >= i.time).ToList())
			{
				if (i.repeat < 0)
					invokes.Remove(i);
				i.time += i.repeat;
				Send(i.target, i.method, null);
			}
			objects.RemoveAll(destroyed.Contains);
			invokes.RemoveAll(i => destroyed.Contains(i.target.gameObject));
			destroyed.Clear();
			Input.down.Clear();
			if (nextLevel >= 0)
				Load(nextLevel);
		}

		public static void Run (float seconds)
		{
			for (float end = Time.time + seconds - Time.deltaTime / 2; Time.time < end && !quit; )
				Frame();
		}

		static void Each (string message)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.GetComponents<Component>())
					if (o.activeSelf && (!(c is MonoBehaviour m) || m.started))
						Send(c, message, null);
		}

		internal static void Send (Component c, string message, object value)
		{
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			Engine.nextLevel = index;
		}

		public static void OpenURL (string url)
		{
			// Prints the link instead of opening it as Unity does.
			Console.WriteLine("open " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 s a frame and a constant here; Unity's Time.deltaTime is a read-only
		/// property that varies from frame to frame.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static readonly HashSet<object> down = new HashSet<object>();
		static readonly HashSet<int> held = new HashSet<int>();

		public static bool GetKeyDown (KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown (int button) { return down.Contains(button); }
		public static bool GetMouseButton (int button) { return held.Contains(button); }

		// For the host: a key or button goes down for one frame; a mouse button stays held until released.
		public static void Press (object keyOrButton)
		{
			down.Add(keyOrButton);
			if (keyOrButton is int button)
				held.Add(button);
		}

		public static void Release (int button)
		{
			held.Remove(button);
		}
	}

	// Kept in a plain text file in the working folder, a key=value a line.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return prefs;
			}
		}

		public static string GetString (string key, string defaultValue)
		{
			return Prefs.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static int GetInt (string key, int defaultValue)
		{
			return Prefs.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Prefs[key] = value;
			// Rewrites the whole file on every set, where Unity keeps changes in memory and writes
			// them on quit or PlayerPrefs.Save.
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void SetInt (string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void DeleteAll ()
		{
			Prefs.Clear();
			File.Delete(file);
		}
	}
}
