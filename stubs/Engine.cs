// Stand-in for the Unity engine: objects, components, the scene graph, the frame loop and the host's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>
		/// Only GameObjects can be cloned here, and the cast throws for anything else; Unity's
		/// Instantiate also clones components.
		/// </summary>
		public static Object Instantiate(Object original) => Host.Clone((GameObject)original);
		public static void Destroy(Object obj) => Host.destroyQueue.Add(obj);
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		internal bool activeSelf = true;
		internal bool isPrefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Renderer renderer => GetComponent<Renderer>();
		public bool CompareTag(string t) => tag == t;

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Host.Activate(this, true);
		}

		public T GetComponent<T>() where T : Component {
			foreach (var c in components) if (c is T t && !c.destroyed) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new() {
			// The new component is not woken until the object is next activated; Unity calls Awake
			// at once when the object is active.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Matches by name only; Unity's Find also accepts a hierarchy path such as a/b.
		/// </summary>
		public static GameObject Find(string name) => Host.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool awoken;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public bool CompareTag(string t) => gameObject.CompareTag(t);
		internal virtual void CopyFrom(Component source) { }
		internal virtual void Wake() { }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get => isEnabled;
			set { bool was = isEnabled; isEnabled = value; if (!was && value && awoken && gameObject.activeInHierarchy) Enabled(); }
		}
		internal virtual void Enabled() { }
		internal override void CopyFrom(Component source) => isEnabled = ((Behaviour)source).isEnabled;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print(object message) => Host.Print(message?.ToString());

		public Coroutine StartCoroutine(IEnumerator routine) {
			var c = new Coroutine { owner = this, routine = routine };
			if (c.Advance()) Host.coroutines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName, object value = null) {
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}

		internal override void Wake() => Host.Send(this, "Awake");
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		float waitLeft;

		// runs to the next yield; false when the routine is over
		internal bool Advance() {
			try {
				if (!routine.MoveNext()) return false;
			} catch (Exception e) {
				Host.Report(owner, e);
				return false;
			}
			// Only WaitForSeconds delays here; any other yield, a nested Coroutine included,
			// resumes on the next step, while Unity waits for a nested coroutine to finish.
			waitLeft = routine.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}

		internal bool Step(float dt) {
			if (owner.destroyed || owner.gameObject.destroyed || !owner.gameObject.activeInHierarchy) return false;
			waitLeft -= dt;
			return waitLeft > 0 || Advance();
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position; Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p; rotation = r;
			}
		}

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	// The host's side: scenes, the frame loop, input from the device.
	public static class Host {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), pendingKeys = new HashSet<KeyCode>();
		internal static readonly List<Vector2> touches = new List<Vector2>(), pendingTouches = new List<Vector2>();
		internal static readonly HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
		internal static event Action<float> frameEnd;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLevel;
		internal static bool pendingAdditive;

		public static string sceneName { get; private set; }
		public static Action<string> Log = Console.WriteLine;

		public static void Print(string message) => Log(message);

		public static void Register(string name, Action builder) => builders[name] = builder;

		// Clears the scene and builds NAME at once (Application.LoadLevel does it at the end of a frame).
		public static void Load(string name, bool additive = false) {
			pendingLevel = null;
			if (!additive) {
				foreach (var g in scene) g.destroyed = true;
				scene.Clear();
				coroutines.Clear();
				overlaps.Clear();
			}
			sceneName = name;
			Print("scene: " + name);
			builders[name]();
			foreach (var g in scene.ToList()) if (g.transform.parent == null && g.activeInHierarchy) Activate(g, false);
		}

		// Keeps a built object and its children out of the scene, for Instantiate.
		public static GameObject Prefab(GameObject root) {
			foreach (var g in Tree(root)) { g.isPrefab = true; scene.Remove(g); }
			return root;
		}

		public static void Press(KeyCode key) => pendingKeys.Add(key);
		public static void Touch(Vector2 screenPoint) => pendingTouches.Add(screenPoint);

		public static void ApplicationPause() {
			// Only pause = true is ever sent; Unity also sends false when the application resumes.
			foreach (var b in Behaviours()) Send(b, "OnApplicationPause", true);
		}

		public static IEnumerable<GameObject> ActiveObjects => scene.Where(g => g.activeInHierarchy).ToList();

		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			keys.Clear(); keys.UnionWith(pendingKeys); pendingKeys.Clear();
			touches.Clear(); touches.AddRange(pendingTouches); pendingTouches.Clear();

			var frame = Behaviours();
			foreach (var b in frame) if (!b.started && Runs(b)) { b.started = true; Send(b, "Start"); }
			foreach (var b in frame) if (b.started && Runs(b)) Send(b, "Update");
			foreach (var c in coroutines.ToList()) if (!c.Step(deltaTime)) coroutines.Remove(c);
			frameEnd?.Invoke(deltaTime);
			// FixedUpdate runs once per step, after Update; Unity runs it on its own fixed
			// timestep, before Update, zero or more times per frame.
			foreach (var b in frame) if (b.started && Runs(b)) Send(b, "FixedUpdate");
			Physics.Triggers();

			foreach (var o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load(level, pendingAdditive);
			}
		}

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Behaviours() => Active<MonoBehaviour>();

		// the components of type T on the active scene objects
		internal static List<T> Active<T>() where T : Component =>
			scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).Where(c => !c.destroyed).ToList();

		internal static IEnumerable<GameObject> Tree(GameObject root) {
			yield return root;
			foreach (var c in root.transform.children.ToList()) foreach (var g in Tree(c.gameObject)) yield return g;
		}

		// wakes what has not woken in an object that became active, and plays its enabled sounds again
		internal static void Activate(GameObject root, bool replay) {
			foreach (var g in Tree(root).Where(g => g.activeInHierarchy).ToList())
				foreach (var c in g.components.ToList()) {
					if (!c.awoken) { c.awoken = true; c.Wake(); } else if (replay && c is AudioSource a && a.enabled) a.Enabled();
				}
		}

		static void DestroyNow(Object o) {
			if (o is GameObject g) {
				g.transform.parent?.children.Remove(g.transform);
				foreach (var x in Tree(g).ToList()) { x.destroyed = true; scene.Remove(x); foreach (var c in x.components) c.destroyed = true; }
			} else if (o is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		internal static GameObject Clone(GameObject original) {
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component from, Component to)>();
			GameObject root = CloneTree(original, null, map, pairs);
			foreach (var (from, to) in pairs) {
				// Copies public instance fields only; Unity also copies private fields marked
				// SerializeField.
				foreach (var f in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
					f.SetValue(to, v);
				}
				to.CopyFrom(from);
			}
			if (root.activeInHierarchy) Activate(root, false);
			return root;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs) {
			// The copy keeps the source's name; Unity adds a (Clone) suffix to a cloned root's
			// name.
			var g = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			map[source] = g;
			map[source.transform] = g.transform;
			pairs.Add((source.transform, g.transform));
			if (parent != null) g.transform.parent = parent;
			foreach (var c in source.components.Skip(1)) {
				var n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
				pairs.Add((c, n));
			}
			foreach (var child in source.transform.children) CloneTree(child.gameObject, g.transform, map, pairs);
			return g;
		}

		// calls a script's message by name, as Unity does; an exception is printed and the frame goes on
		internal static void Send(MonoBehaviour b, string message, params object[] args) {
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out var m))
				messages[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				// An IEnumerator Start or other message only returns an iterator, which is dropped
				// here, so its body never runs; Unity runs such a Start as a coroutine.
				m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Report(b, e.InnerException);
			}
		}

		internal static void Report(MonoBehaviour b, Exception e) => Print($"{e.GetType().Name}: {e.Message} ({b.GetType().Name} on {b.name})");
	}
}
