// Stand-in for the Unity 4 engine (UnityEngine): only the members that src/ calls, written from
// their callers. Not Unity: nothing is drawn or heard; Engine.cs holds the host side that Unity
// itself does (frames, messages, coroutines, destroy, scene loads, physics, input).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Clone((GameObject)original, position);
		}
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		// The earliest call wins; Destroy(null) does nothing.
		public static void Destroy(Object obj, float t) {
			var go = obj as GameObject;
			if (go != null) go.dieAt = System.Math.Min(go.dieAt, Engine.time + t);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool gone;
		internal double dieAt = double.MaxValue;

		/// <summary>A live scene object; Engine.Prefab makes one that is not in the scene.</summary>
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool live) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (live) Engine.objects.Add(this);
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		/// <summary>Runs the named method at once up to its first yield.</summary>
		public void StartCoroutine(string methodName) {
			Engine.RunCoroutine(this, (System.Collections.IEnumerator)Engine.Send(this, methodName));
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class Animator : Behaviour {
		/// <summary>The state last played (host side: the stand-in has no animation).</summary>
		public string state = "";
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Rigidbody2D : Component {
		public float gravityScale = 1;
		public Vector2 velocity;
		/// <summary>One 0.02 s physics step of the force on a mass of 1.</summary>
		public void AddForce(Vector2 force) { velocity = velocity + force * 0.02f; }
	}

	/// <summary>A box of the size the host sets, centred on its object.</summary>
	public class Collider2D : Component {
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D {
		public GameObject gameObject { get; internal set; }
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public sealed class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Random {
		static System.Random rng = new System.Random(0);
		/// <summary>Restarts the sequence; the host starts it from 0, so a run replays the same.</summary>
		public static int seed { set { rng = new System.Random(value); } }
		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) { return min >= max ? min : rng.Next(min, max); }
		/// <summary>Both ends are included.</summary>
		public static float Range(float min, float max) {
			return min + (float)(rng.Next() / (double)(int.MaxValue - 1)) * (max - min);
		}
	}

	public enum KeyCode { None, Space, Escape }

	public static class Input {
		internal static KeyCode down;
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == down; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
		public static void OpenURL(string url) { System.Console.WriteLine("OpenURL " + url); }
	}

	/// <summary>Kept in the file Engine.prefsFile, so a setting survives a restart.</summary>
	public static class PlayerPrefs {
		public static int GetInt(string key, int defaultValue) {
			foreach (var line in Lines())
				if (line.StartsWith(key + "=")) return int.Parse(line.Substring(key.Length + 1));
			return defaultValue;
		}
		public static void SetInt(string key, int value) {
			var lines = Lines().Where(l => !l.StartsWith(key + "=")).ToList();
			lines.Add(key + "=" + value);
			File.WriteAllLines(Engine.prefsFile, lines);
		}
		static string[] Lines() {
			return File.Exists(Engine.prefsFile) ? File.ReadAllLines(Engine.prefsFile) : new string[0];
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
