// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	// Base of everything the engine owns. A destroyed object compares equal to null.
	public class Object
	{
		static int nextId;
		internal readonly int id = ++nextId;
		internal bool destroyed;

		public string name { get; set; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if ((object)o == null && other != null)
				return false;
			return this == o;
		}

		public override int GetHashCode() { return id; }

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		// Deferred to the end of the frame.
		public static void Destroy(Object obj) { Engine.Destroy(obj, 0); }

		// Timed in scaled time; a later call never pushes an earlier deadline back.
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		readonly Transform t;

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			t = new Transform();
			Engine.Register(this);
			Engine.Attach(this, t);
		}

		public string tag { get; set; }
		public Transform transform { get { return t; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && ((object)t.parentT == null || t.parentT.go.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.AwakeTree(this);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		// First component assignable to T, or null.
		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T found)
					return found;
			return default(T);
		}

		// Host side: Awake runs at once when the object is active, else on activation.
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Engine.Attach(this, c);
			if (activeInHierarchy)
				Engine.Awake(c);
			return c;
		}

		// Among live objects that are active in the hierarchy.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public bool CompareTag(string tag) { return go.tag == tag; }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	// Messages (Awake, Start, Update, ...) are found by name; nothing here is virtual.
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}
}
