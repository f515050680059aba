// Stand-in for the Unity engine (the host; no registry serves it): the player loop that runs the scenes the host
// registers (frames, messages, coroutines, physics, GUI events), level loading, time, physics queries and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The engine's side that the host drives; not Unity API.
	public static class Engine
	{
		public static readonly List<(string name, Action build)> Levels = new List<(string, Action)>();
		public static readonly List<GameObject> Scene = new List<GameObject>();
		public static readonly List<string> Drawn = new List<string>();
		public static string LevelName;

		internal static int frame, levelToLoad = -1;
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}

		internal static double Now => frame * 0.02;  // Time.deltaTime a frame, without the float's drift

		// A new start of the player: fresh state, PlayerPrefs read from the file, level 0 loaded.
		public static void Start()
		{
			Scene.Clear();
			frame = 0;
			Random.generator = new System.Random(1);
			Input.held.Clear();
			Input.mouse = false;
			PlayerPrefs.Load();
			Load(0);
		}

		// A prefab: an object outside any scene, never updated, found or hit.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			Scene.Remove(prefab);
			return prefab;
		}

		// One frame with the keys and mouse button held in it and the GUI key events that come in it.
		public static void Frame(IEnumerable<KeyCode> keys, bool mouse, Vector3 mousePosition, IEnumerable<Event> events)
		{
			frame++;
			Input.heldBefore = Input.held;
			Input.held = new HashSet<KeyCode>(keys);
			Input.mouseBefore = Input.mouse;
			Input.mouse = mouse;
			Input.mousePosition = mousePosition;

			Awaken();
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled && b)
				{
					b.started = true;
					Send(b, "Start");
				}
			Physics.Step();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && b) Send(b, "Update");
			foreach (Routine r in routines.ToList())
				if (r.wake <= Now + 1e-6) Resume(r);
			foreach (Animation a in Scene.Select(o => o.animation).Where(a => a && a.playing != null).ToList())
				if ((a.timeLeft -= Time.deltaTime) <= 0) a.playing = null;

			foreach (Event e in events.Append(new Event { type = EventType.Repaint }))
			{
				Event.current = e;
				if (e.type == EventType.Repaint) Drawn.Clear();
				foreach (MonoBehaviour b in Behaviours())
					if (b.enabled && b) Send(b, "OnGUI");
			}

			foreach (GameObject o in doomed.ToList()) Kill(o);
			doomed.Clear();
			if (levelToLoad >= 0) Load(levelToLoad);
		}

		// The end of the player: OnApplicationQuit for all, then OnDestroy for all, and PlayerPrefs written.
		public static void Quit()
		{
			List<MonoBehaviour> all = Behaviours();
			foreach (MonoBehaviour b in all) Send(b, "OnApplicationQuit");
			foreach (MonoBehaviour b in all) Send(b, "OnDestroy");
			PlayerPrefs.Save();
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(parent ? original.name : original.name + "(Clone)") { tag = original.tag };
			copy.components = original.components.Select(c => (Component)c.Copy()).ToList();
			foreach (Component c in copy.components)
			{
				c.gameObject = copy;
				if (c is MonoBehaviour b) b.awoken = b.started = false;
				if (c is Transform t)
				{
					t.children = new List<Transform>();
					t.parentTransform = null;
					t.parent = parent;
				}
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Destroy(GameObject o)
		{
			if (!doomed.Contains(o)) doomed.Add(o);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Resume(new Routine { owner = owner, body = body });

		internal static void SendToObject(GameObject o, string message, params object[] args)
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Send(b, message, args);
		}

		static List<MonoBehaviour> Behaviours() => Scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		// Messages are found by name, public or not; an exception in one is logged and the game goes on, as in Unity.
		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			if (!messages.TryGetValue((b.GetType(), message), out MethodInfo method))
				messages[(b.GetType(), message)] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				if (method.Invoke(b, args) is IEnumerator body) StartCoroutine(b, body);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void Awaken()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (!b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
					Send(b, "Main");
				}
		}

		static void Resume(Routine r)
		{
			routines.Remove(r);
			if (!r.owner) return;
			try
			{
				if (!r.body.MoveNext()) return;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return;
			}
			r.wake = Now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add(r);
		}

		static void Kill(GameObject o)
		{
			if (o.destroyed) return;
			SendToObject(o, "OnDestroy");
			Mark(o);
			Scene.Remove(o);
			foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
		}

		static void Mark(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
		}

		// The old scene's objects are destroyed, the level is built anew, then Awake, Main and OnLevelWasLoaded.
		static void Load(int index)
		{
			levelToLoad = -1;
			List<GameObject> old = Scene.ToList();
			foreach (GameObject o in old) SendToObject(o, "OnDestroy");
			foreach (GameObject o in old) Mark(o);
			Scene.Clear();
			routines.Clear();
			doomed.Clear();
			Physics.touching.Clear();
			Drawn.Clear();
			GUI.focusedControl = null;
			LevelName = Levels[index].name;
			Console.WriteLine("scene " + LevelName);
			Levels[index].build();
			Awaken();
			foreach (MonoBehaviour b in Behaviours()) Send(b, "OnLevelWasLoaded", index);
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Engine.levelToLoad = index;
		public static void LoadLevel(string name) => Engine.levelToLoad = Engine.Levels.FindIndex(l => l.name == name);
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float timeScale => 1;
	}

	public static class Physics
	{
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Velocities move their objects, then trigger enter and exit go to the scripts of both objects. An object
		// destroyed while inside gets no exit, as in Unity.
		internal static void Step()
		{
			foreach (GameObject o in Engine.Scene.ToList())
				if (o.GetComponent<Rigidbody>() is Rigidbody body) o.transform.position += body.velocity * Time.deltaTime;
			List<Collider> colliders = Engine.Scene.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap(colliders[i], colliders[j])) now.Add((colliders[i], colliders[j]));
			HashSet<(Collider, Collider)> before = touching;
			touching = now;
			foreach ((Collider a, Collider b) in now.Where(p => !before.Contains(p)))
			{
				Engine.SendToObject(a.gameObject, "OnTriggerEnter", b);
				Engine.SendToObject(b.gameObject, "OnTriggerEnter", a);
			}
			foreach ((Collider a, Collider b) in before.Where(p => !now.Contains(p) && p.Item1 && p.Item2))
			{
				Engine.SendToObject(a.gameObject, "OnTriggerExit", b);
				Engine.SendToObject(b.gameObject, "OnTriggerExit", a);
			}
		}

		// Spheres meet spheres and boxes; two boxes are never asked to meet here.
		static bool Overlap(Collider a, Collider b)
		{
			if (a.size.x > 0 && b.size.x > 0) return false;
			if (a.size.x > 0) (a, b) = (b, a);
			Vector3 centre = a.transform.position;
			if (b.size.x <= 0) return (centre - b.transform.position).magnitude <= a.radius + b.radius;
			Vector3 local = Quaternion.Inverse(b.transform.rotation) * (centre - b.transform.position) - b.center, half = b.size / 2;
			Vector3 nearest = new Vector3(Math.Clamp(local.x, -half.x, half.x), Math.Clamp(local.y, -half.y, half.y), Math.Clamp(local.z, -half.z, half.z));
			return (local - nearest).magnitude <= a.radius;
		}

		// The nearest collider on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Engine.Scene.Select(o => o.GetComponent<Collider>()).Where(c => c != null))
			{
				float distance = Distance(c, ray);
				if (distance >= 0 && distance < maxDistance)
				{
					maxDistance = distance;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}

		static float Distance(Collider c, Ray ray)
		{
			if (c.size.x <= 0)
			{
				Vector3 offset = ray.origin - c.transform.position;
				float b = Vector3.Dot(offset, ray.direction), d = b * b - Vector3.Dot(offset, offset) + c.radius * c.radius;
				if (d < 0) return -1;
				float root = (float)Math.Sqrt(d);
				return -b - root >= 0 ? -b - root : -b + root;
			}
			Quaternion inverse = Quaternion.Inverse(c.transform.rotation);
			Vector3 o = inverse * (ray.origin - c.transform.position) - c.center, dir = inverse * ray.direction, half = c.size / 2;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			if (!Slab(o.x, dir.x, half.x, ref near, ref far) || !Slab(o.y, dir.y, half.y, ref near, ref far) || !Slab(o.z, dir.z, half.z, ref near, ref far) || far < 0)
				return -1;
			return Math.Max(near, 0);
		}

		static bool Slab(float origin, float direction, float half, ref float near, ref float far)
		{
			if (Math.Abs(direction) < 1e-6f) return Math.Abs(origin) <= half;
			float t1 = (-half - origin) / direction, t2 = (half - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	// Kept in PlayerPrefs.txt in the working directory, a line a key: "int KEY VALUE" or "string KEY VALUE".
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(FileName)) return;
			foreach (string[] line in File.ReadAllLines(FileName).Select(l => l.Split(' ', 3)))
				values[line[1]] = line[0] == "int" ? int.Parse(line[2]) : line[2];
		}

		public static void Save() => File.WriteAllLines(FileName, values.Select(v => (v.Value is int ? "int " : "string ") + v.Key + " " + v.Value));

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
	}
}
