// Stand-in for the Unity engine, which can't be had here: GameObject (components, activation, tags, layers, lookups).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		Transform transformField;
		string tagField = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transformField = new Transform();
			Attach(transformField);
			Scene.Add(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (var t in components) AddComponent(t);
		}

		public Transform transform { get { return transformField; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error otherwise.
		/// </summary>
		public int layer { get; set; }

		// The engine's older shortcuts to a component of this object.
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public string tag
		{
			get { return tagField; }
			// Any non-empty string is stored here; Unity throws when the tag is not defined in its
			// tag settings.
			set { tagField = string.IsNullOrEmpty(value) ? "Untagged" : value; }
		}

		/// <summary>
		/// Only a string comparison here; Unity also logs an error when the tag is not defined.
		/// </summary>
		public bool CompareTag(string tag) { return tagField == tag; }

		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy
		{
			get
			{
				for (var t = transformField; t != null; t = t.parent)
					if (!t.gameObject.activeSelf) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			RefreshTree();
		}

		/// <summary>Adds without messages (used by the constructor and Instantiate).</summary>
		internal void Attach(Component c)
		{
			c.gameObjectField = this;
			components.Add(c);
		}

		/// <summary>Brings Awake/OnEnable/OnDisable of this object and its children in line with their activation.</summary>
		internal void RefreshTree()
		{
			foreach (var go in Tree(true))
				foreach (var c in go.components.ToArray())
					c.Refresh();
		}

		/// <summary>This object and its descendants, depth first.</summary>
		internal List<GameObject> Tree(bool includeInactive)
		{
			var list = new List<GameObject>();
			AddTree(list, includeInactive);
			return list;
		}

		void AddTree(List<GameObject> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			list.Add(this);
			foreach (var child in transformField.children)
				child.gameObject.AddTree(list, includeInactive);
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			var tree = Tree(true);
			foreach (var go in tree)
				foreach (var c in go.components.ToArray())
					c.Disable();
			foreach (var go in tree)
				foreach (var c in go.components.ToArray())
					c.SendDestroy();
			transformField.SetParentRaw(null);
			foreach (var go in tree)
			{
				foreach (var c in go.components) c.destroyed = true;
				go.destroyed = true;
				Scene.Remove(go);
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds the components that [RequireComponent] asks for first, then Awake and OnEnable if active.</summary>
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (t != null && !t.IsAbstract && (object)GetComponent(t) == null) AddComponent(t);
			if (componentType == typeof(Transform)) return transformField;
			var c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			c.Refresh();
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components)
				if (c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>By class name, as the engine matches script names.</summary>
		public Component GetComponent(string type)
		{
			foreach (var c in components)
				if (c.GetType().Name == type) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			var r = new List<T>();
			GetComponents(r);
			return r.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (var c in components)
				if (c is T) results.Add((T)(object)c);
		}

		public Component[] GetComponents(Type type) { return Collect(type, new List<GameObject> { this }); }

		static Component[] Collect(Type type, List<GameObject> objects)
		{
			var r = new List<Component>();
			foreach (var go in objects)
				foreach (var c in go.components)
					if (type.IsInstanceOfType(c)) r.Add(c);
			return r.ToArray();
		}

		static T[] Cast<T>(Component[] found)
		{
			var r = new T[found.Length];
			for (int i = 0; i < found.Length; i++) r[i] = (T)(object)found[i];
			return r;
		}

		internal List<GameObject> Ancestry(bool includeInactive)
		{
			var list = new List<GameObject>();
			for (var t = transformField; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy) list.Add(t.gameObject);
			return list;
		}

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			foreach (var go in Tree(includeInactive))
			{
				var c = go.GetComponent(type);
				if ((object)c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return Collect(type, Tree(includeInactive)); }

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(GetComponentsInChildren(typeof(T), includeInactive)); }

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			result.Clear();
			result.AddRange(GetComponentsInChildren<T>(includeInactive));
		}

		public void GetComponentsInChildren<T>(List<T> result) { GetComponentsInChildren(false, result); }

		public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }

		public Component GetComponentInParent(Type type, bool includeInactive)
		{
			foreach (var go in Ancestry(includeInactive))
			{
				var c = go.GetComponent(type);
				if ((object)c != null) return c;
			}
			return null;
		}

		public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

		public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)GetComponentInParent(typeof(T), includeInactive); }

		public Component[] GetComponentsInParent(Type type) { return GetComponentsInParent(type, false); }

		public Component[] GetComponentsInParent(Type type, bool includeInactive) { return Collect(type, Ancestry(includeInactive)); }

		public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

		public T[] GetComponentsInParent<T>(bool includeInactive) { return Cast<T>(GetComponentsInParent(typeof(T), includeInactive)); }

		/// <summary>An active object by name, or by path from a root when the name holds '/'.</summary>
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			var path = name.TrimStart('/');
			bool rooted = name.StartsWith("/");
			foreach (var o in Scene.Snapshot())
			{
				var go = o as GameObject;
				if ((object)go == null || go.destroyed || !go.activeInHierarchy) continue;
				if (name.IndexOf('/') < 0)
				{
					if (go.name == name) return go;
					continue;
				}
				if (rooted && go.transform.parent != null) continue;
				int slash = path.IndexOf('/');
				if (go.name != path.Substring(0, slash)) continue;
				var t = go.transform.Find(path.Substring(slash + 1));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			var all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// An undefined tag gives an empty array here, whereas Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var r = new List<GameObject>();
			foreach (var o in Scene.Snapshot())
			{
				var go = o as GameObject;
				if ((object)go != null && !go.destroyed && go.activeInHierarchy && go.tagField == tag) r.Add(go);
			}
			return r.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>Calls the method on every MonoBehaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var c in components.ToArray())
				if (Messages.TrySendWithOptionalArgument(c, methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!", this);
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}
}
