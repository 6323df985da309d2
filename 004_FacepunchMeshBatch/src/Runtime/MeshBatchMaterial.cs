/*
 * Wraps a source material as a batch asset with a set of vertex flags. In the editor outside play
 * mode, the material and instance id come straight from the serialized fields. At runtime the
 * first access to Material or InstanceID runs InitializeMaterial, which caches the id and marks
 * the asset initialized. The editor helpers read and write the source material and flags, and
 * writing is refused once play has started or the asset is initialized.
 */
using System;
using Facepunch.MeshBatch.Internal;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime
{
    using Utility = Facepunch.MeshBatch.Internal.Utility;
    public abstract class MeshBatchMaterial : MeshBatchAsset
    {
        public const string kAssetFileNameFormatter = "{0}";
        public const string kAssetExtension = "mBS.asset";

        [SerializeField, HideInInspector]
        private Material SOURCE_MATERIAL;

        [NonSerialized]
        private Material MaterialSet;

        // Helpers

        public static Type kDerivative
        {
            get {
                return Utility.FindRuntimeDerivative<MeshBatchMaterial>();
            }
        }

        protected MeshBatchMaterial()
            : base(AssetKind.GraphicalMaterial)
        {
        }

        internal bool SourceMatch(Material material)
        {
            // Unity's object bool check means a null or destroyed material never matches.
            return material && SOURCE_MATERIAL == material;
        }

        internal bool SourceMatch(UnityEngine.Object material)
        {
            // An object that is not a Material casts to null and so never matches.
            return SourceMatch(material as Material);
        }

        // Runtime callables

        internal Material Material
        {
            get
            {
                if (Utility.IsEditor && !Application.isPlaying)
                    return SOURCE_MATERIAL;
                else
                {
                    if (!InitializedAsset)
                        InitializeMaterial();

                    // In the editor during play the cached MaterialSet is returned; in a player
                    // the serialized source is returned.
                    return Utility.IsEditor ? MaterialSet : SOURCE_MATERIAL;
                }
            }
        }

        internal int InstanceID
        {
            get
            {
                if (Utility.IsEditor && !Application.isPlaying)
                    return GetInstanceID();
                else
                {
                    if (!InitializedAsset)
                        InitializeMaterial();

                    return _InstanceID;
                }
            }
        }

        // Editor callables

        internal bool edGetVariables(out Material material, out VertexFlags vertex_flags)
        {
            Utility.EnsureEditor();

            material = SOURCE_MATERIAL;
            vertex_flags = (VertexFlags) FLAGS;
            // The return value tells whether the variables may still be edited: true only outside
            // play mode and before initialization.
            return !Application.isPlaying && !InitializedAsset;
        }

        internal bool edSetVariables(Material material, VertexFlags vertex_flags)
        {
            Utility.EnsureEditor();

            if (!material || vertex_flags == 0 || Application.isPlaying || InitializedAsset)
                return false;
            else
            {
                // Returns false when nothing would change, so the asset is not marked dirty
                // without need.
                if (SOURCE_MATERIAL == material && (byte) vertex_flags == FLAGS)
                    return false;
                else
                {
                    SOURCE_MATERIAL = material;
                    FLAGS = (byte) vertex_flags;
                    Utility.SetDirty(this);
                }

                return true;
            }
        }

        private void InitializeMaterial()
        {
            // Only logs the problem; initialization still goes on when the material or the flags
            // are missing.
            if (Utility.IsEditor && (!SOURCE_MATERIAL || (FLAGS & 0xFF) == 0))
                Debug.LogError("Not properly set up!", this);

            _InstanceID = GetInstanceID();

            if (Utility.IsEditor)
                MaterialSet = SOURCE_MATERIAL;

            InitializedAsset = true;
        }
    }
}
