// Stand-in for the Unity engine, which can't be had here: Object (identity, names, destruction, null semantics, Instantiate, scene search) and HideFlags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}

	public partial class Object
	{
		static int lastInstanceID;
		readonly int instanceID = Interlocked.Increment(ref lastInstanceID);
		string objectName = "";
		internal bool destroyed;

		public HideFlags hideFlags { get; set; }

		/// <summary>A component shares the name of its GameObject.</summary>
		public string name
		{
			get { var c = this as Component; return (object)c != null && (object)c.gameObject != null ? c.gameObject.name : objectName; }
			set { var c = this as Component; if ((object)c != null && (object)c.gameObject != null) c.gameObject.name = value; else objectName = value; }
		}

		public int GetInstanceID() { return instanceID; }

		public override int GetHashCode() { return instanceID; }

		public override bool Equals(object other)
		{
			var o = other as Object;
			if (other != null && (object)o == null) return false;
			return this == o;
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		/// <summary>Called when the object is destroyed (after its messages); subclasses unhook it from the scene.</summary>
		internal virtual void DestroyNow() { destroyed = true; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>Destroys at once when <paramref name="t"/> is not positive, else after t seconds of Time.time.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			if (t > 0f) { Scene.DelayDestroy(obj, Time.time + t); return; }
			// Destruction happens at once, while Unity defers any Destroy call until after the
			// current Update loop and before rendering, so code that reads the object later in the
			// same frame sees it as null here but as still live in Unity.
			obj.DestroyNow();
		}

		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }

		/// <summary>
		/// allowDestroyingAssets is ignored here and any object is destroyed, while Unity refuses
		/// to destroy assets unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }

		/// <summary>
		/// This stub has an empty body, so the call does nothing; in Unity it moves the object to a
		/// scene that is kept when other scenes are loaded.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static Object FindObjectOfType(Type type)
		{
			var all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var all = FindObjectsOfType(typeof(T));
			var r = new T[all.Length];
			Array.Copy(all, r, all.Length);
			return r;
		}

		/// <summary>Components of active GameObjects, active GameObjects and live ScriptableObjects of the type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var r = new List<Object>();
			foreach (var o in Scene.Snapshot())
			{
				if (o.destroyed) continue;
				var go = o as GameObject;
				if ((object)go != null)
				{
					if (!go.activeInHierarchy) continue;
					if (type.IsInstanceOfType(go)) r.Add(go);
					foreach (var c in go.components)
						if (type.IsInstanceOfType(c)) r.Add(c);
				}
				else if (type.IsInstanceOfType(o)) r.Add(o);
			}
			return r.ToArray();
		}

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, position, rotation, null);
		}

		public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, null, null, parent); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		/// <summary>Copies serialized fields, remaps references into the cloned hierarchy, then wakes the copy.</summary>
		internal static class Cloner
		{
			public static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
			{
				if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
				var comp = original as Component;
				var go = (object)comp != null ? comp.gameObject : original as GameObject;
				var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
				if ((object)go == null)
				{
					var copy = (Object)Activator.CreateInstance(original.GetType(), true);
					CopyFields(original, copy, map);
					copy.objectName = original.objectName + "(Clone)";
					copy.hideFlags = original.hideFlags;
					var mat = copy as Material;
					if ((object)mat != null) mat.CopyPropertiesFromMaterial((Material)original);
					var so = copy as ScriptableObject;
					if ((object)so != null) so.Created();
					return copy;
				}
				var root = CloneTree(go, map);
				root.objectName = go.objectName + "(Clone)";
				var pairs = new List<KeyValuePair<object, object>>(map);
				foreach (var pair in pairs)
					if (pair.Key is Component) CopyFields((Object)pair.Key, (Object)pair.Value, map);
				var t = root.transform;
				if (parent != null) t.SetParentRaw(parent);
				else { t.localPosition = go.transform.position; t.localRotation = go.transform.rotation; }
				if (position.HasValue) t.position = position.Value;
				if (rotation.HasValue) t.rotation = rotation.Value;
				root.RefreshTree();
				return (object)comp != null ? (Object)map[comp] : root;
			}

			static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
			{
				var dst = new GameObject(src.objectName);
				map[src] = dst;
				dst.layer = src.layer;
				dst.tag = src.tag;
				dst.hideFlags = src.hideFlags;
				dst.activeSelf = src.activeSelf;
				map[src.transform] = dst.transform;
				dst.transform.localPosition = src.transform.localPosition;
				dst.transform.localRotation = src.transform.localRotation;
				dst.transform.localScale = src.transform.localScale;
				foreach (var c in src.components)
				{
					if (c is Transform) continue;
					var copy = (Component)Activator.CreateInstance(c.GetType(), true);
					map[c] = copy;
					dst.Attach(copy);
				}
				for (int i = 0; i < src.transform.childCount; i++)
				{
					var child = CloneTree(src.transform.GetChild(i).gameObject, map);
					child.transform.SetParentRaw(dst.transform);
				}
				return dst;
			}

			/// <summary>
			/// The engine's own types copy every field; script types copy what Unity serializes:
			/// public or [SerializeField] fields, not [NonSerialized], static or readonly.
			/// The rest keep their initial values.
			/// </summary>
			static void CopyFields(object src, object dst, Dictionary<object, object> map)
			{
				for (var t = src.GetType(); t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
				{
					bool engine = t.Assembly == typeof(Object).Assembly;
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!engine && !Serialized(f)) continue;
						f.SetValue(dst, Remap(f.GetValue(src), map));
					}
				}
			}

			public static bool Serialized(FieldInfo f)
			{
#pragma warning disable SYSLIB0050 // [NonSerialized] is what the engine reads

				if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
#pragma warning restore SYSLIB0050
				if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
				var ft = f.FieldType;
				if (ft.IsArray) ft = ft.GetElementType();
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) ft = ft.GetGenericArguments()[0];
				// Any non-generic struct passes here, while Unity serializes a script's own struct
				// only if it is marked [Serializable].
				return ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || typeof(Object).IsAssignableFrom(ft)
					|| (ft.IsValueType && !ft.IsGenericType) || (ft.IsDefined(typeof(SerializableAttribute), false) && !ft.IsAbstract && !ft.IsInterface && !typeof(Delegate).IsAssignableFrom(ft));
			}

			static object Remap(object v, Dictionary<object, object> map)
			{
				if (v == null || v is string || v is Delegate) return v;
				var type = v.GetType();
				if (type.IsValueType) return v;
				object m;
				if (map.TryGetValue(v, out m)) return m;
				if (v is Object) return v;
				var arr = v as Array;
				if (arr != null)
				{
					if (arr.Rank != 1 || type.GetElementType().IsValueType || type.GetElementType() == typeof(string)) { map[v] = arr.Clone(); return map[v]; }
					var copy = Array.CreateInstance(type.GetElementType(), arr.Length);
					map[v] = copy;
					for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
					return copy;
				}
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				{
					var copy = (IList)Activator.CreateInstance(type);
					map[v] = copy;
					foreach (var e in (IList)v) copy.Add(Remap(e, map));
					return copy;
				}
				// Every field of a [Serializable] class is copied here, and the map keeps one
				// instance shared between fields. Unity copies only the class's serialized fields
				// and gives each field that refers to it a separate copy.
				if (type.IsDefined(typeof(SerializableAttribute), false))
				{
					var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
					map[v] = copy;
					for (var t = type; t != null && t != typeof(object); t = t.BaseType)
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(copy, Remap(f.GetValue(v), map));
					return copy;
				}
				return v;
			}
		}
	}

	/// <summary>The stand-in's scene: live GameObjects and ScriptableObjects, and delayed destroys.</summary>
	internal static class Scene
	{
		static readonly object gate = new object();
		static readonly List<Object> objects = new List<Object>();
		static readonly List<KeyValuePair<float, Object>> delayed = new List<KeyValuePair<float, Object>>();

		public static void Add(Object o) { lock (gate) objects.Add(o); }

		public static void Remove(Object o) { lock (gate) objects.Remove(o); }

		public static Object[] Snapshot() { lock (gate) return objects.ToArray(); }

		public static void DelayDestroy(Object o, float when) { lock (gate) delayed.Add(new KeyValuePair<float, Object>(when, o)); }

		public static void RunDelayed(float now)
		{
			List<Object> due = new List<Object>();
			lock (gate)
			{
				for (int i = delayed.Count - 1; i >= 0; i--)
					if (delayed[i].Key <= now) { due.Insert(0, delayed[i].Value); delayed.RemoveAt(i); }
			}
			foreach (var o in due) Object.Destroy(o);
		}

		public static void Clear()
		{
			lock (gate) { objects.Clear(); delayed.Clear(); }
		}
	}
}
