// Stand-in for the Unity engine, which can't be had here: Component, Behaviour, MonoBehaviour, ScriptableObject and the reflective message calls.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public partial class Component : Object
	{
		internal GameObject gameObjectField;
		// Engine state, not copied by Instantiate.
		internal bool awoken, live, started;
		internal List<Coroutine> coroutines;

		public GameObject gameObject { get { return gameObjectField; } }

		public Transform transform { get { return (object)gameObjectField == null ? null : gameObjectField.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }

		/// <summary>Whether OnEnable is due: an enabled behaviour (or any other component) on an active object.</summary>
		internal virtual bool ShouldBeLive { get { return !destroyed && gameObjectField.activeInHierarchy; } }

		/// <summary>Awake once the object is active, then OnEnable or OnDisable when the state changed.</summary>
		internal void Refresh()
		{
			if (destroyed) return;
			bool active = gameObjectField.activeInHierarchy;
			if (active && !awoken)
			{
				awoken = true;
				Messages.Send(this, "Awake");
				if (destroyed) return;
			}
			if (!active) StopCoroutines();
			bool should = ShouldBeLive;
			if (should == live) return;
			live = should;
			Messages.Send(this, should ? "OnEnable" : "OnDisable");
		}

		internal void Disable()
		{
			StopCoroutines();
			if (!live) return;
			live = false;
			Messages.Send(this, "OnDisable");
		}

		internal void SendDestroy()
		{
			StopCoroutines();
			if (awoken) Messages.Send(this, "OnDestroy");
		}

		internal void StopCoroutines()
		{
			if (coroutines == null) return;
			foreach (var co in coroutines.ToArray()) co.Stop();
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (this is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.", this);
				return;
			}
			Disable();
			SendDestroy();
			destroyed = true;
			gameObjectField.components.Remove(this);
		}

		// The engine's older shortcuts to a sibling component.
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public void GetComponents<T>(List<T> results) { gameObject.GetComponents(results); }
		public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public Component GetComponentInChildren(Type type, bool includeInactive) { return gameObject.GetComponentInChildren(type, includeInactive); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return gameObject.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { gameObject.GetComponentsInChildren(includeInactive, result); }
		public void GetComponentsInChildren<T>(List<T> result) { gameObject.GetComponentsInChildren(result); }
		public Component GetComponentInParent(Type type) { return gameObject.GetComponentInParent(type); }
		public Component GetComponentInParent(Type type, bool includeInactive) { return gameObject.GetComponentInParent(type, includeInactive); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public T GetComponentInParent<T>(bool includeInactive) { return gameObject.GetComponentInParent<T>(includeInactive); }
		public Component[] GetComponentsInParent(Type type) { return gameObject.GetComponentsInParent(type); }
		public Component[] GetComponentsInParent(Type type, bool includeInactive) { return gameObject.GetComponentsInParent(type, includeInactive); }
		public T[] GetComponentsInParent<T>() { return gameObject.GetComponentsInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive) { return gameObject.GetComponentsInParent<T>(includeInactive); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
	}

	public partial class Behaviour : Component
	{
		bool enabledField = true;

		/// <summary>Changing it on an active object sends OnEnable or OnDisable.</summary>
		public bool enabled
		{
			get { return enabledField; }
			set
			{
				if (enabledField == value) return;
				enabledField = value;
				if ((object)gameObject != null) Refresh();
			}
		}

		internal override bool ShouldBeLive { get { return enabledField && base.ShouldBeLive; } }

		public bool isActiveAndEnabled { get { return live; } }
	}

	public partial class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		/// <summary>Calls the named method (with the argument if it takes one) and runs the routine it returns.</summary>
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = Messages.Find(GetType(), methodName, value == null ? -1 : 1);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!", this);
				return null;
			}
			var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Coroutine.Start(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			if (coroutines == null) return;
			foreach (var co in coroutines.ToArray())
				if (co.routine == routine) co.Stop();
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.owner == this) routine.Stop();
		}

		public void StopCoroutine(string methodName)
		{
			if (coroutines == null) return;
			foreach (var co in coroutines.ToArray())
				if (co.methodName == methodName) co.Stop();
		}

		public void StopAllCoroutines() { StopCoroutines(); }
	}

	public partial class ScriptableObject : Object
	{
		public ScriptableObject() { Scene.Add(this); }

		/// <summary>Awake then OnEnable, as on creating or loading the asset.</summary>
		internal void Created()
		{
			Messages.Send(this, "Awake");
			Messages.Send(this, "OnEnable");
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			Messages.Send(this, "OnDisable");
			Messages.Send(this, "OnDestroy");
			destroyed = true;
			Scene.Remove(this);
		}

		public static ScriptableObject CreateInstance(string className)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (var t in a.GetTypes())
					if (t.Name == className && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
			return null;
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.Created();
			return so;
		}

		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
	}

	/// <summary>Calls messages by reflection: the most-derived declaration of the name in script code.</summary>
	internal static class Messages
	{
		static readonly ConcurrentDictionary<(Type, string, int), MethodInfo> cache = new ConcurrentDictionary<(Type, string, int), MethodInfo>();

		/// <summary>The most-derived method of that name in non-engine classes; argc -1 takes 0 or 1 parameter.</summary>
		public static MethodInfo Find(Type type, string name, int argc)
		{
			return cache.GetOrAdd((type, name, argc), key =>
			{
				for (var t = key.Item1; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				{
					foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != key.Item2 || m.IsGenericMethodDefinition) continue;
						int n = m.GetParameters().Length;
						if (n == key.Item3 || (key.Item3 == -1 && n <= 1)) return m;
					}
				}
				return null;
			});
		}

		public static bool Has(Object target, string name, int argc) { return Find(target.GetType(), name, argc) != null; }

		public static void Send(Object target, string name, params object[] args)
		{
			var m = Find(target.GetType(), name, args.Length);
			if (m != null) Invoke(target, m, args);
		}

		public static bool TrySendWithOptionalArgument(Object target, string name, object value)
		{
			var m = Find(target.GetType(), name, -1);
			if (m == null) return false;
			Invoke(target, m, m.GetParameters().Length == 0 ? new object[0] : new[] { value });
			return true;
		}

		/// <summary>An exception is logged, as the engine does, and the frame goes on; an IEnumerator result runs as a coroutine.</summary>
		static void Invoke(Object target, MethodInfo m, object[] args)
		{
			object r;
			try { r = m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException, target); return; }
			var routine = r as IEnumerator;
			var mb = target as MonoBehaviour;
			if (routine != null && (object)mb != null) mb.StartCoroutine(routine);
		}
	}
}
