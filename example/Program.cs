/*
 * Runs the game headless from text commands. Start gives the engine the scene builders and loads
 * scene 0. Main then passes each line of standard input to Command until input ends or the
 * engine's quit flag is set. A command that throws is reported with its line, and the loop goes
 * on.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Plays Unity's part: hands the engine the scenes, loads the splash and reads the player's input, one command a line.
public static class Program
{
	public static void Main ()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(line + ": " + e.Message);
			}
	}

	public static void Start ()
	{
		Engine.scenes = Scenes.all;
		Engine.quit = false;
		Engine.Load(0);
	}

	public static void Command (string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// GameObject.Find sees only active objects, so target is null for a hidden or unknown
		// name, and commands that use it throw a NullReferenceException that Main reports.
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		switch (w[0])
		{
			case "click": target.SendMessage("OnClick"); break;
			case "press": target.SendMessage("OnPress", true); break;
			case "release": target.SendMessage("OnPress", false); break;
			case "send": target.SendMessage(w[2], Number(w[3])); break;
			case "destroy": UnityEngine.Object.Destroy(target); break;
			case "key": Input.Press(Enum.Parse<KeyCode>(w[1])); break;
			case "mousedown": Mouse(w[2], w[3]); Input.Press(int.Parse(w[1])); break;
			case "mousemove": Mouse(w[1], w[2]); break;
			case "mouseup": Mouse(w[2], w[3]); Input.Release(int.Parse(w[1])); break;
			// wait returns here because Run has already advanced the frames; for example, 2.5 runs
			// 125 frames of 0.02 s.
			case "wait": Engine.Run(Number(w[1])); return;
			case "show": Show(w.Length > 1 ? w[1] : null); break;
			default: Console.WriteLine("unknown command: " + line); return;
		}
		// Every other known command is followed by exactly one frame, so a key or button press is
		// seen by GetKeyDown in that frame before the input set is cleared.
		Engine.Frame();
	}

	static float Number (string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Mouse (string x, string y)
	{
		Input.mousePosition = new Vector3(Number(x), Number(y), 0);
	}

	// Each active object, or every object of that name: its state and its components' public fields.
	static void Show (string name)
	{
		if (name == null)
			Console.WriteLine(FormattableString.Invariant($"scene {Application.loadedLevel} time {Time.time:0.##} volume {AudioListener.volume}"));
		foreach (GameObject o in Engine.objects.Where(o => name == null ? o.activeSelf : o.name == name))
		{
			string line = $"{o.name} {(o.activeSelf ? "active" : "inactive")} {o.transform.position} {o.transform.rotation}";
			foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
			{
				Type type = c.GetType();
				BindingFlags own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				var fields = type.GetFields(own).Select(f => f.Name + "=" + Text(f.GetValue(c)))
					.Concat(type.GetProperties(own).Select(p => p.Name + "=" + Text(p.GetValue(c))));
				line += " " + type.Name + "(" + string.Join(", ", fields) + ")";
			}
			Console.WriteLine(line);
		}
	}

	static string Text (object value)
	{
		// Strings are enumerable, so they are excluded here to keep them from printing as a list
		// of characters; engine objects print by name.
		if (value is IEnumerable list && !(value is string))
			return "[" + string.Join(" ", list.Cast<object>().Select(Text)) + "]";
		return value is UnityEngine.Object o ? o.name : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
