/*
 * Editor-side generator for an axis-aligned box. edSetup stores a center and size, builds or
 * rebuilds an eight-vertex box mesh, and wraps it in a MeshBatchModel. The mesh and the model are
 * each stored inside this asset when first created. The ed members throw outside the editor
 * through EnsureEditor.
 */
using System;
using System.Runtime.CompilerServices;
using Facepunch.MeshBatch.Internal;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime
{
	using Utility = Facepunch.MeshBatch.Internal.Utility;
	public abstract class MeshBatchGeneratedBoxModel : ScriptableObject
	{
		/// <summary>
		/// Resolves the derived type of this class by name, through the per-type cache in Utility.
		/// </summary>
		public static Type kDerivative => Utility.FindRuntimeDerivative<MeshBatchGeneratedBoxModel>();

		[HideInInspector, SerializeField]
		private Mesh generatedMesh;

		[HideInInspector, SerializeField]
		private MeshBatchModel generatedModel;

		[SerializeField, HideInInspector]
		private Vector3 _size;
		[HideInInspector, SerializeField]
		private Vector3 _center;

		internal Mesh edMesh
		{
			get
			{
				Utility.EnsureEditor();
				return generatedMesh;
			}
		}

		internal MeshBatchModel edMeshBatchModel
		{
			get
			{
				Utility.EnsureEditor();
				return generatedModel;
			}
		}

		internal void edGet( out Vector3 center, out Vector3 size )
		{
			Utility.EnsureEditor();
			center = _center;
			size = _size;
		}

		internal bool edSetup( Vector3 center, Vector3 size )
		{
			Utility.EnsureEditor();

			// Regenerates only when the center or size changed, or when the mesh or model is
			// missing or destroyed; the return value tells whether anything was rebuilt.
			if ( center != _center || size != _size || !generatedMesh || !generatedModel )
			{
				_size = size;
				_center = center;

				UpdateRegenerateMesh();
				Utility.SetDirty( this );
				return true;
			}
			return false;
		}

		private void UpdateRegenerateMesh()
		{
			bool storeMesh = generatedMesh == null;

			if ( storeMesh )
			{
				this.generatedMesh = new Mesh()
				{
					name = string.Format( "BOX {0}x{1}x{2} - {3} {4} {5}", _size.x, _size.y, _size.z, _center.x, _center.y, _center.z )
				};
			}
			else
			{
				// Clearing keeps the same mesh object, which is already stored in the asset, so it
				// isn't stored again below.
				generatedMesh.Clear( false );
				generatedMesh.name = string.Format( "BOX {0}x{1}x{2} - {3} {4} {5}", _size.x, _size.y, _size.z, _center.x, _center.y, _center.z );
			}

			Bounds bounds = new Bounds();

			var verts = new Vector3[8];

			// Math.Abs makes a negative size give the same box. Example: center (0,0,0) and size
			// (2,4,6) give upper (1,2,3) and lower (-1,-2,-3).
			var upperBounds = new Vector3( (float)( _center.x + Math.Abs( _size.x / 2d ) ), (float)( _center.y + Math.Abs( _size.y / 2d ) ), (float)( _center.z + Math.Abs( _size.z / 2d ) ) );
			var lowerBounds = new Vector3( (float)( _center.x - Math.Abs( _size.x / 2d ) ), (float)( _center.y - Math.Abs( _size.y / 2d ) ), (float)( _center.z - Math.Abs( _size.z / 2d ) ) );
			// Corner i takes the low x for 0, 1, 6 and 7, the low y for 0, 3, 4 and 7, and the low
			// z for 0 to 3. With the example above, vertex 0 is (-1,-2,-3) and vertex 2 is
			// (1,2,-3).
			for ( int i = 0; i < 8; i++ )
			{
				if ( i == 0 || i == 1 || i == 6 || i == 7 )
					verts[i].x = lowerBounds.x;
				else
					verts[i].x = upperBounds.x;

				if ( i == 0 || i == 3 || i == 4 || i == 7 )
					verts[i].y = lowerBounds.y;
				else
					verts[i].y = upperBounds.y;

				if ( i == 0 || i == 1 || i == 2 || i == 3 )
					verts[i].z = lowerBounds.z;
				else
					verts[i].z = upperBounds.z;
			}

			generatedMesh.vertices = verts;

			bounds.SetMinMax( lowerBounds, upperBounds );

			// Twelve triangles, two per box face, indexing the eight corners above.
			generatedMesh.triangles = new int[]
				{
					1, 3, 0,
					1, 2, 3,
					3, 2, 5,
					3, 5, 4,
					5, 2, 1,
					5, 1, 6,
					3, 4, 7,
					3 ,7 ,0,
					0, 7, 6,
					0, 6 ,1,
					4, 5, 6,
					4, 6 ,7
				};

			generatedMesh.uv = new Vector2[8];
			var colors = new Color[8];
			for ( int i = 0; i < 8; i++ )
				colors[i] = Color.white;

			generatedMesh.colors = colors;

			// Each of the eight corners is shared by three faces, so each recalculated normal is
			// an average at its corner.
			generatedMesh.RecalculateNormals();
			generatedMesh.tangents = new Vector4[8];
			generatedMesh.RecalculateNormals();

			// The bounds come straight from the computed extents rather than from the vertices.
			generatedMesh.bounds = bounds;

			generatedMesh.Optimize();
			if ( storeMesh )
			{
				Utility.StoreObjectInAsset( generatedMesh, this );
			}

			// The flag is reused to record whether the model, rather than the mesh, still has to
			// be stored in the asset.
			storeMesh = false;

			if ( !generatedModel )
			{
				generatedModel = (MeshBatchModel)CreateInstance( MeshBatchModel.kDerivative );
				generatedModel.name = this.name;
				storeMesh = true;
			}
			generatedModel.Modify( generatedMesh, VertexFlags.Normal | VertexFlags.Tangent | VertexFlags.Texcoord | VertexFlags.Position | VertexFlags.Color, 0 );
			if ( storeMesh )
				Utility.StoreObjectInAsset( generatedModel, this );

		}
	}
}
