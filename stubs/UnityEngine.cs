/* Stand-in for the Unity engine, which can't be had here: only the members that the scripts, the
 * example and the other stand-ins call, and the engine's part (Awake, Start and Update, and
 * MonoBehaviour.RunFrame, which runs one frame).
 * */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		bool started;

		internal void Added ()
		{
			behaviours.Add (this);
			Call ("Awake");
		}

		// Calls the message method, private or public, declared on this class or on a base class.
		void Call (string message)
		{
			for (Type type = GetType (); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke (this, null);
					return;
				}
			}
		}

		/// <summary>
		/// Runs one frame of the given length: Start once before the first Update, then Update, for
		/// each enabled behaviour whose object is active.
		/// </summary>
		public static void RunFrame (float seconds)
		{
			Time.deltaTime = seconds;
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (!behaviour.enabled || !behaviour.gameObject.activeSelf) {
					continue;
				}
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
				behaviour.Call ("Update");
			}
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component> ();
		public Transform transform;

		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		/// <summary>
		/// Only the flag changes here, unlike Unity, which also calls OnEnable or OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			(component as MonoBehaviour)?.Added ();
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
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
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Material : Object
	{
	}

	public class TextAsset : Object
	{
		public byte[] bytes;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play ()
		{
			// Only the flag is set and no sound is played, unlike Unity, which plays the clip.
			isPlaying = true;
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Each trigger name is recorded in order, a list that Unity's Animator does not have, and
		/// no state machine runs.
		/// </summary>
		public List<string> triggers = new List<string> ();

		public void SetTrigger (string name)
		{
			triggers.Add (name);
		}
	}

	public class Resources
	{
		/// <summary>
		/// Reads Resources/path.(any extension) beside the program; null when there is none.
		/// </summary>
		public static T Load<T> (string path) where T : Object, new ()
		{
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string file = Directory.Exists (dir) ? Directory.GetFiles (dir, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			if (file == null) {
				return null;
			}
			T asset = new T { name = Path.GetFileName (path) };
			if (asset is TextAsset text) {
				text.bytes = File.ReadAllBytes (file);
			}
			return asset;
		}
	}

	public class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory for this process only, unlike Unity, which keeps them between
		/// runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public class Screen
	{
		/// <summary>
		/// Plain writable fields here, unlike Unity, where these are read-only values from the
		/// device.
		/// </summary>
		public static int width;
		public static int height;
	}

	public class Time
	{
		public static float deltaTime;
	}

	public class Random
	{
		static System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public class Debug
	{
		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}
}
