// Stand-in for the Unity engine API, with only the members the game's scripts call. It is not the
// engine: nothing is rendered and no physics runs. Engine.cs holds the frame loop that runs scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Here only null converts to false, while Unity's test also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		public bool active = true;
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public void SetActive(bool value) { active = value; }

		// Creates the component with its constructor's defaults and calls its Awake.
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var component in components.ToList())
				received |= Engine.Call(component, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.active && o.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		// Runs the routine to its first yield; `yield return null` resumes it on the next frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add(routine);
		}
	}

	// Without parents, local and world values are the same.
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class Rigidbody : Component { public bool freezeRotation; }

	/// <summary>
	/// Camera.main here returns the first camera on an active object, while Unity returns the first
	/// enabled camera tagged "MainCamera".
	/// </summary>
	public class Camera : MonoBehaviour
	{
		// The scene's first camera.
		public static Camera main { get { return Engine.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
	}

	public class Light : Component { }

	public class GUIText : Component { public string text; }

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// Only pixelInset is tested; Unity also places a GUITexture by its transform's position.
		/// </summary>
		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Texture : Object { }

	public class GUIStyle
	{
		public string name;
		public int fontSize;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { name = other.name; fontSize = other.fontSize; }
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle { name = "box" };
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle window = new GUIStyle { name = "window" };
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle FindStyle(string styleName)
		{
			return new[] { box, button, window }.Concat(customStyles).FirstOrDefault(s => s.name == styleName);
		}
	}

	// Draws nothing: each Box and Button is recorded in Engine.drawn for the host to print.
	public static class GUI
	{
		static GUISkin current = new GUISkin();
		public static GUISkin skin { get { return current; } set { current = value ?? new GUISkin(); } }
		public static Color color = Color.white;

		public static void Box(Rect position, string text) { Box(position, text, skin.box); }

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(new Engine.Drawn("Box", position, text, style.name));
		}

		public static bool Button(Rect position, string text)
		{
			Engine.drawn.Add(new Engine.Drawn("Button", position, text, skin.button.name));
			// This returns true on the frame a click falls in the rect, with no press and release
			// as in Unity.
			return Engine.click.HasValue && position.Contains(Engine.click.Value);
		}

		public static bool Button(Rect position, Texture image) { return Button(position, image ? image.name : ""); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

		public override string ToString() { return string.Format("(x {0:0.##}, y {1:0.##}, width {2:0.##}, height {3:0.##})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(); } }

		public override string ToString() { return string.Format("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal N.Vector3 numerics { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	// Unity's rotations in degrees; Euler applies z, then x, then y, as Unity does.
	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion(N.Quaternion q) { this.q = q; }

		static float Rad(float degrees) { return degrees * MathF.PI / 180; }
		static float Deg(float radians) { return (radians * 180 / MathF.PI % 360 + 360) % 360; }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.numerics), Rad(angle)));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(Rad(y), Rad(x), Rad(z)));
		}

		// The rotation facing `forward` with the world's up above it.
		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = N.Vector3.Normalize(forward.numerics);
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(f.X, f.Z), MathF.Asin(-f.Y), 0));
		}

		// Each angle in 0..360.
		public Vector3 eulerAngles
		{
			get
			{
				var f = this * Vector3.forward;
				var up = this * Vector3.up;
				var right = this * new Vector3(1, 0, 0);
				return new Vector3(Deg(MathF.Asin(Math.Clamp(-f.y, -1, 1))), Deg(MathF.Atan2(f.x, f.z)), Deg(MathF.Atan2(right.y, up.y)));
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }
		public static Vector3 operator *(Quaternion rotation, Vector3 point) { return Vector3.From(N.Vector3.Transform(point.numerics, rotation.q)); }

		public override string ToString() { return eulerAngles.ToString(); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }

		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }

		// Lerp along the shorter way around the circle.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp(t, 0, 1);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Time comes from the frame count alone, at a fixed 0.02 s a frame, unlike Unity's real
		/// frame times.
		/// </summary>
		public static float time { get { return Engine.frame / 50f; } }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Screen
	{
		/// <summary>
		/// These are settable fields here, while Unity's Screen.width and height report the real
		/// window.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public enum KeyCode { Escape, Q, E }

	public struct Touch { public Vector2 position; }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
		/// <summary>
		/// Only button 0 can be held; any other button always gives false.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseHeld; }
		public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out var value) ? value : 0; }
		public static Touch[] touches { get { return Engine.touches.ToArray(); } }
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		public static void SetString(string key, string value) { Engine.prefs[key] = value; }
		public static void SetInt(string key, int value) { Engine.prefs[key] = value; }
		public static string GetString(string key) { return Engine.prefs.TryGetValue(key, out var value) && value is string s ? s : ""; }
		public static int GetInt(string key, int defaultValue) { return Engine.prefs.TryGetValue(key, out var value) && value is int i ? i : defaultValue; }
	}

	public static class Resources
	{
		// A file of that name in the Resources folder beside the program, as a Texture; else null.
		public static Object Load(string path)
		{
			// Any file named path with any extension counts and comes back as a Texture, while
			// Unity loads the stored asset of its own type.
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			return Directory.Exists(folder) && Directory.EnumerateFiles(folder, path + ".*").Any() ? new Texture { name = path } : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class HideInInspector : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
