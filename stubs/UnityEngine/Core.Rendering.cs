// Stand-in for the Unity engine, which can't be had here: Renderer, MeshRenderer, MeshFilter, and Graphics and Gizmos recording their calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		Material[] sharedMaterialsField = new Material[0];
		bool ownMaterials;

		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return sharedMaterialsField.Length > 0 ? sharedMaterialsField[0] : null; }
			set
			{
				if (sharedMaterialsField.Length == 0) sharedMaterialsField = new Material[1];
				else sharedMaterialsField = (Material[])sharedMaterialsField.Clone();
				sharedMaterialsField[0] = value;
				ownMaterials = false;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])sharedMaterialsField.Clone(); }
			set { sharedMaterialsField = value == null ? new Material[0] : (Material[])value.Clone(); ownMaterials = false; }
		}

		/// <summary>On first use the renderer gets its own copies of its materials.</summary>
		public Material[] materials
		{
			get
			{
				if (!ownMaterials)
				{
					var copies = new Material[sharedMaterialsField.Length];
					for (int i = 0; i < copies.Length; i++)
						if (sharedMaterialsField[i] != null)
						{
							copies[i] = new Material(sharedMaterialsField[i]);
							copies[i].name = sharedMaterialsField[i].name + " (Instance)";
						}
					sharedMaterialsField = copies;
					ownMaterials = true;
				}
				return (Material[])sharedMaterialsField.Clone();
			}
			set { sharedMaterials = value; ownMaterials = true; }
		}

		public Material material
		{
			get
			{
				var all = materials;
				return all.Length > 0 ? all[0] : null;
			}
			set { sharedMaterial = value; ownMaterials = true; }
		}

		/// <summary>The world box around the mesh of the MeshFilter beside it.</summary>
		public Bounds bounds
		{
			get
			{
				var filter = GetComponent<MeshFilter>();
				var mesh = filter != null ? filter.sharedMesh : null;
				if (mesh == null) return new Bounds(transform.position, Vector3.zero);
				return WorldBounds(mesh.bounds, transform.localToWorldMatrix);
			}
		}

		internal static Bounds WorldBounds(Bounds local, Matrix4x4 m)
		{
			var world = new Bounds(m.MultiplyPoint3x4(local.center), Vector3.zero);
			var e = local.extents;
			for (int i = 0; i < 8; i++)
				world.Encapsulate(m.MultiplyPoint3x4(local.center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
			return world;
		}
	}

	public partial class MeshRenderer : Renderer
	{
	}

	public sealed partial class MeshFilter : Component
	{
		Mesh sharedMeshField;
		bool ownMesh;

		public Mesh sharedMesh
		{
			get { return sharedMeshField; }
			set { sharedMeshField = value; ownMesh = false; }
		}

		/// <summary>On first use the filter gets its own copy of the shared mesh.</summary>
		public Mesh mesh
		{
			get
			{
				if (!ownMesh)
				{
					// The copy comes from Instantiate, so its name ends in "(Clone)", while Unity
					// names the copy with " Instance" appended.
					sharedMeshField = sharedMeshField != null ? Instantiate(sharedMeshField) : new Mesh();
					ownMesh = true;
				}
				return sharedMeshField;
			}
			set { sharedMeshField = value; ownMesh = true; }
		}
	}

	/// <summary>A recorded Graphics.DrawMesh call.</summary>
	public sealed class DrawMeshCall
	{
		public Mesh mesh;
		public Matrix4x4 matrix;
		public Material material;
		public int layer;
		public Camera camera;
		public int submeshIndex;
		public MaterialPropertyBlock properties;
		public bool castShadows, receiveShadows;
	}

	/// <summary>A recorded Graphics.Blit call.</summary>
	public sealed class BlitCall
	{
		public Texture source;
		public RenderTexture dest;
		public Material material;
		public int pass;
	}

	/// <summary>Nothing is drawn: DrawMesh and Blit append to DrawMeshCalls and BlitCalls (StandIn.Reset clears them).</summary>
	public static partial class Graphics
	{
		public static readonly List<DrawMeshCall> DrawMeshCalls = new List<DrawMeshCall>();
		public static readonly List<BlitCall> BlitCalls = new List<BlitCall>();

		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation) { DrawMesh(mesh, Matrix4x4.TRS(position, rotation, Vector3.one), null, 0); }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { DrawMesh(mesh, Matrix4x4.TRS(position, rotation, Vector3.one), material, layer); }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer, Camera camera) { DrawMesh(mesh, Matrix4x4.TRS(position, rotation, Vector3.one), material, layer, camera); }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer, Camera camera, int submeshIndex) { DrawMesh(mesh, Matrix4x4.TRS(position, rotation, Vector3.one), material, layer, camera, submeshIndex); }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties) { DrawMesh(mesh, Matrix4x4.TRS(position, rotation, Vector3.one), material, layer, camera, submeshIndex, properties); }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix) { DrawMesh(mesh, matrix, null, 0); }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { DrawMesh(mesh, matrix, material, layer, null); }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera) { DrawMesh(mesh, matrix, material, layer, camera, 0); }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex) { DrawMesh(mesh, matrix, material, layer, camera, submeshIndex, null); }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties) { DrawMesh(mesh, matrix, material, layer, camera, submeshIndex, properties, true, true); }

		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties, bool castShadows, bool receiveShadows)
		{
			var call = new DrawMeshCall { mesh = mesh, matrix = matrix, material = material, layer = layer, camera = camera, submeshIndex = submeshIndex, properties = properties, castShadows = castShadows, receiveShadows = receiveShadows };
			lock (DrawMeshCalls) DrawMeshCalls.Add(call);
		}

		public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { Blit(source, dest, mat, -1); }
		public static void Blit(Texture source, Material mat) { Blit(source, null, mat, -1); }
		public static void Blit(Texture source, Material mat, int pass) { Blit(source, null, mat, pass); }

		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
		{
			var call = new BlitCall { source = source, dest = dest, material = mat, pass = pass };
			lock (BlitCalls) BlitCalls.Add(call);
		}
	}

	/// <summary>A recorded Gizmos call: kind is the method's name without "Draw"; a and b are its points (from, to / center, size / center, direction).</summary>
	public sealed class GizmoCall
	{
		public string kind;
		public Vector3 a, b;
		public float radius;
		public Color color;
		public Matrix4x4 matrix;
	}

	/// <summary>Nothing is drawn: each call is appended to Calls with the current color and matrix (StandIn.Reset clears them).</summary>
	public static partial class Gizmos
	{
		public static readonly List<GizmoCall> Calls = new List<GizmoCall>();

		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		static void Record(string kind, Vector3 a, Vector3 b, float radius)
		{
			var call = new GizmoCall { kind = kind, a = a, b = b, radius = radius, color = color, matrix = matrix };
			lock (Calls) Calls.Add(call);
		}

		public static void DrawLine(Vector3 from, Vector3 to) { Record("Line", from, to, 0f); }
		public static void DrawWireSphere(Vector3 center, float radius) { Record("WireSphere", center, Vector3.zero, radius); }
		public static void DrawSphere(Vector3 center, float radius) { Record("Sphere", center, Vector3.zero, radius); }
		public static void DrawWireCube(Vector3 center, Vector3 size) { Record("WireCube", center, size, 0f); }
		public static void DrawCube(Vector3 center, Vector3 size) { Record("Cube", center, size, 0f); }

		internal static void Reset()
		{
			lock (Calls) Calls.Clear();
			color = Color.white;
			matrix = Matrix4x4.identity;
		}
	}

	public static partial class StandIn
	{
		static partial void ResetRecordings()
		{
			lock (Graphics.DrawMeshCalls) Graphics.DrawMeshCalls.Clear();
			lock (Graphics.BlitCalls) Graphics.BlitCalls.Clear();
			Gizmos.Reset();
			Shader.ResetGlobals();
			RenderTexture.active = null;
		}
	}
}
