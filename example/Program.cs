// The example host: does Unity's part for the game's scripts on the stand-in engine of stubs/. It
// loads the scene named on the command line, then runs the commands of standard input (see README).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		// Vector, Rect and float formatting in Show follows the current culture, so setting the
		// invariant culture keeps a dot as the decimal mark on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// This must be set before the first Load, or Engine.Load reports every scene as not in
		// this build and leaves it empty.
		Engine.BuildScene = Scenes.Build;
		Engine.Load(args.Length > 0 ? args[0] : "anasayfa");
		string line;
		// Input runs to its end, and then Show prints the final state once.
		while ((line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A missing argument (IndexOutOfRangeException), an unreadable number
			// (FormatException) or an unknown key or platform name from Enum.Parse
			// (ArgumentException) prints "Can't read" and the loop goes on; any other exception
			// ends the program.
			try
			{
				if (words.Length > 0 && !Command(words))
					Console.WriteLine("Unknown command: " + line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("Can't read: " + line);
			}
		}
		Show();
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>
	/// The duration is optional, and a missing one gives 0, which Engine.Run still turns into one
	/// frame.
	/// </summary>
	static float Seconds(string[] words, int index) { return words.Length > index ? Number(words[index]) : 0; }

	static bool Command(string[] words)
	{
		switch (words[0])
		{
			case "wait":
				// Frames are 0.02 s, so "wait 1" runs 50 frames, and "wait 0.001" still runs one.
				Engine.Run(Number(words[1]));
				break;
			case "touch":
				var touch = new Touch { position = new Vector2(Number(words[1]), Number(words[2])) };
				Engine.touches.Add(touch);
				Engine.Run(Seconds(words, 3));
				// Touch is a struct, so Remove matches by value and takes off the first touch at
				// the same position.
				Engine.touches.Remove(touch);
				break;
			case "click":
				// The click lasts one frame, because Step sets it back to null after OnGUI.
				Engine.click = new Vector2(Number(words[1]), Number(words[2]));
				Engine.Step();
				break;
			case "key":
				var key = Enum.Parse<KeyCode>(words[1]);
				Engine.keysHeld.Add(key);
				// keysDown is seen only in the first frame, since Step clears it, but keysHeld
				// stays for the whole duration.
				Engine.keysDown.Add(key);
				Engine.Run(Seconds(words, 2));
				Engine.keysHeld.Remove(key);
				break;
			case "mouse":
				Engine.mouseHeld = true;
				Engine.Run(Number(words[1]));
				Engine.mouseHeld = false;
				break;
			case "axis":
				// Every word between the command and the last one forms the axis name, so "axis
				// Mouse X 1" sets "Mouse X" to 1. The value stays until it is set again.
				Engine.axes[string.Join(" ", words[1..^1])] = Number(words[^1]);
				break;
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				break;
			case "platform":
				Application.platform = Enum.Parse<RuntimePlatform>(words[1]);
				break;
			case "send":
				var target = GameObject.Find(words[1]);
				// GameObject.Find skips inactive objects, so one of those also gets "No object".
				if (target)
					target.SendMessage(words[2], words.Length > 3 ? string.Join(" ", words[3..]) : null);
				else
					Console.WriteLine("No object " + words[1]);
				break;
			case "level":
				GameManager.levelToLoad = words[1];
				break;
			case "show":
				Show();
				break;
			default:
				return false;
		}
		return true;
	}

	static void Show()
	{
		Console.WriteLine("Scene " + Application.loadedLevelName);
		foreach (var o in Engine.objects)
		{
			Console.WriteLine(o.name + (o.active ? "" : " (inactive)") + " position " + o.transform.position + " rotation " + o.transform.eulerAngles);
			// Skip(1) leaves out the Transform, which every GameObject gets first and whose values
			// are already on the object line.
			foreach (var component in o.components.Skip(1))
			{
				// Static fields are printed too, so they repeat on each component of that type.
				var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
				Console.WriteLine("  " + component.GetType().Name + string.Concat(fields.Select(f => " " + f.Name + "=" + Value(f.GetValue(component)))));
			}
		}
		foreach (var d in Engine.drawn)
			Console.WriteLine("Drawn " + d.kind + " " + d.rect + " " + Value(d.text) + " style " + d.style);
		foreach (var pref in Engine.prefs.OrderBy(p => p.Key))
			Console.WriteLine("PlayerPrefs " + pref.Key + " = " + Value(pref.Value));
	}

	static string Value(object value)
	{
		switch (value)
		{
			case null: return "null";
			// References to scene objects print as their names, so a field pointing at another
			// object is not expanded.
			case UnityEngine.Object o: return o.name;
			case string s: return "\"" + s.Replace("\n", "\\n") + "\"";
			case float f: return f.ToString("0.###");
			case GUIStyle style: return style.name;
			// String is matched before IEnumerable, so text prints quoted rather than as a list of
			// characters.
			case IEnumerable list: return "[" + string.Join(", ", list.Cast<object>().Select(Value)) + "]";
			default: return value.ToString();
		}
	}
}
