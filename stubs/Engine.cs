// Stand-in for the host side of the Unity 4 engine, the part that Unity itself runs: frames of
// 1/60 s, Awake/Start/Update and the other messages found by name, coroutines, deferred Destroy,
// Instantiate, scene loads from the scenes the host registers, a plain 2D box physics with its
// enter messages, key presses and taps. Not Unity: nothing is drawn, the physics is no solver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frameTime = 1f / 60;
		public static double time;
		/// <summary>Exceptions thrown by scripts; as in Unity they are printed and play goes on.</summary>
		public static int errors;
		public static string prefsFile = "PlayerPrefs.txt";
		/// <summary>The host registers each scene's builder under its name.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string levelToLoad;
		static string tapped;
		static bool tapFound;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double wake; public int frame; }
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frame;
		const float touch = 0.001f;

		/// <summary>The live scene objects, in the order they came into being.</summary>
		public static IReadOnlyList<GameObject> liveObjects { get { return objects; } }

		/// <summary>A prefab: an object that is not in the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Every scene object goes, then the scene registered under the name is built.</summary>
		public static void Load(string name) {
			levelToLoad = null;
			foreach (var o in objects) o.gone = true;
			objects.Clear();
			routines.Clear();
			contacts.Clear();
			Application.loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
			scenes[name]();
			foreach (var c in objects.SelectMany(o => o.components).ToList()) Send(c, "Awake");
		}

		public static void Frame() {
			frame++;
			time += frameTime;
			var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in scripts.Where(b => !b.started && b.enabled).ToList()) {
				b.started = true;
				Send(b, "Start");
			}
			Physics();
			if (tapped != null) {
				// Input comes after Start and physics, before Update, as in Unity.
				var target = objects.SelectMany(o => o.components).FirstOrDefault(c => c is MonoBehaviour && c.GetType().Name == tapped);
				tapFound = target != null;
				tapped = null;
				if (tapFound) {
					Send(target, "OnClick");
					Send(target, "OnMouseDown");
				}
			}
			foreach (var b in scripts.Where(b => b.started && b.enabled)) Send(b, "Update");
			foreach (var r in routines.ToList()) {
				if (r.owner.gameObject.gone) routines.Remove(r);
				else if (r.frame < frame && time >= r.wake - 1e-6) { routines.Remove(r); Step(r); }
			}
			foreach (var o in objects) if (o.dieAt <= time + 1e-6) o.gone = true;
			objects.RemoveAll(o => o.gone);
			Input.down = KeyCode.None;
			if (levelToLoad != null) Load(levelToLoad);
		}

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / frameTime); i++) Frame();
		}

		/// <summary>Presses the key for one frame and runs it.</summary>
		public static void Key(KeyCode key) {
			Input.down = key;
			Frame();
		}

		/// <summary>Runs a frame in which OnClick and OnMouseDown go to the first live script of that
		/// name alone. False when there is none.</summary>
		public static bool Tap(string script) {
			tapped = script;
			Frame();
			return tapFound;
		}

		internal static GameObject Clone(GameObject original, Vector3 position) {
			var go = new GameObject(original.name + "(Clone)") { tag = original.tag };
			go.transform.position = position;
			go.transform.localScale = original.transform.localScale;
			foreach (var c in original.components.Where(c => !(c is Transform))) {
				var copy = (Component)Activator.CreateInstance(c.GetType());
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) f.SetValue(copy, f.GetValue(c));
				copy.gameObject = go;
				go.components.Add(copy);
			}
			foreach (var c in go.components.ToList()) Send(c, "Awake");
			return go;
		}

		/// <summary>Calls the script's method of that name, private ones included, if it has one.</summary>
		internal static object Send(Component c, string message, object arg = null) {
			if (!(c is MonoBehaviour)) return null;
			var key = (c.GetType(), message);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			try {
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
				return null;
			}
		}

		static void SendAll(GameObject go, string message, object arg) {
			foreach (var c in go.components.ToList()) Send(c, message, arg);
		}

		static void Report(Exception e) {
			errors++;
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace.Split('\n')[0]);
		}

		internal static void RunCoroutine(MonoBehaviour owner, IEnumerator body) {
			if (body != null) Step(new Routine { owner = owner, body = body });
		}

		static void Step(Routine r) {
			try {
				if (!r.body.MoveNext()) return;
			} catch (Exception e) {
				Report(e);
				return;
			}
			var wait = r.body.Current as WaitForSeconds;
			r.wake = time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		// Bodies fall with 9.81 x gravityScale; a solid body falling onto a solid collider without a
		// Rigidbody2D rests on top of it. Then each pair that begins to touch gets its enter messages.
		static void Physics() {
			var boxes = objects.Select(o => o.collider2D).Where(c => c != null).ToList();
			foreach (var body in objects.Select(o => o.rigidbody2D).Where(b => b != null).ToList()) {
				var p = body.transform.position;
				var box = body.collider2D;
				body.velocity.y -= 9.81f * body.gravityScale * frameTime;
				p.x += body.velocity.x * frameTime;
				p.y += body.velocity.y * frameTime;
				if (box != null && !box.isTrigger && body.velocity.y <= 0) {
					float half = box.size.y / 2, bottomBefore = body.transform.position.y - half;
					foreach (var floor in boxes.Where(f => f.rigidbody2D == null && !f.isTrigger)) {
						var q = floor.transform.position;
						float top = q.y + floor.size.y / 2;
						if (Math.Abs(p.x - q.x) < (box.size.x + floor.size.x) / 2 && p.y - half < top && bottomBefore >= top - touch) {
							p.y = top + half;
							body.velocity.y = 0;
						}
					}
				}
				body.transform.position = p;
			}
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider2D a = boxes[i], b = boxes[j];
					if (a.rigidbody2D == null && b.rigidbody2D == null || !Touching(a, b)) continue;
					now.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) {
						SendAll(a.gameObject, "OnTriggerEnter2D", b);
						SendAll(b.gameObject, "OnTriggerEnter2D", a);
					} else {
						SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
						SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
					}
				}
			contacts = now;
		}

		static bool Touching(Collider2D a, Collider2D b) {
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) <= (a.size.x + b.size.x) / 2 + touch
				&& Math.Abs(p.y - q.y) <= (a.size.y + b.size.y) / 2 + touch;
		}
	}
}
