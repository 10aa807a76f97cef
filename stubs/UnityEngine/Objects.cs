// Stand-in for the Unity engine (not the engine itself): the object model the game scripts use.
// Only the members the scripts call, doing the simplest real thing; see ../../../shared/DESIGN.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && (object)a == (object)b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) { if (!IsNull(o)) Engine.pendingDestroys.Add(o); }
		public static void DontDestroyOnLoad(Object o) { Engine.ObjectOf(o).keep = true; }

		public static Object[] FindObjectsOfType(Type t)
		{
			var found = Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components).Where(t.IsInstanceOfType).ToArray();
			Array result = Array.CreateInstance(t, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Copies a GameObject and its scripts' fields into the scene.</summary>
		public static Object Instantiate(Object original)
		{
			// Unlike Unity, this accepts only a GameObject, since the cast throws for a component.
			// Each script is copied shallowly, so references to the original's objects are not
			// moved to the clone, and a copied Renderer shares its Material.
			GameObject source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)", source.transform.position);
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				copy.Add(c.Copy());
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;

		public GameObject(string name) : this(name, Vector3.zero) { }

		internal GameObject(string name, Vector3 position)
		{
			this.name = name;
			Add(new Transform { position = position });
			Engine.scene.Add(this);
		}

		/// <summary>Adds a component; a script's Awake runs at once, as when Unity adds it.</summary>
		public T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}

		public bool active { get { return activeSelf; } set { activeSelf = value; } }

		public static GameObject Find(string name)
		{
			return name == null ? null : Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		public Component GetComponent(Type t) { return components.FirstOrDefault(t.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>Calls the method on each script of this object that has it.</summary>
		public void SendMessage(string method, object value)
		{
			// When no component has the method, this stub does nothing, where Unity by default
			// logs an error.
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal Component Copy() { return (Component)MemberwiseClone(); }

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield now; the rest runs in the frame loop.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			Engine.Step(co);
			return co;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Unity translates in the object's own space by default; this stub adds the offset along
		/// world axes and ignores rotation and scale.
		/// </summary>
		public void Translate(float x, float y, float z) { position = new Vector3(position.x + x, position.y + y, position.z + z); }
	}

	public class Camera : Behaviour { }

	public class Material
	{
		public Color color;
		public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string property, Texture texture) { textures[property] = texture; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Plays nothing; it only prints the clip's name.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { Engine.Print("sound " + clip.name); }
	}

	public class Texture : Object { }
	public class AudioClip : Object { }
	public class GUISkin : Object { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>The inset moved by the transform's position as a fraction of the screen.</summary>
		public Rect screenRect
		{
			get { return new Rect(pixelInset.x + transform.position.x * Screen.width, pixelInset.y + transform.position.y * Screen.height, pixelInset.width, pixelInset.height); }
		}

		public bool HitTest(Vector3 p) { return screenRect.Contains(p); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored here, while Unity adds the required component when the script is
		/// added.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
