// Stand-in for the Unity engine: time, input, settings, scenes, resources, camera, physics, rendering, sound and UI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode { Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O }
	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
		public static bool anyKeyDown => Host.keys.Count > 0;
		public static int touchCount => Host.touches.Count;
		/// <summary>
		/// Every touch reports the phase Began, whatever its state, while Unity reports each
		/// touch's real phase.
		/// </summary>
		public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began, position = Host.touches[index] };
	}

	public static class Screen {
		/// <summary>
		/// Size and dpi are fixed, assignable fields here, while Unity's Screen reports the actual
		/// display and its width cannot be set.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static float dpi = 300;
	}

	// a store in memory for the run
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => store.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static void SetInt(string key, int value) => store[key] = value;
		public static void SetFloat(string key, float value) => store[key] = value;
		public static void DeleteAll() => store.Clear();
	}

	public static class Application {
		public static void LoadLevel(string name) { Host.pendingLevel = name; Host.pendingAdditive = false; }
		public static void LoadLevelAdditive(string name) { Host.pendingLevel = name; Host.pendingAdditive = true; }
		public static bool isLoadingLevel => Host.pendingLevel != null;
	}

	public class TextAsset : Object {
		public string text { get; internal set; }
	}

	public static class Resources {
		// reads Resources/NAME.txt beside the program
		public static T Load<T>(string path) where T : Object {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			// Only a TextAsset can come back: for any other T the cast gives null even when the
			// file exists, while Unity's Resources.Load loads any asset type.
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } as T : null;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	// a perspective camera looking down its own z axis
	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public static Camera main => Host.Active<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
		public float pixelWidth => Screen.width;
		public float pixelHeight => Screen.height;
		float tan => (float)Math.Tan(fieldOfView * Math.PI / 360);
		float aspect => pixelWidth / pixelHeight;

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((l.x / (l.z * tan * aspect) * 0.5f + 0.5f) * pixelWidth, (l.y / (l.z * tan) * 0.5f + 0.5f) * pixelHeight, l.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v) =>
			transform.position + transform.rotation * new Vector3((v.x * 2 - 1) * tan * aspect * v.z, (v.y * 2 - 1) * tan * v.z, v.z);

		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z));

		public Ray ScreenPointToRay(Vector3 s) => new Ray(transform.position, ScreenToWorldPoint(new Vector3(s.x, s.y, 1)) - transform.position);
	}

	// every collider is a sphere of this radius around its object
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public static class Physics {

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) {
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (var c in Host.Active<Collider>()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Vector3 oc = c.transform.position - ray.origin;
				float t = Vector3.Dot(oc, ray.direction), d2 = Vector3.Dot(oc, oc) - t * t, r2 = c.radius * c.radius;
				if (d2 > r2) continue;
				float at = t - (float)Math.Sqrt(r2 - d2);
				// A ray that starts inside a sphere hits it where it leaves, while Unity's Raycast
				// does not report colliders that contain the ray's origin.
				if (at < 0) at = t + (float)Math.Sqrt(r2 - d2);
				if (at >= 0 && at <= distance && at < hit.distance) hit = new RaycastHit { collider = c, distance = at };
			}
			return hit.collider != null;
		}

		// compares the active colliders after Update: OnTriggerEnter on a new overlap, OnTriggerStay while it lasts
		internal static void Triggers() {
			var cols = Host.Active<Collider>();
			var now = new List<(Collider, Collider)>();
			// Any two overlapping colliders count, with no trigger flag or Rigidbody needed,
			// unlike Unity.
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
					if (Vector3.Distance(cols[i].transform.position, cols[j].transform.position) < cols[i].radius + cols[j].radius)
						now.Add((cols[i], cols[j]));
			// Pairs that no longer overlap are dropped without an OnTriggerExit, which Unity would
			// send.
			Host.overlaps.IntersectWith(now);
			foreach (var pair in now) {
				bool isNew = !Host.overlaps.Contains(pair);
				foreach (string message in isNew ? new[] { "OnTriggerEnter", "OnTriggerStay" } : new[] { "OnTriggerStay" }) {
					if (!Live(pair)) break;
					Host.overlaps.Add(pair);
					Notify(pair.Item1, pair.Item2, message);
					if (Live(pair)) Notify(pair.Item2, pair.Item1, message);
				}
				if (!Live(pair)) Host.overlaps.Remove(pair);
			}
		}

		static bool Live((Collider a, Collider b) p) => p.a.gameObject.activeInHierarchy && p.b.gameObject.activeInHierarchy;

		static void Notify(Collider self, Collider other, string message) {
			foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Host.Send(b, message, other);
		}
	}

	public class Material {
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetColor(string property, Color color) => colors[property] = color;
		public void SetFloat(string property, float value) => floats[property] = value;
		public Color GetColor(string property) => colors.TryGetValue(property, out var c) ? c : new Color(1, 1, 1);
		public float GetFloat(string property) => floats.TryGetValue(property, out var f) ? f : 0;
		internal Material Copy() {
			var m = new Material();
			foreach (var kv in colors) m.colors[kv.Key] = kv.Value;
			foreach (var kv in floats) m.floats[kv.Key] = kv.Value;
			return m;
		}
	}

	// art is blank: a renderer holds its own material and draws nothing
	public class Renderer : Component {
		Material own;
		public Material material => own ??= new Material();
		internal override void CopyFrom(Component source) => own = ((Renderer)source).material.Copy();
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1);
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play() => isPlaying = true;
		/// <summary>
		/// Clear does nothing here, and isPlaying never turns false, unlike Unity.
		/// </summary>
		public void Clear() { }
	}

	public class AudioClip : Object { }

	// plays when it is enabled on an active object, or wakes enabled: prints the clip and volume
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		internal override void Wake() { if (enabled) Enabled(); }
		internal override void Enabled() {
			if (clip != null) Host.Print($"sound: {clip.name} {volume:0.##}");
		}
	}

	public struct Keyframe {
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve {
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		// linear between keys, held at either end
		public float Evaluate(float t) {
			if (keys.Length == 0) return 0;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (t <= keys[i].time) {
					Keyframe a = keys[i - 1], b = keys[i];
					return a.value + (b.value - a.value) * (t - a.time) / (b.time - a.time);
				}
			return keys[keys.Length - 1].value;
		}
	}
}

namespace UnityEngine.UI {
	public class Slider : Behaviour {
		float current;
		public SliderEvent onValueChanged = new SliderEvent();
		public float value {
			get => current;
			set { value = Mathf.Clamp01(value); if (value != current) { current = value; onValueChanged.Invoke(value); } }
		}

		public class SliderEvent {
			readonly List<Action<float>> listeners = new List<Action<float>>();
			public void AddListener(Action<float> call) => listeners.Add(call);
			public void Invoke(float v) { foreach (var l in listeners) l(v); }
		}
	}
}
