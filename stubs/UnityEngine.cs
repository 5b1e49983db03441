// A plain stand-in of the game engine, the scripts' host, which is not on these machines: only the
// members that the scripts and the example call. Application.Frame runs one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object is null and false, as in the engine.
		public static implicit operator bool (Object o) => !ReferenceEquals (o, null) && !o.destroyed;
		public static bool operator == (Object a, Object b) => a ? ReferenceEquals (a, b) : !b;
		public static bool operator != (Object a, Object b) => !(a == b);

		static GameObject Of (Object o) => o as GameObject ?? ((Component)o).gameObject;

		public static T Instantiate<T> (T original) where T : Object => Instantiate (original, Of (original).transform.position, Of (original).transform.rotation);
		// Copies the hierarchy and its components' public fields, pointing those that refer inside it at
		// the copies.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject g = Of (original);
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			Copy (g, null, position - g.transform.position, map);
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform))
					foreach (FieldInfo f in p.Key.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
						object v = f.GetValue (p.Key);
						Object o = v as Object;
						// Only public fields are copied and an array is cloned with its elements
						// unchanged, whereas Unity also copies SerializeField private fields and
						// points references inside arrays at the copies.
						f.SetValue (p.Value, v is Array ? ((Array)v).Clone () : o != null && map.ContainsKey (o) ? map [o] : v);
					}
			((GameObject)map [g]).transform.rotation = rotation;
			foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour> ().ToList ()) MonoBehaviour.Wake (b);
			return (T)map [original];
		}
		static void Copy (GameObject g, Transform parent, Vector3 move, Dictionary<Object, Object> map) {
			// The copy keeps the name, unlike Unity, which adds "(Clone)" to the root's name.
			GameObject c = new GameObject (g.name) { tag = g.tag, activeSelf = g.activeSelf };
			c.transform.parent = parent;
			c.transform.position = g.transform.position + move;
			map [g] = c;
			map [g.transform] = c.transform;
			foreach (Component k in g.components.Skip (1)) {
				Component n = (Component)Activator.CreateInstance (k.GetType ());
				n.gameObject = c;
				c.components.Add (n);
				map [k] = n;
			}
			foreach (Transform t in g.transform.children) Copy (t.gameObject, c.transform, move, map);
		}
		/// <summary>
		/// Destruction happens at once and calls no OnDisable or OnDestroy, unlike Unity, which
		/// calls them and destroys at the end of the frame.
		/// </summary>
		public static void Destroy (Object o) {
			if (!o) return;
			o.destroyed = true;
			if (o is Component k) {
				k.gameObject.components.Remove (k);
				return;
			}
			foreach (Component c in ((GameObject)o).All ().ToList ()) {
				c.destroyed = c.gameObject.destroyed = true;
				GameObject.scene.Remove (c.gameObject);
			}
		}
		public static void DontDestroyOnLoad (Object target) => Of (target).kept = true;
		public static T[] FindObjectsOfType<T> () where T : Object => GameObject.scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<T> ().ToArray ();
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			// Objects made before the first scene loads are prefabs, which stand in no scene.
			if (Application.loadedLevel >= 0) scene.Add (this);
		}
		public Transform transform => (Transform)components [0];
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal IEnumerable<Component> All () => components.Concat (transform.children.SelectMany (c => c.gameObject.All ()));
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) foreach (MonoBehaviour b in All ().OfType<MonoBehaviour> ().ToList ()) MonoBehaviour.Wake (b);
		}
		/// <summary>
		/// Awake and OnEnable wait for the next Frame, unlike Unity, which calls them inside
		/// AddComponent on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// A method that no script has is silently skipped, whereas Unity's default SendMessage
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) MonoBehaviour.Call (b, methodName, value);
		}
		public static GameObject Find (string name) => scene.LastOrDefault (g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag (tag).FirstOrDefault ();
		/// <summary>
		/// An undefined tag gives no objects here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		Transform p;
		internal List<Transform> children = new List<Transform> ();
		/// <summary>
		/// World position only: moving a parent leaves its children where they are, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// The same as the world rotation here, not relative to the parent as in Unity.
		/// </summary>
		public Quaternion localRotation => rotation;
		public Vector3 right => rotation * Vector3.right;
		public Transform parent {
			get => p;
			set {
				p?.children.Remove (this);
				p = value;
				p?.children.Add (this);
			}
		}
		public Transform Find (string n) => children.FirstOrDefault (c => c.gameObject.name == n);
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;
		internal static List<(MonoBehaviour b, string m, float t)> invokes = new List<(MonoBehaviour, string, float)> ();

		public void Invoke (string methodName, float time) => invokes.Add ((this, methodName, Time.time + time));
		public void CancelInvoke (string methodName) => invokes.RemoveAll (i => i.b == this && i.m == methodName);
		public static void print (object message) => Console.WriteLine (message);

		internal static void Wake (MonoBehaviour b) {
			if (!b.awake) b.awake = Call (b, "Awake");
			if (b.awake) Call (b, "OnEnable");
		}
		// What a script's method throws is printed.
		internal static bool Call (MonoBehaviour b, string method, params object[] args) {
			if (!b || !b.gameObject.activeInHierarchy) return false;
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (b, m.GetParameters ().Length > 0 ? args : null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
			return true;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		/// <summary>
		/// The force adds to velocity whole, and nothing moves a body by its velocity, unlike
		/// Unity, which scales force by mass and time step and moves bodies.
		/// </summary>
		public void AddForce (Vector2 force) => velocity = (Vector3)velocity + force;
	}
	public class Collider2D : Component { }
	public class PolygonCollider2D : Collider2D {
		public Vector2[][] paths = new Vector2[0][];
		public int pathCount => paths.Length;
		public Vector2[] GetPath (int index) => paths [index];
		public void SetPath (int index, Vector2[] points) => paths [index] = points;
	}
	public class Collision2D {
		public Collider2D collider;
		public GameObject gameObject => collider.gameObject;
	}
	public class SpriteRenderer : Component { public Color32 color; }
	public class Animation : Component {
		public string clip;
		public void Play (string animation) => clip = animation;
	}
	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }
	public class RequireComponent : Attribute { public RequireComponent (Type requiredComponent) { } }

	public struct Color32 {
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static Vector2 MoveTowards (Vector2 current, Vector2 target, float maxDistanceDelta) {
			Vector3 d = (Vector3)target - current;
			float m = (float)Math.Sqrt (d.x * d.x + d.y * d.y);
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right => new Vector3 (1, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static bool operator == (Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
	}

	// Turns about the z axis alone, which is all that the 2D scripts turn about, by angle degrees.
	public struct Quaternion {
		public float angle;
		public static Quaternion identity => new Quaternion ();
		public static Quaternion AngleAxis (float angle, Vector3 axis) => new Quaternion { angle = angle * axis.z };
		// Eases along the shorter way.
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) => new Quaternion { angle = a.angle + (((b.angle - a.angle) % 360 + 540) % 360 - 180) * Math.Clamp (t, 0, 1) };
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float c = (float)Math.Cos (q.angle / Mathf.Rad2Deg), s = (float)Math.Sin (q.angle / Mathf.Rad2Deg);
			return new Vector3 (v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}

	public static class Mathf {
		public const float Rad2Deg = 57.29578f;
		public static float Atan2 (float y, float x) => (float)Math.Atan2 (y, x);
	}

	public static class Random {
		static System.Random r = new System.Random ();
		public static float Range (float min, float max) => min + (float)r.NextDouble () * (max - min);
	}

	public static class Time {
		public static float timeScale = 1, time;
		/// <summary>
		/// A fixed 0.02 seconds a frame, scaled, not Unity's measured frame time.
		/// </summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	// Kept in a file, so that the saves outlast a run.
	public static class PlayerPrefs {
		static Dictionary<string, int> prefs = File.Exists ("PlayerPrefs.txt") ? File.ReadAllLines ("PlayerPrefs.txt").Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();

		public static int GetInt (string key) => prefs.GetValueOrDefault (key);
		public static void SetInt (string key, int value) { prefs [key] = value; Write (); }
		public static void DeleteAll () { prefs.Clear (); Write (); }
		static void Write () => File.WriteAllLines ("PlayerPrefs.txt", prefs.Select (p => p.Key + "=" + p.Value));
	}

	public static class Application {
		// The scene builders, handed over by the host.
		public static Action[] scenes;
		public static int loadedLevel = -1;
		public static bool hasQuit;

		public static void LoadLevel (int index) {
			foreach (GameObject g in GameObject.scene.ToList ()) if (!g.kept) Object.Destroy (g);
			loadedLevel = index;
			scenes [index] ();
		}
		public static void Quit () => hasQuit = true;

		public static void Frame () {
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour> ()) if (!b.awake) MonoBehaviour.Wake (b);
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour> ()) if (b.awake && !b.started) b.started = MonoBehaviour.Call (b, "Start");
			foreach (string m in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour> ()) if (b.started) MonoBehaviour.Call (b, m);
			Time.time += Time.deltaTime;
			foreach (var i in MonoBehaviour.invokes.Where (i => i.t <= Time.time).ToList ())
				if (MonoBehaviour.invokes.Remove (i)) MonoBehaviour.Call (i.b, i.m);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
