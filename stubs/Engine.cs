// Stand-in for Unity's running of scripts, the part of the engine the host drives: the scene's
// objects, the frame loop, scene loads, input and what the GUI drew. Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invoke
		{
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		public record Drawn(string kind, Rect rect, string text, string style);

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static string pendingLevel;
		public static int frame;

		// Set by the host: builds the named scene's objects, false for a scene it does not know.
		public static Func<string, bool> BuildScene;

		public static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static bool mouseHeld;
		// A click at a GUI point (origin top-left), for the next frame only.
		public static Vector2? click;
		// What the last frame's OnGUI drew.
		public static readonly List<Drawn> drawn = new List<Drawn>();

		// Back to a fresh start: no scene, no prefs, no input, time 0.
		public static void Reset()
		{
			objects.Clear(); invokes.Clear(); coroutines.Clear(); drawn.Clear(); prefs.Clear();
			keysHeld.Clear(); keysDown.Clear(); axes.Clear(); touches.Clear();
			pendingLevel = null; mouseHeld = false; click = null; frame = 0;
			Screen.width = 800; Screen.height = 480;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevelName = null;
			GUI.skin = null; GUI.color = Color.white;
		}

		// Replaces the scene's objects with those of the named scene.
		public static void Load(string name)
		{
			objects.Clear(); invokes.Clear(); coroutines.Clear(); drawn.Clear();
			Application.loadedLevelName = name;
			Console.WriteLine("Loaded scene " + name);
			if (BuildScene == null || !BuildScene(name))
				Console.WriteLine("Scene " + name + " is not in this build: the scene is empty");
		}

		// Runs frames for that many seconds, at least one.
		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)MathF.Round(seconds / Time.deltaTime)); i > 0; i--)
				Step();
		}

		// One frame. Start runs first, at the time the scene came in, so an Invoke due 1 s after
		// Start runs on the 50th frame.
		public static void Step()
		{
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			frame++;
			foreach (var behaviour in Behaviours())
				Call(behaviour, "Update");
			foreach (var invoke in invokes.ToList())
			{
				if (invokes.Contains(invoke) && invoke.owner.gameObject.active && Time.time + 0.0001f >= invoke.due)
				{
					invoke.due += invoke.rate;
					Call(invoke.owner, invoke.method);
				}
			}
			foreach (var routine in coroutines.ToList())
			{
				if (!routine.MoveNext())
					coroutines.Remove(routine);
			}
			foreach (var behaviour in Behaviours())
				Call(behaviour, "LateUpdate");
			drawn.Clear();
			foreach (var behaviour in Behaviours())
				Call(behaviour, "OnGUI");
			keysDown.Clear();
			click = null;
			if (pendingLevel != null)
			{
				var name = pendingLevel;
				pendingLevel = null;
				Load(name);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// Calls the component's method of that name, with the value if it takes one; false when it
		// has none. An exception is written and the frame goes on, as in Unity.
		internal static bool Call(Component component, string methodName, object value = null)
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}
