// Stand-in for the Unity engine, which can't be had here: Shader (named, with globals and keywords), Material and MaterialPropertyBlock keeping what is set on them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Values by property id, shared by materials, property blocks and shader globals.</summary>
	internal sealed class PropertySheet
	{
		readonly Dictionary<int, object> values = new Dictionary<int, object>();

		public void Set(int id, object value) { lock (values) values[id] = value; }

		public T Get<T>(int id)
		{
			object v;
			lock (values) return values.TryGetValue(id, out v) && v is T ? (T)v : default(T);
		}

		public bool Has(int id) { lock (values) return values.ContainsKey(id); }

		public void CopyFrom(PropertySheet other)
		{
			lock (other.values) lock (values)
				foreach (var pair in other.values) values[pair.Key] = pair.Value;
		}

		public void Clear() { lock (values) values.Clear(); }

	}

	public sealed partial class Shader : Object
	{
		static readonly ConcurrentDictionary<string, int> ids = new ConcurrentDictionary<string, int>();
		static readonly ConcurrentDictionary<string, Shader> shaders = new ConcurrentDictionary<string, Shader>();
		static readonly PropertySheet globals = new PropertySheet();
		static readonly HashSet<string> globalKeywords = new HashSet<string>();

		/// <summary>
		/// The only way to get a Shader is Find, which here makes one for any name it is given and
		/// never returns null, whereas Unity's Shader.Find returns null when no shader of that name
		/// exists.
		/// </summary>
		Shader() { }

		/// <summary>One Shader per name, made on first request.</summary>
		public static Shader Find(string name) { return shaders.GetOrAdd(name, n => new Shader { name = n }); }

		static int lastID;

		public static int PropertyToID(string name) { return ids.GetOrAdd(name, n => System.Threading.Interlocked.Increment(ref lastID)); }

		/// <summary>
		/// Every shader reports 2000 in this stub, whatever it is; in Unity the value comes from
		/// the shader's own Queue tag. Through Material.renderQueue, a material with no queue of
		/// its own therefore always reads 2000 here.
		/// </summary>
		public int renderQueue { get { return 2000; } }

		public static void SetGlobalFloat(string propertyName, float value) { SetGlobalFloat(PropertyToID(propertyName), value); }
		public static void SetGlobalFloat(int nameID, float value) { globals.Set(nameID, value); }
		public static float GetGlobalFloat(string propertyName) { return GetGlobalFloat(PropertyToID(propertyName)); }
		public static float GetGlobalFloat(int nameID) { return globals.Get<float>(nameID); }
		public static void SetGlobalVector(string propertyName, Vector4 vec) { SetGlobalVector(PropertyToID(propertyName), vec); }
		public static void SetGlobalVector(int nameID, Vector4 vec) { globals.Set(nameID, vec); }
		public static Vector4 GetGlobalVector(string propertyName) { return GetGlobalVector(PropertyToID(propertyName)); }
		public static Vector4 GetGlobalVector(int nameID) { return globals.Get<Vector4>(nameID); }
		public static void SetGlobalColor(string propertyName, Color color) { SetGlobalColor(PropertyToID(propertyName), color); }
		public static void SetGlobalColor(int nameID, Color color) { globals.Set(nameID, color); }
		public static Color GetGlobalColor(string propertyName) { return GetGlobalColor(PropertyToID(propertyName)); }
		public static Color GetGlobalColor(int nameID) { return globals.Get<Color>(nameID); }
		public static void SetGlobalTexture(string propertyName, Texture tex) { SetGlobalTexture(PropertyToID(propertyName), tex); }
		public static void SetGlobalTexture(int nameID, Texture tex) { globals.Set(nameID, tex); }
		public static Texture GetGlobalTexture(string propertyName) { return GetGlobalTexture(PropertyToID(propertyName)); }
		public static Texture GetGlobalTexture(int nameID) { return globals.Get<Texture>(nameID); }
		public static void SetGlobalMatrix(string propertyName, Matrix4x4 mat) { SetGlobalMatrix(PropertyToID(propertyName), mat); }
		public static void SetGlobalMatrix(int nameID, Matrix4x4 mat) { globals.Set(nameID, mat); }
		public static Matrix4x4 GetGlobalMatrix(string propertyName) { return GetGlobalMatrix(PropertyToID(propertyName)); }
		public static Matrix4x4 GetGlobalMatrix(int nameID) { return globals.Get<Matrix4x4>(nameID); }

		public static void EnableKeyword(string keyword) { lock (globalKeywords) globalKeywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { lock (globalKeywords) globalKeywords.Remove(keyword); }
		public static bool IsKeywordEnabled(string keyword) { lock (globalKeywords) return globalKeywords.Contains(keyword); }

		internal static void ResetGlobals()
		{
			globals.Clear();
			lock (globalKeywords) globalKeywords.Clear();
		}
	}

	public partial class Material : Object
	{
		PropertySheet properties = new PropertySheet();
		HashSet<string> keywords = new HashSet<string>();
		int renderQueueField = -1;

		public Material(Shader shader) { this.shader = shader; }

		/// <summary>A copy of the source's shader, properties, keywords and queue.</summary>
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			CopyPropertiesFromMaterial(source);
		}

		public Shader shader { get; set; }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public int renderQueue
		{
			get { return renderQueueField >= 0 || (object)shader == null ? renderQueueField : shader.renderQueue; }
			set { renderQueueField = value; }
		}

		public void SetFloat(string propertyName, float value) { SetFloat(Shader.PropertyToID(propertyName), value); }
		public void SetFloat(int nameID, float value) { properties.Set(nameID, value); }
		public float GetFloat(string propertyName) { return GetFloat(Shader.PropertyToID(propertyName)); }
		public float GetFloat(int nameID) { return properties.Get<float>(nameID); }
		public void SetColor(string propertyName, Color color) { SetColor(Shader.PropertyToID(propertyName), color); }
		public void SetColor(int nameID, Color color) { properties.Set(nameID, color); }
		public Color GetColor(string propertyName) { return GetColor(Shader.PropertyToID(propertyName)); }
		public Color GetColor(int nameID) { return properties.Get<Color>(nameID); }
		public void SetVector(string propertyName, Vector4 vector) { SetVector(Shader.PropertyToID(propertyName), vector); }
		public void SetVector(int nameID, Vector4 vector) { properties.Set(nameID, vector); }
		public Vector4 GetVector(string propertyName) { return GetVector(Shader.PropertyToID(propertyName)); }
		public Vector4 GetVector(int nameID) { return properties.Get<Vector4>(nameID); }
		public void SetTexture(string propertyName, Texture texture) { SetTexture(Shader.PropertyToID(propertyName), texture); }
		public void SetTexture(int nameID, Texture texture) { properties.Set(nameID, texture); }
		public Texture GetTexture(string propertyName) { return GetTexture(Shader.PropertyToID(propertyName)); }
		public Texture GetTexture(int nameID) { return properties.Get<Texture>(nameID); }
		public void SetMatrix(string propertyName, Matrix4x4 matrix) { SetMatrix(Shader.PropertyToID(propertyName), matrix); }
		public void SetMatrix(int nameID, Matrix4x4 matrix) { properties.Set(nameID, matrix); }
		public Matrix4x4 GetMatrix(string propertyName) { return GetMatrix(Shader.PropertyToID(propertyName)); }
		public Matrix4x4 GetMatrix(int nameID) { return properties.Get<Matrix4x4>(nameID); }

		/// <summary>True once the property has been given a value (the stand-in's shaders declare none).</summary>
		public bool HasProperty(string propertyName) { return HasProperty(Shader.PropertyToID(propertyName)); }
		public bool HasProperty(int nameID) { return properties.Has(nameID); }

		public void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
		public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }

		/// <summary>Nothing is drawn; the pass is always there.</summary>
		public bool SetPass(int pass) { return true; }

		public void CopyPropertiesFromMaterial(Material mat)
		{
			properties = new PropertySheet();
			properties.CopyFrom(mat.properties);
			keywords = new HashSet<string>(mat.keywords);
			renderQueueField = mat.renderQueueField;
		}
	}

	public sealed partial class MaterialPropertyBlock
	{
		readonly PropertySheet properties = new PropertySheet();

		public void Clear() { properties.Clear(); }

		public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
		public void SetFloat(int nameID, float value) { properties.Set(nameID, value); }
		public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
		public float GetFloat(int nameID) { return properties.Get<float>(nameID); }
		public void SetVector(string name, Vector4 value) { SetVector(Shader.PropertyToID(name), value); }
		public void SetVector(int nameID, Vector4 value) { properties.Set(nameID, value); }
		public Vector4 GetVector(string name) { return GetVector(Shader.PropertyToID(name)); }
		public Vector4 GetVector(int nameID) { return properties.Get<Vector4>(nameID); }
		public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
		public void SetColor(int nameID, Color value) { properties.Set(nameID, value); }
		public Color GetColor(int nameID) { return properties.Get<Color>(nameID); }
		public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
		public void SetTexture(int nameID, Texture value) { properties.Set(nameID, value); }
		public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
		public Texture GetTexture(int nameID) { return properties.Get<Texture>(nameID); }
		public void SetMatrix(string name, Matrix4x4 value) { SetMatrix(Shader.PropertyToID(name), value); }
		public void SetMatrix(int nameID, Matrix4x4 value) { properties.Set(nameID, value); }
		public Matrix4x4 GetMatrix(int nameID) { return properties.Get<Matrix4x4>(nameID); }

		public void AddFloat(string name, float value) { SetFloat(name, value); }
		public void AddFloat(int nameID, float value) { SetFloat(nameID, value); }
		public void AddVector(string name, Vector4 value) { SetVector(name, value); }
		public void AddVector(int nameID, Vector4 value) { SetVector(nameID, value); }
		public void AddColor(string name, Color value) { SetColor(name, value); }
		public void AddColor(int nameID, Color value) { SetColor(nameID, value); }
		public void AddTexture(string name, Texture value) { SetTexture(name, value); }
		public void AddTexture(int nameID, Texture value) { SetTexture(nameID, value); }
		public void AddMatrix(string name, Matrix4x4 value) { SetMatrix(name, value); }
		public void AddMatrix(int nameID, Matrix4x4 value) { SetMatrix(nameID, value); }
	}
}
