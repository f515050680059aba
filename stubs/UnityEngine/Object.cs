// Stand-in for the Unity engine (the host; no registry serves it): objects and the components that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object counts as null, as in Unity.
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static Object Instantiate(Object original) => Engine.Clone((GameObject)original, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);

		internal Object Copy() => (Object)MemberwiseClone();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		// A new object enters the current scene; the host takes prefabs out of it (Engine.Prefab).
		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.Scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Scene.FindAll(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// A child keeps its local place and turn, so it moves and turns with its parent.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent ? parent.position + parent.rotation * localPosition : localPosition;
			set => localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value;
		}

		public Quaternion rotation
		{
			get => parent ? parent.rotation * localRotation : localRotation;
			set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 1e-6f) rotation = Quaternion.LookRotation(direction, Vector3.up);
		}

		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	// The host sets the shape: a sphere of radius, or (size.x > 0) a box of size around center, in the object's own space.
	public class Collider : Component
	{
		public float radius;
		public Vector3 center, size;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Animation : Behaviour
	{
		public string clip;     // the default clip's name, as the host sets it
		public string playing;  // the clip playing now, or null; each plays for a second
		internal float timeLeft;

		public void Play() => Play(clip);

		public void Play(string animation)
		{
			playing = animation;
			timeLeft = 1;
		}
	}

	// There is no sound device here: a clip is played to no one.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public class AudioClip : Object { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	// Looks straight down on the field: screen up is +z, screen right is +x.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.Scene.Find(o => o.GetComponent<Camera>())?.GetComponent<Camera>();

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y, p.z + (position.y - Screen.height / 2f) * unit), Vector3.down);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
