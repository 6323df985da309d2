// Stand-in for the Unity engine, which can't be had here: Mesh (vertex arrays and submesh indices kept for reading back) and MeshTopology.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum MeshTopology
	{
		Triangles = 0,
		Quads = 2,
		Lines = 3,
		LineStrip = 4,
		Points = 5
	}

	/// <summary>The getters hand out copies, as the engine does.</summary>
	public sealed partial class Mesh : Object
	{
		Vector3[] verticesField = new Vector3[0];
		Vector3[] normalsField = new Vector3[0];
		Vector4[] tangentsField = new Vector4[0];
		Vector2[] uvField = new Vector2[0];
		Vector2[] uv2Field = new Vector2[0];
		Color[] colorsField = new Color[0];
		int[][] indices = { new int[0] };
		MeshTopology[] topologies = { MeshTopology.Triangles };

		public Mesh() { }

		public Bounds bounds { get; set; }

		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

		public Vector3[] vertices { get { return Copy(verticesField); } set { verticesField = Copy(value); } }
		public Vector3[] normals { get { return Copy(normalsField); } set { normalsField = Copy(value); } }
		public Vector4[] tangents { get { return Copy(tangentsField); } set { tangentsField = Copy(value); } }
		public Vector2[] uv { get { return Copy(uvField); } set { uvField = Copy(value); } }
		public Vector2[] uv2 { get { return Copy(uv2Field); } set { uv2Field = Copy(value); } }
		public Color[] colors { get { return Copy(colorsField); } set { colorsField = Copy(value); } }

		public Color32[] colors32
		{
			get
			{
				var r = new Color32[colorsField.Length];
				for (int i = 0; i < r.Length; i++) r[i] = colorsField[i];
				return r;
			}
			set
			{
				colorsField = new Color[value == null ? 0 : value.Length];
				for (int i = 0; i < colorsField.Length; i++) colorsField[i] = value[i];
			}
		}

		public int vertexCount { get { return verticesField.Length; } }

		/// <summary>The triangles of every triangle submesh, one after another; setting makes one submesh.</summary>
		public int[] triangles
		{
			get
			{
				var all = new List<int>();
				for (int i = 0; i < indices.Length; i++)
					if (topologies[i] == MeshTopology.Triangles) all.AddRange(indices[i]);
				return all.ToArray();
			}
			set
			{
				subMeshCount = 1;
				SetTriangles(value, 0);
			}
		}

		public int subMeshCount
		{
			get { return indices.Length; }
			set
			{
				int old = indices.Length;
				Array.Resize(ref indices, value);
				Array.Resize(ref topologies, value);
				for (int i = old; i < value; i++) indices[i] = new int[0];
			}
		}

		void CheckSubMesh(int submesh)
		{
			if (submesh < 0 || submesh >= indices.Length) throw new IndexOutOfRangeException("Failed setting triangles. Submesh index is out of bounds.");
		}

		public void SetTriangles(int[] triangles, int submesh) { SetIndices(triangles, MeshTopology.Triangles, submesh); }

		public int[] GetTriangles(int submesh)
		{
			CheckSubMesh(submesh);
			return topologies[submesh] == MeshTopology.Triangles ? Copy(indices[submesh]) : new int[0];
		}

		public void SetIndices(int[] indices, MeshTopology topology, int submesh)
		{
			CheckSubMesh(submesh);
			this.indices[submesh] = Copy(indices);
			topologies[submesh] = topology;
			RecalculateBounds();
		}

		public int[] GetIndices(int submesh)
		{
			CheckSubMesh(submesh);
			return Copy(indices[submesh]);
		}

		public MeshTopology GetTopology(int submesh)
		{
			CheckSubMesh(submesh);
			return topologies[submesh];
		}

		public void RecalculateBounds()
		{
			if (verticesField.Length == 0) { bounds = new Bounds(); return; }
			Vector3 min = verticesField[0], max = verticesField[0];
			foreach (var v in verticesField)
			{
				min = Vector3.Min(min, v);
				max = Vector3.Max(max, v);
			}
			bounds = new Bounds((min + max) * 0.5f, max - min);
		}

		/// <summary>Per vertex, the normalized sum of the (area weighted) normals of its triangles.</summary>
		public void RecalculateNormals()
		{
			var n = new Vector3[verticesField.Length];
			for (int s = 0; s < indices.Length; s++)
			{
				if (topologies[s] != MeshTopology.Triangles) continue;
				var tri = indices[s];
				for (int i = 0; i + 2 < tri.Length; i += 3)
				{
					var a = verticesField[tri[i]];
					var face = Vector3.Cross(verticesField[tri[i + 1]] - a, verticesField[tri[i + 2]] - a);
					n[tri[i]] += face;
					n[tri[i + 1]] += face;
					n[tri[i + 2]] += face;
				}
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normalsField = n;
		}

		public void Clear() { Clear(true); }

		/// <summary>
		/// keepVertexLayout is ignored here and every array and submesh is reset either way, while
		/// Unity keeps the vertex attribute layout when it is true.
		/// </summary>
		public void Clear(bool keepVertexLayout)
		{
			verticesField = new Vector3[0];
			normalsField = new Vector3[0];
			tangentsField = new Vector4[0];
			uvField = new Vector2[0];
			uv2Field = new Vector2[0];
			colorsField = new Color[0];
			indices = new[] { new int[0] };
			topologies = new[] { MeshTopology.Triangles };
			bounds = new Bounds();
		}

		/// <summary>
		/// This stub has an empty body, so the call does nothing.
		/// </summary>
		public void MarkDynamic() { }

		public void Optimize() { }

		/// <summary>
		/// This stub has an empty body, so the mesh stays readable even when markNoLogerReadable is
		/// true. Unity frees the CPU-side copy of the data in that case.
		/// </summary>
		public void UploadMeshData(bool markNoLogerReadable) { }
	}
}
