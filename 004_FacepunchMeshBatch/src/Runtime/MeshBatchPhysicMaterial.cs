/*
 * Asset that wraps a Unity PhysicMaterial and vertex flags set in the editor, and resolves them
 * lazily at runtime. In play mode or a build, Material and InstanceID both run
 * InitializePhysicMaterial on first use, which caches the instance id and, in the editor, a
 * MaterialSet reference. Edit-mode reads skip initialization entirely. The ed accessors allow
 * changes only while not playing and not yet initialized.
 */
using System;
using UnityEngine;
using Facepunch.MeshBatch.Internal;

namespace Facepunch.MeshBatch.Runtime
{
    using Utility = Facepunch.MeshBatch.Internal.Utility;
    public abstract class MeshBatchPhysicMaterial : MeshBatchAsset
    {
        internal const string kAssetFileNameFormatter = "{0}";
		internal const string kAssetExtension = "mBP.asset";

        [SerializeField, HideInInspector] PhysicMaterial SOURCE_MATERIAL;
		[NonSerialized] PhysicMaterial MaterialSet;
		
        public static Type kDerivative { get { return Utility.FindRuntimeDerivative<MeshBatchPhysicMaterial>(); } }

        public MeshBatchPhysicMaterial()
            : base(AssetKind.PhysicalMaterial) { }

        internal bool SourceMatch(PhysicMaterial material)
        {
            // Unity's bool conversion makes a null or destroyed material never match, even when
            // SOURCE_MATERIAL is also null.
            return (bool) material && SOURCE_MATERIAL == material;
        }

        internal bool SourceMatch(UnityEngine.Object material)
        {
            // Any object that is not a PhysicMaterial becomes null through the as cast and so
            // never matches.
            return SourceMatch( material as PhysicMaterial );
        }

        internal PhysicMaterial Material
        {
            get
            {
                // Edit-mode reads return the serialized reference without initializing, so editing
                // never sets InitializedAsset. Builds return SOURCE_MATERIAL, and editor play mode
                // returns MaterialSet.
                if (Utility.IsEditor && !Application.isPlaying)
                    return SOURCE_MATERIAL;
                
                if (!InitializedAsset)
                    InitializePhysicMaterial();
                
                if (!Utility.IsEditor)
                    return SOURCE_MATERIAL;

                return MaterialSet;
            }
        }

		internal int InstanceID
		{
			get
			{ 
				if (Utility.IsEditor && !Application.isPlaying)
                    return GetInstanceID();

				if (!InitializedAsset)
					InitializePhysicMaterial();
				
				return _InstanceID;
			}
		}

        internal bool edGetVariables(out PhysicMaterial material, out VertexFlags vertex_flags)
        {
            Utility.EnsureEditor();
            material = SOURCE_MATERIAL;
            vertex_flags = (VertexFlags) FLAGS;
            // A true result means edSetVariables may still change the values.
            return !Application.isPlaying && !InitializedAsset;
        }

        internal bool edSetVariables(PhysicMaterial material, VertexFlags vertex_flags)
        {
            Utility.EnsureEditor();

            // A missing material, zero flags, play mode or an initialized asset all reject the
            // change. Identical values return false without marking the asset dirty.
            if (!material || (byte)vertex_flags == 0 || Application.isPlaying || InitializedAsset)
                return false;

            if (SOURCE_MATERIAL == material && (byte)vertex_flags == FLAGS)
                return false;

            SOURCE_MATERIAL = material;
            FLAGS = (byte)vertex_flags;
            Utility.SetDirty(this);

            return true;
        }

        void InitializePhysicMaterial()
        {
            if (Utility.IsEditor)
			    if (!SOURCE_MATERIAL || ( FLAGS & 0xFF ) == 0)
				    Debug.LogError("Not properly set up!", this);
            
            _InstanceID = GetInstanceID(); //will not change while under the same asset
			
            if (Utility.IsEditor)
                MaterialSet = SOURCE_MATERIAL;

            InitializedAsset = true;
        }
    }
}
