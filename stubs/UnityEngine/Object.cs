// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, Transform):
// only the members the game's scripts and the host call. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// False when null or destroyed, as in Unity
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		// Components on active objects, enabled or not
		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject g)
			{
				Engine.objects.Remove(g);
				foreach (var c in g.components) c.destroyed = true;
				foreach (var child in g.transform.children.ToArray()) Destroy(child.gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// A RectTransform among the types takes the place of the Transform, as in Unity
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			components.Add(transform);
			components.AddRange(types.Where(t => t != typeof(RectTransform)).Select(t => (Component)Activator.CreateInstance(t)));
			foreach (var c in components) c.gameObject = this;
			Engine.objects.Add(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		// This object and its active children, depth first
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default;
			var own = GetComponent<T>();
			if (own != null) return own;
			return transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		// An object that becomes active wakes the behaviours that have not woken yet
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && activeInHierarchy) Engine.Wake(this);
		}

		// The engine's message: every behaviour with that method takes it
		public void SendMessage(string methodName, object value = null)
		{
			var receivers = GetComponents<MonoBehaviour>().Where(b => b.Call(methodName, value)).ToArray();
			if (receivers.Length == 0) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		internal void Awake()
		{
			if (awake) return;
			awake = true;
			Call("Awake");
		}

		// Calls the script's own method of that name, when it has one
		internal bool Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			return true;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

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

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		// A path of child names, such as "a/b/c"; inactive children are found too
		public Transform FindChild(string path)
		{
			Transform found = this;
			foreach (var part in path.Split('/'))
				if ((found = found?.children.FirstOrDefault(c => c.name == part)) == null) return null;
			return found;
		}

		// World values: a parent's move or turn carries its children
		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
	}

	/// <summary>
	/// Stand-in only: what the host calls to play the engine's part. Scenes are registered by name
	/// and built by the host; a frame starts, then updates the behaviours, then loads a scene that
	/// was asked for.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string activeScene, pendingScene;

		public static IEnumerable<GameObject> Objects => objects;

		public static void RegisterScene(string name, Action build) => scenes[name] = build;

		internal static void LoadScene(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not registered");
			pendingScene = name;
		}

		internal static void Wake(GameObject g)
		{
			foreach (var b in g.GetComponents<MonoBehaviour>()) if (g.activeInHierarchy) b.Awake();
			foreach (var child in g.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy) Wake(child.gameObject);
		}

		public static void Frame(float seconds, bool mouseDown = false, bool escapeUp = false)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Input.mouseDown = mouseDown;
			Input.escapeUp = escapeUp;
			var behaviours = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
			// Start before the first Update, for enabled behaviours on active objects
			foreach (var b in behaviours)
				if (!b.started && !b.destroyed && b.isActiveAndEnabled) { b.started = true; b.Call("Start"); }
			foreach (var b in behaviours)
				if (b.started && !b.destroyed && b.isActiveAndEnabled) b.Call("Update");
			Input.mouseDown = Input.escapeUp = false;
			if (pendingScene == null) return;
			activeScene = pendingScene;
			pendingScene = null;
			foreach (var g in objects.ToArray()) if (!g.destroyed) Object.Destroy(g);
			scenes[activeScene]();
			foreach (var g in objects.Where(g => g.transform.parent == null).ToArray()) if (g.activeInHierarchy) Wake(g);
		}
	}
}
