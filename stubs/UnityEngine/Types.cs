// Stand-in for the Unity engine (not Unity's code): the plain types, statics and components that
// the game's scripts call. Nothing sounds, renders or moves by physics here; values are kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3 (0, 1, 0);

		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);

		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static int FloorToInt (float f) => (int) Math.Floor (f);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public enum RuntimePlatform { OSXEditor = 0, LinuxPlayer = 13 }

	public enum ScreenOrientation { LandscapeLeft = 3 }

	public enum KeyCode { Escape = 27 }

	public static class Application
	{
		/// <summary>
		/// Always LinuxPlayer here, whatever the machine; Unity reports the platform the game runs
		/// on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static int loadedLevel => Engine.loaded;

		/// <summary>Loads the scene at the start of the next frame; names match whatever their case.</summary>
		public static void LoadLevel (string name) => Engine.pending = Engine.Index (name);

		public static void LoadLevel (int index) => Engine.pending = index;

		/// <summary>
		/// Prints the url instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("url " + url);

		public static void Quit ()
		{
			// Only sets Engine.quit, which ends Program's input loop; Unity closes the player.
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A plain field here; setting it turns no screen, unlike Unity.
		/// </summary>
		public static ScreenOrientation orientation;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), released = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) => held.Contains (key);

		public static bool GetKeyUp (KeyCode key) => released.Contains (key);
	}

	/// <summary>Keys live in memory; Save writes them to playerprefs.txt, read when the program starts.</summary>
	public static class PlayerPrefs
	{
		const string path = "playerprefs.txt";
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string> ();

		static PlayerPrefs ()
		{
			if (!File.Exists (path))
				return;
			foreach (var fields in File.ReadAllLines (path).Select (line => line.Split ('\t'))) {
				if (fields [0] == "int")
					ints [fields [1]] = int.Parse (fields [2]);
				else
					strings [fields [1]] = fields [2];
			}
		}

		public static int GetInt (string key) => ints.GetValueOrDefault (key);

		public static void SetInt (string key, int value) => ints [key] = value;

		public static string GetString (string key) => strings.GetValueOrDefault (key, "");

		public static void SetString (string key, string value) => strings [key] = value;

		public static void DeleteAll ()
		{
			ints.Clear ();
			strings.Clear ();
		}

		public static void Save () =>
			File.WriteAllLines (path, ints.Select (p => "int\t" + p.Key + "\t" + p.Value).Concat (strings.Select (p => "string\t" + p.Key + "\t" + p.Value)));
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;

		/// <summary>
		/// Empty here: it plays nothing and leaves isPlaying as it was, while Unity plays the clip
		/// once over the source.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Canvas : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1;

		/// <summary>Always within 0..1.</summary>
		public float fillAmount {
			get => fill;
			set => fill = Math.Clamp (value, 0f, 1f);
		}
	}

	public class Button : Behaviour
	{
	}
}
