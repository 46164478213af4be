// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts and the example's host call.
// Objects and scripts follow Unity's documented order; the renderer is not rebuilt (the screen is blank), and
// the phone's Java side only prints what it was called with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BigGustave;

#pragma warning disable 660, 661

namespace UnityEngine
{
	public class Object
	{
		bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// This stub destroys at once, unlike Unity, which finishes the current frame's update loop
		/// before destroying the object.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj != null)
				obj.OnDestroyed ();
		}

		internal virtual void OnDestroyed ()
		{
			destroyed = true;
		}

		/// <summary>
		/// This empty body does nothing, unlike Unity, which keeps the object when a new scene
		/// loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			return ReferenceEquals (a, b) || (Gone (a) && Gone (b));
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		static bool Gone (Object obj)
		{
			return ReferenceEquals (obj, null) || obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public ConstantForce constantForce { get { return GetComponent<ConstantForce> (); } }

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null && activeInHierarchy)
				script.Activated (true);
			return component;
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (activeInHierarchy != was)
				Activated (!was);
		}

		// Awake and OnEnable, or OnDisable, on every script below this object as it turns on or off.
		void Activated (bool on)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ())
				script.Activated (on);
			foreach (Transform child in transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					child.gameObject.Activated (on);
		}

		/// <summary>
		/// A missing receiver only prints a line here, unlike Unity, where the default
		/// RequireReceiver option logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ())
				if (script.Call (methodName, value))
					received = true;
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			// Names are compared whole, so a name with slashes matches nothing here, unlike Unity,
			// which reads it as a path through the hierarchy.
			return scene.Find (obj => obj.name == name && obj.activeInHierarchy);
		}

		internal override void OnDestroyed ()
		{
			foreach (Transform child in transform.children.ToArray ())
				Destroy (child.gameObject);
			foreach (Component component in components.ToArray ())
				Destroy (component);
			transform.parent = null;
			scene.Remove (this);
			base.OnDestroyed ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal override void OnDestroyed ()
		{
			gameObject.components.Remove (this);
			base.OnDestroyed ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (script != null && gameObject.activeInHierarchy)
					script.Call (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
		static float frameSeconds;
		bool awake, started;

		public void Invoke (string methodName, float time)
		{
			StartCoroutine (Later (methodName, time));
		}

		IEnumerator Later (string methodName, float time)
		{
			for (float waited = 0; waited < time; waited += frameSeconds)
				yield return null;
			Call (methodName);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add (new KeyValuePair<MonoBehaviour, IEnumerator> (this, routine));
		}

		// Calls the named method of this script, with the one argument it takes, if any.
		internal bool Call (string methodName, object value = null)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			method.Invoke (this, method.GetParameters ().Length == 0 ? null : new object[] { value });
			return true;
		}

		internal void Activated (bool on)
		{
			if (on && !awake) {
				awake = true;
				Call ("Awake");
			}
			if (enabled)
				Call (on ? "OnEnable" : "OnDisable");
		}

		internal override void OnDestroyed ()
		{
			if (enabled && gameObject.activeInHierarchy)
				Call ("OnDisable");
			if (awake)
				Call ("OnDestroy");
			base.OnDestroyed ();
		}

		/// <summary>
		/// The host's one extra: runs one frame of the given length. Start once before a script's first Update,
		/// Update for the scripts of active objects, then a step of each coroutine and invoke.
		/// </summary>
		public static void RunFrame (float seconds)
		{
			frameSeconds = seconds;
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject obj in GameObject.scene.ToArray ())
				if (obj.activeInHierarchy)
					scripts.AddRange (obj.components.OfType<MonoBehaviour> ().Where (script => script.enabled));
			foreach (MonoBehaviour script in scripts)
				if (script != null && !script.started) {
					script.started = true;
					script.Call ("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script != null)
					script.Call ("Update");
			// Each coroutine moves one step per frame whatever it yields, unlike Unity, which
			// waits out a yielded WaitForSeconds or WaitForEndOfFrame.
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> routine in routines.ToArray ())
				if (routine.Key == null || !routine.Value.MoveNext ())
					routines.Remove (routine);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public class AnimationState
	{
		public float speed = 1;
		public float time;
		public bool enabled;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public bool isPlaying { get; private set; }

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		/// <summary>
		/// Nothing plays in this stub, so isPlaying stays true once set, unlike Unity, where it
		/// turns false when a non-looping clip ends.
		/// </summary>
		public bool Play ()
		{
			isPlaying = true;
			return true;
		}

		public bool Play (string animation)
		{
			this [animation].enabled = true;
			return Play ();
		}
	}

	public class AudioSource : Behaviour
	{
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public float angularDrag;
		public Vector3 angularVelocity;
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 torque;
	}

	public class Material : Object
	{
		public int renderQueue;

		public Material (string name)
		{
			this.name = name;
		}

		public Material (Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		/// <summary>
		/// This is a plain field that starts null, unlike Unity, where reading material gives a
		/// copy of the shared material.
		/// </summary>
		public Material material;
	}

	public class ParticleSystem : Component
	{
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed here, unlike Unity, which reports the device's real screen size.
		/// </summary>
		public static readonly int width = 480;
		public static readonly int height = 800;
	}

	public enum TextureFormat
	{
		RGB24
	}

	public struct Rect
	{
		public Rect (float x, float y, float width, float height)
		{
		}
	}

	public class Texture2D : Object
	{
		readonly PngBuilder pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			pixels = PngBuilder.Create (width, height, false);
		}

		// The screen is blank: the texture stays black.
		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			return pixels.Save ();
		}
	}

	public class WWWForm
	{
		public readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]> ();

		public void AddBinaryData (string fieldName, byte[] contents, string fileName)
		{
			files [fieldName] = contents;
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform {
			get { return RuntimePlatform.Android; }
		}

		public static string persistentDataPath {
			get { return Path.Combine (Path.GetTempPath (), "persistentDataPath"); }
		}

		/// <summary>
		/// Writes a black PNG before returning, unlike Unity, which saves the rendered frame.
		/// </summary>
		public static void CaptureScreenshot (string filename)
		{
			Directory.CreateDirectory (persistentDataPath);
			Texture2D screen = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
			File.WriteAllBytes (Path.Combine (persistentDataPath, filename), screen.EncodeToPNG ());
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class AndroidJavaObject
	{
		readonly string javaName;

		public AndroidJavaObject (string javaName)
		{
			this.javaName = javaName;
		}

		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject (fieldName);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Debug.Log ("Java: " + javaName + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public override string ToString ()
		{
			return javaName;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
