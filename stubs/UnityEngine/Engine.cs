// Stand-in for the Unity engine (not Unity's code): the object model that the game's scripts call,
// and Engine, which does the player loop's part for example/: scenes, frames, Start and Update,
// coroutines, and the collisions that the example passes. No physics, rendering or sound.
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

		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static void Destroy (Object o)
		{
			if (!o)
				return;
			// Destroy acts at once here, dropping the object from the scene list on the spot,
			// unlike Unity, which destroys it after the current Update loop; children are not
			// destroyed with their parent here, unlike Unity.
			o.destroyed = true;
			if (o is GameObject g) {
				Engine.objects.Remove (g);
				g.components.ForEach (c => c.destroyed = true);
			} else if (o is Component c) {
				c.gameObject.components.Remove (c);
			}
		}

		public static Object FindObjectOfType (Type type) =>
			Engine.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).FirstOrDefault (type.IsInstanceOfType);

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only the object itself is copied here, with a shallow copy of each component;
			// Unity's Instantiate also clones the children and accepts a component as the
			// original.
			var source = (GameObject) original;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			foreach (var c in source.components.Where (c => !(c is Transform)))
				copy.Add ((Component) c.MemberwiseClone ());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive (source.activeSelf);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new () => (T) Add (new T ());

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b) {
				b.started = false;
				Engine.behaviours.Add (b);
			}
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) => Engine.Step (new Engine.Routine { owner = this, body = routine });

		public void StartCoroutine (string methodName) =>
			StartCoroutine ((IEnumerator) GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null));
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;

		public Quaternion rotation {
			get => new Quaternion { eulerAngles = eulerAngles };
			set => eulerAngles = value.eulerAngles;
		}

		/// <summary>
		/// Each angle is added to the matching Euler angle here, while Unity composes rotations, so
		/// the two agree only when every turn is about the same single axis.
		/// </summary>
		public void Rotate (float x, float y, float z) =>
			eulerAngles = new Vector3 (Turn (eulerAngles.x + x), Turn (eulerAngles.y + y), Turn (eulerAngles.z + z));

		public void Rotate (Vector3 angles) => Rotate (angles.x, angles.y, angles.z);

		static float Turn (float degrees) => (degrees % 360 + 360) % 360;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	/// <summary>
	/// The player loop, for the program that hosts the game (example/). A frame loads the scene that
	/// LoadLevel asked for, then calls Start for the behaviours that have not started, Update for the
	/// others, and resumes the coroutines whose wait is over.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 30;
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static int loaded = -1, pending = -1;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static double time;
		static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int after;
		}

		public static IReadOnlyList<GameObject> Objects => objects;
		public static string SceneName => scenes [loaded].name;

		/// <summary>Registers a scene; build creates its objects when it loads.</summary>
		public static void AddScene (string name, Action build)
		{
			int i = Index (name);
			if (i < 0)
				scenes.Add ((name, build));
			else
				scenes [i] = (name, build);
		}

		internal static int Index (string name) => scenes.FindIndex (s => string.Equals (s.name, name, StringComparison.OrdinalIgnoreCase));

		public static void Frame ()
		{
			if (pending >= 0) {
				objects.ToList ().ForEach (Object.Destroy);
				behaviours.Clear ();
				routines.Clear ();
				loaded = pending;
				pending = -1;
				Console.WriteLine ("scene " + SceneName);
				scenes [loaded].build ();
			}
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			for (int i = 0; i < behaviours.Count; i++) {
				var b = behaviours [i];
				if (!b.started && Live (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
			for (int i = 0; i < behaviours.Count; i++) {
				if (behaviours [i].started && Live (behaviours [i]))
					Call (behaviours [i], "Update");
			}
			foreach (var r in routines.ToList ()) {
				if (!r.owner)
					routines.Remove (r);
				else if (frame > r.after && time >= r.at - 1e-6) {
					routines.Remove (r);
					Step (r);
				}
			}
		}

		/// <summary>Holds a key for one frame and lets it go in the next.</summary>
		public static void Press (KeyCode key)
		{
			Input.held.Add (key);
			Frame ();
			Input.held.Remove (key);
			Input.released.Add (key);
			Frame ();
			Input.released.Remove (key);
		}

		/// <summary>Tells the scripts of self that they touched other (OnCollisionEnter) or entered it (OnTriggerEnter).</summary>
		public static void Collide (GameObject self, GameObject other, bool trigger)
		{
			// Only self's scripts get the message here; Unity sends it to the scripts of both
			// objects.
			foreach (var b in self.GetComponents<MonoBehaviour> ()) {
				if (trigger)
					Call (b, "OnTriggerEnter", other.GetComponent<Collider> ());
				else
					Call (b, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}

		internal static void Step (Routine r)
		{
			if (!r.body.MoveNext ())
				return;
			r.at = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			r.after = frame;
			routines.Add (r);
		}

		static bool Live (MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

		static void Call (Component c, string method, params object[] args) =>
			c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, args.Length == 0 ? null : args);
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Empty: the scripts load scenes through Application.LoadLevel.</summary>
	public static class SceneManager
	{
	}
}
