/*
 * Abstract base for the MeshBatch assets, whose AssetKind tells which of the three Runtime
 * subclasses an instance is. SourceMatch and InstanceID switch on it and forward to that subclass;
 * any other kind throws NotImplementedException.
 */
using System;
using Facepunch.MeshBatch.Internal;
using UnityEngine;

namespace Facepunch.MeshBatch
{
	using Utility = Facepunch.MeshBatch.Internal.Utility;
	
	public abstract class MeshBatchAsset : ScriptableObject
	{
		public const string kExtPRE = "mB";
		public const string kExtSUF = ".asset";


		[HideInInspector, SerializeField]
		protected int FLAGS;
		[NonSerialized]
		protected int _InstanceID;
		[NonSerialized]
		protected bool InitializedAsset;

		[NonSerialized]
		internal readonly AssetKind AssetKind;

		internal bool SourceMatch( UnityEngine.Object unityAsset )
		{
			switch ( AssetKind )
			{
				// The as cast gives null when the object isn't the matching Unity type, so the
				// subclass receives null rather than an exception being thrown here.
				case AssetKind.GraphicalMaterial: return ( (Runtime.MeshBatchMaterial)this ).SourceMatch( unityAsset as Material );
				case AssetKind.PhysicalMaterial: return ( (Runtime.MeshBatchPhysicMaterial)this ).SourceMatch( unityAsset as PhysicMaterial );
				case AssetKind.Model: return ( (Runtime.MeshBatchModel)this ).SourceMatch( unityAsset as Mesh );
				default: throw new NotImplementedException();
			}
		}

		internal bool edSourceMatch( UnityEngine.Object unityAsset )
		{
			Utility.EnsureEditor();
			return SourceMatch( unityAsset );
		}

		internal int InstanceID
		{
			get
			{
				// Until InitializedAsset is set, the subclass's own InstanceID is used; afterwards
				// the cached _InstanceID is returned.
				if ( !InitializedAsset )
					switch ( AssetKind )
					{
						case AssetKind.GraphicalMaterial: return ( (Runtime.MeshBatchMaterial)this ).InstanceID;
						case AssetKind.PhysicalMaterial: return ( (Runtime.MeshBatchPhysicMaterial)this ).InstanceID;
						case AssetKind.Model: return ( (Runtime.MeshBatchModel)this ).InstanceID;
						default: throw new NotImplementedException();
					}
				else
					return _InstanceID;
			}
		}

		/// <summary>
		/// Reinterprets the serialized FLAGS bits as VertexFlags.
		/// </summary>
		internal VertexFlags VertexFlags => (VertexFlags)FLAGS;

		/// <summary>
		/// Internal, so only types in this assembly can derive. Each subclass fixes its kind here,
		/// and the kind is never serialized.
		/// </summary>
		internal MeshBatchAsset( AssetKind ASSET_KIND )
		{ AssetKind = ASSET_KIND; }
	}
}
