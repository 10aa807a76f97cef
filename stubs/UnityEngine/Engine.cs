// Stand-in for the Unity engine (not the engine itself): the player loop, screen, input, GUI and the
// other static services the game scripts call. Engine is this stand-in's own host-side surface: the
// console player and the tests use it to build levels, feed touches, run frames and read the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Live objects only: Remove takes a destroyed object out, and a destroyed component out of its object.</summary>
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pendingLevel;
		internal static int frame;

		/// <summary>Builds a level's objects: the scene table of the player.</summary>
		public static Action<string> BuildLevel = name => { };
		/// <summary>Where the stand-in's lines (level, asset, sound, log, vibrate, quit) go.</summary>
		public static Action<string> Print = Console.WriteLine;
		/// <summary>The repaint pass's GUI calls of the last frame: the screen.</summary>
		public static List<GuiCall> Gui = new List<GuiCall>();

		public static IEnumerable<GameObject> Objects { get { return scene; } }

		/// <summary>A fresh device: empty scene, prefs and input, the given landscape size.</summary>
		public static void Reset(int width, int height)
		{
			foreach (GameObject g in scene.ToArray()) Remove(g);
			pendingDestroys.Clear(); coroutines.Clear(); Gui.Clear();
			pendingLevel = null; frame = 0;
			PlayerPrefs.ints.Clear();
			Application.loadedLevelName = null;
			Input.touches = new Touch[0];
			Screen.Set(width, height);
		}

		internal static GameObject ObjectOf(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		internal static void Call(Component c, string method)
		{
			MethodInfo m = null;
			for (Type t = c.GetType(); m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null) return;
			object r = m.Invoke(c, null);
			if (r is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return scene.ToArray().Where(g => g.activeSelf).SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>();
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.activeSelf; }

		internal static void Step(Coroutine co)
		{
			if (!co.routine.MoveNext()) { coroutines.Remove(co); return; }
			object wait = co.routine.Current;
			co.resumeFrame = frame + (wait is WaitForSeconds w ? Math.Max(1, (int)Math.Ceiling(w.seconds * 30 - 1e-4)) : 1);
			if (!coroutines.Contains(co)) coroutines.Add(co);
		}

		/// <summary>Runs one frame of 1/30 s in Unity's order.</summary>
		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour b in Live().Where(b => !b.started).ToArray())
				if (Runs(b)) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live().ToArray())
				if (b.started && Runs(b)) Call(b, "Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed) coroutines.Remove(co);
				else if (co.resumeFrame <= frame) Step(co);
			}
			Vector3? click = Input.GetMouseButtonUp(0) ? Input.mousePosition : (Vector3?)null;
			if (click.HasValue) GuiPass(click);
			Gui = new List<GuiCall>();
			GuiPass(null);
			foreach (Object o in pendingDestroys.ToArray())
				Remove(o);
			pendingDestroys.Clear();
			if (pendingLevel != null)
				Load(pendingLevel);
			Input.touches = new Touch[0];
		}

		/// <summary>Destroys every object not kept with DontDestroyOnLoad and builds the level.</summary>
		public static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject g in scene.Where(g => !g.keep).ToArray()) Remove(g);
			Application.loadedLevelName = level;
			Print("level " + level);
			BuildLevel(level);
		}

		static void GuiPass(Vector3? click)
		{
			GUI.click = click;
			foreach (MonoBehaviour b in Live().ToArray())
				if (b.started && Runs(b)) Call(b, "OnGUI");
			GUI.click = null;
		}

		/// <summary>A script's OnDestroy runs before its object or itself is gone, as in Unity.</summary>
		static void Remove(Object o)
		{
			if (o is GameObject g)
			{
				foreach (Component c in g.components.ToArray()) Call(c, "OnDestroy");
				g.destroyed = true;
				scene.Remove(g);
				foreach (Component c in g.components) c.destroyed = true;
			}
			else if (o is Component c)
			{
				Call(c, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class Screen
	{
		static int longSide = 960, shortSide = 640;
		static ScreenOrientation current = ScreenOrientation.LandscapeLeft;
		public static int width { get { return Portrait ? shortSide : longSide; } }
		public static int height { get { return Portrait ? longSide : shortSide; } }
		static bool Portrait { get { return current == ScreenOrientation.Portrait || current == ScreenOrientation.PortraitUpsideDown; } }
		public static ScreenOrientation orientation { get { return current; } set { current = value; } }
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;

		internal static void Set(int w, int h)
		{
			longSide = Math.Max(w, h); shortSide = Math.Min(w, h);
			current = ScreenOrientation.LandscapeLeft;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		/// <summary>The touches of the coming frame, set by the host.</summary>
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 mousePosition { get { return touches.Length > 0 ? (Vector3)touches[0].position : Vector3.zero; } }
		public static bool GetMouseButtonUp(int button) { return button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Ended; }
	}

	public class GuiCall
	{
		public string kind, name, style;
		public Rect rect;
		public override string ToString() { return kind + " \"" + name + "\" " + rect + (style != null && style != name ? " style " + style : ""); }
	}

	public static class GUI
	{
		internal static Vector3? click;
		public static GUISkin skin;
		public static Color color;

		static bool Draw(string kind, Rect r, string text, string style)
		{
			if (!click.HasValue)
				Engine.Gui.Add(new GuiCall { kind = kind, name = string.IsNullOrEmpty(text) ? style : text, style = style, rect = r });
			return click.HasValue && r.Contains(new Vector3(click.Value.x, Screen.height - click.Value.y, 0));
		}

		public static bool Button(Rect r, string text, string style) { return Draw("Button", r, text, style); }
		public static bool Toggle(Rect r, bool value, string text, string style) { return Draw(value ? "Toggle on" : "Toggle off", r, text, style) ? !value : value; }
		public static void Label(Rect r, string text, string style) { Draw("Label", r, text, style); }
		public static void Label(Rect r, string text) { Draw("Label", r, text, null); }
		public static bool Button(Rect r, Texture image) { return Draw("Button", r, Name(image), null); }
		public static void Label(Rect r, Texture image) { Draw("Label", r, Name(image), null); }
		static string Name(Texture t) { return t == null ? null : t.name; }
		public static void DrawTexture(Rect r, Texture texture) { Draw("DrawTexture", r, Name(texture), null); }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 30; } }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static string dataPath = System.IO.Directory.GetCurrentDirectory();
		/// <summary>Deferred to the end of the frame; the last call of a frame wins.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void Quit() { Engine.Print("quit"); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Resources
	{
		/// <summary>Art is missing: a blank prefab of that name, outside the scene.</summary>
		public static Object Load(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			Engine.Print("asset " + name);
			var prefab = new GameObject(name);
			Engine.scene.Remove(prefab);
			prefab.Add(new GUITexture());
			prefab.Add(new MovieClipBehaviour());
			return prefab;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log " + message); }
	}

	public static class iPhoneUtils
	{
		public static void Vibrate() { Engine.Print("vibrate"); }
	}
}
