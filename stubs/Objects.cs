// Stand-in for Unity's engine (UnityEngine), not Unity itself: the objects and components that the
// game's scripts call, and nothing more. Engine.cs runs them by the rules in shared/game.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>False for null and for a destroyed object or a component of one.</summary>
		public static implicit operator bool (Object o) {
			return o != null && !(o is Shortcuts s && s.gameObject.dead);
		}

		/// <summary>An active copy of the original's object with every component; fields that point
		/// at the original or its components point at the copy; arrays are copied.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ((Shortcuts) original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			var map = new Dictionary<object, object> { [source] = copy };
			foreach (Component c in source.components) {
				Component k = (Component) c.MemberwiseClone();
				if (k is MonoBehaviour b) b.awake = b.started = false;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Component k in copy.components)
				for (Type t = k.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue(k);
						if (v is Array a) {
							a = (Array) a.Clone();
							for (int i = 0; i < a.Length; i++)
								if (a.GetValue(i) != null && map.TryGetValue(a.GetValue(i), out object n)) a.SetValue(n, i);
							f.SetValue(k, a);
						} else if (v != null && map.TryGetValue(v, out object n)) {
							f.SetValue(k, n);
						}
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return (Object) map[original];
		}

		/// <summary>Takes effect at the end of the frame, or t seconds of game time later.</summary>
		public static void Destroy (Object obj, float t = 0) {
			Engine.doomed.Add((((Shortcuts) obj).gameObject, Time.time + t));
		}
	}

	/// <summary>The shortcuts that a GameObject and its components share.</summary>
	public abstract class Shortcuts : Object {
		public abstract GameObject gameObject { get; }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent (Type type) {
			return gameObject.components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>This object's components of type T and those of its active children.</summary>
		public T[] GetComponentsInChildren<T> () where T : Component {
			return Engine.objects.Where(g => g.activeSelf && g.IsUnder(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Shortcuts {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool dead;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public override GameObject gameObject { get { return this; } }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { owner = this };
			components.Add(c);
			return c;
		}

		/// <summary>Activating an object wakes the scripts that have not woken yet.</summary>
		public void SetActive (bool value) {
			activeSelf = value;
			if (value) Engine.Wake(this);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		/// <summary>Calls the method of that name on every script of an active object.</summary>
		public void SendMessage (string methodName, object value = null) {
			if (activeSelf && !dead)
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, methodName, value);
		}

		internal bool IsUnder (Transform root) {
			for (Transform t = transform; t != null; t = t.parent)
				if (t == root) return true;
			return false;
		}
	}

	public class Component : Shortcuts {
		internal GameObject owner;
		public override GameObject gameObject { get { return owner; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine_Auto (IEnumerator routine) {
			StartCoroutine(routine);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}

		IEnumerator Repeat (string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds(time);
			while (true) {
				Engine.Send(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public static void print (object message) {
			Engine.Log.Add("" + message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>Mass 1 and no gravity: force × deltaTime goes into the velocity.</summary>
	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce (Vector3 force) {
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Rigidbody2D : Rigidbody { }

	/// <summary>A sphere; every collider is a trigger.</summary>
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public struct Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material;
		public string sortingLayerName;
	}

	/// <summary>Reports each change of its text.</summary>
	public class GUIText : Behaviour {
		string shown = string.Empty;
		public string text {
			get { return shown; }
			set {
				if (value != shown) Engine.Log.Add(gameObject.name + ": " + value);
				shown = value;
			}
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class AudioClip : Object { }

	/// <summary>Plays nothing.</summary>
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) { }
	}
}
