// Stand-in for Unity's engine (UnityEngine), not Unity itself: the frame loop that the Unity player
// would run. The host builds a scene with Load, feeds the pending key and GUI click, and calls Step
// for each frame; the rules are those of shared/game.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		/// <summary>What the engine reports: texts changed, levels loaded, addresses opened, print.</summary>
		public static List<string> Log = new List<string>();
		/// <summary>The level that the scripts asked for; the scene has ended, the host builds it.</summary>
		public static string Level;
		public static KeyCode? Key;
		public static string Button;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(GameObject target, float at)> doomed = new List<(GameObject, float)>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frame;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
			public int frame;
		}

		/// <summary>Ends the scene that runs, builds the next one and wakes its active objects.</summary>
		public static void Load (Action build) {
			foreach (GameObject g in objects) g.dead = true;
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			Level = null;
			build();
			foreach (GameObject g in objects.ToList())
				if (g.activeSelf) Wake(g);
		}

		public static void Step (float seconds) {
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Rigidbody body in Live().Select(g => g.rigidbody).Where(b => b != null))
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			Triggers();
			// As in Unity, every pending Start runs before the frame's first Update.
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour b in scripts)
				if (Runs(b) && !b.started) {
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in scripts)
				if (Runs(b) && b.started) Send(b, "Update");
			// Coroutines end with their object, or when it is deactivated.
			foreach (Routine r in routines.ToList())
				if (r.owner.gameObject.dead || !r.owner.gameObject.activeSelf) routines.Remove(r);
				else if (r.frame != frame && Time.time >= r.until) Run(r);
			foreach (MonoBehaviour b in Scripts())
				if (Runs(b)) Send(b, "OnGUI");
			Key = null;
			Button = null;
			foreach (var d in doomed.Where(d => d.at <= Time.time).ToList()) {
				doomed.Remove(d);
				d.target.dead = true;
				objects.Remove(d.target);
			}
			if (Level != null) {
				foreach (GameObject g in objects) g.dead = true;
				objects.Clear();
			}
		}

		static List<GameObject> Live () {
			return objects.Where(g => g.activeSelf).ToList();
		}

		static List<MonoBehaviour> Scripts () {
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs (MonoBehaviour b) {
			return b.enabled && b.gameObject.activeSelf && !b.gameObject.dead;
		}

		/// <summary>Enter, Stay and Exit for each pair of spheres that start, keep or stop overlapping.</summary>
		static void Triggers () {
			List<Collider> colliders = Live().Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.transform.position - b.transform.position).magnitude < a.radius + b.radius) now.Add((a, b));
				}
			foreach (var (a, b) in now) {
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				a.gameObject.SendMessage(message, b);
				b.gameObject.SendMessage(message, a);
			}
			foreach (var (a, b) in touching.Except(now))
				if (a && b) {
					a.gameObject.SendMessage("OnTriggerExit", b);
					b.gameObject.SendMessage("OnTriggerExit", a);
				}
			touching = now;
		}

		/// <summary>Awake (and UnityScript's Main) once for each script of the object.</summary>
		internal static void Wake (GameObject g) {
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (!b.awake) {
					b.awake = true;
					Send(b, "Awake");
					Send(b, "Main");
				}
		}

		/// <summary>Calls the script's method of that name, if it has one; one that returns an
		/// IEnumerator runs as a coroutine.</summary>
		internal static void Send (MonoBehaviour b, string name, object value = null) {
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object result = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			if (result is IEnumerator steps) b.StartCoroutine(steps);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Run(r);
		}

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds counts game time.</summary>
		static void Run (Routine r) {
			r.frame = frame;
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			r.until = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
		}
	}
}
