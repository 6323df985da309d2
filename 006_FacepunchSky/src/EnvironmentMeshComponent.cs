/*
 * Draws a serialized mesh with a per-instance copy of its serialized material, using
 * Graphics.DrawMesh for one camera per call. The material getter makes the copy lazily. Changing
 * sharedMaterial drops the copy, and OnDestroy destroys it.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	public abstract class EnvironmentMeshComponent : EnvironmentComponent
	{
		[System.ObsoleteAttribute("DO NOT USE .renderer", true)]
		public new int renderer { get { return -1; } }
		
		public bool render
		{
			get { return _render; }
			protected set { _render = value; }
		}
		
		public Mesh sharedMesh
		{
			get { return _mesh; }
			protected internal set { _mesh = value; }
		}
		
		public Material sharedMaterial
		{
			get { return _material; }
			protected internal set
			{
				if ( _material != value )
				{
					_material = value;
					
					// A changed source material discards the old copy, so the next material read
					// copies the new one. If the new material is null, material keeps returning
					// null.
					if ( _madeMaterial )
					{
						DestroyImmediate(_materialCopy);
						_madeMaterial = !(value);
						_materialCopy = null;
					}
				}
			}
		}
		
		public Material material
		{
			get
			{
				if ( !_madeMaterial && _material )
				{
					_materialCopy = new Material(_material);
					// DontSave keeps the runtime copy out of saved scenes and assets.
					_materialCopy.hideFlags = HideFlags.DontSave;
					_madeMaterial = true;
				}
				
				return _materialCopy;
			}
		}
		
		protected void OnDestroy()
		{
			if ( _madeMaterial && _materialCopy )
				DestroyImmediate(_materialCopy);
			
			// Calling the base keeps Environment.ComponentDestroyed running for this component.
			base.OnDestroy();
		}
		
		public void SkyRender(Camera camera)
		{
			// Reading material here creates the copy on the first draw. The mesh is placed by
			// overrideMatrix when a subclass has set one, otherwise by the transform.
			if ( render && _mesh && material )
				Graphics.DrawMesh
				(
					_mesh,
					overrideMatrix ?? transform.localToWorldMatrix,
					_materialCopy,
					gameObject.layer,
					camera,
					0 // submesh
				);
		}
		
		[SerializeField] private Mesh     _mesh;
		[SerializeField] private Material _material;
		
		[System.NonSerialized] private Material _materialCopy;
		
		[System.NonSerialized] private  bool _render;
		[System.NonSerialized] private  bool _madeMaterial;
		
		[System.NonSerialized]	protected Matrix4x4? overrideMatrix = null;
	}
}
