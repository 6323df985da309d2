/*
 * Stores one submesh of a source mesh as serialized vertex arrays and indices. The arrays are
 * compacted to the vertices that submesh uses and limited to the attributes chosen by the vertex
 * flags. Modify fills the arrays in the editor outside play mode and drops any cached MeshBuffer.
 * The MeshBuffer property builds a buffer from the arrays, fresh on each read in edit mode and
 * once at runtime, and InstanceID is cached lazily the same way. edFillMesh writes the stored
 * arrays back into a Unity mesh for editor use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Facepunch.Build;
using Facepunch.MeshBatch.Internal;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime
{
    using Utility = Facepunch.MeshBatch.Internal.Utility;
    [UniqueBundleScriptableObject]
    public abstract class MeshBatchModel : MeshBatchAsset
    {
        public const string kAssetExtension = "mBM.asset";
        public const string kAssetFileNameZeroSubMeshFormatter = "{0}";
        /// <summary>
        /// Submesh file names pad the index to two digits, so a mesh named Rock with submesh 3
        /// gives Rock.03.
        /// </summary>
        public const string kAssetFileNameSubMeshFormatter = "{0}.{1:00}";
        
#region Original Mesh Data
        [HideInInspector, SerializeField]
        private Vector3[] POSITION;

        [HideInInspector, SerializeField]
        private Vector2[] TEXCOORD;

        [HideInInspector, SerializeField]
        private Vector3[] NORMAL;

        [HideInInspector, SerializeField]
        private Vector4[] TANGENT;

        [HideInInspector, SerializeField]
        private Color[] COLOR;

        [HideInInspector, SerializeField]
        private int[] INDICES;

        [HideInInspector, SerializeField]
        private int VERTEX_COUNT;

        [HideInInspector, SerializeField]
        private int INDEX_COUNT;

        [HideInInspector, SerializeField]
        private int TOPOLOGY;

        // Helpers
        
        [HideInInspector, SerializeField]
        private Mesh SOURCE_MESH;
        
        /// <summary>
        /// Stays -1 until Modify stores a submesh index; the nullable Modify overload falls back to
        /// this value.
        /// </summary>
        [HideInInspector, SerializeField]
        private int SUBMESH = -1;
#endregion

        [NonSerialized]
        private MeshBuffer mesh;

        // Helpers

        public static Type kDerivative
        {
            get {
                return Utility.FindRuntimeDerivative<MeshBatchModel>();
            }
        }

        protected MeshBatchModel() : base(AssetKind.Model) { }

        internal bool SourceMatch(Mesh mesh)
        {
            return mesh && SOURCE_MESH == mesh;
        }

        internal bool SourceMatch(UnityEngine.Object mesh)
        {
            return SourceMatch(mesh as Mesh);
        }

        internal void Modify(Mesh mesh, VertexFlags? attributes, int? subMesh)
        {
            // A null argument keeps the stored flags or submesh, so a caller can change one
            // setting alone.
            Modify(mesh, (VertexFlags) ((byte?)attributes ?? FLAGS), subMesh ?? SUBMESH);
        }

        internal void Modify(Mesh mesh, VertexFlags attributes, int subMesh)
        {
            // Runs only in the editor outside play mode; otherwise it logs and leaves the asset
            // unchanged.
            if (!Utility.IsEditor || Application.isPlaying)
            {
                Debug.LogError("You can't copy from mesh while in edit mode", this);
                return;
            }

            var flags = attributes;
            var topology = mesh.GetTopology(subMesh);
            var indices = mesh.GetIndices(subMesh);
            var vertCount = mesh.vertexCount;

            int[] validIndices;
            Dictionary<int, int> indexMap;
            // Renumbers the used vertices densely and keeps their original order. For example,
            // indices 5, 2, 5, 9 give validIndices 2, 5, 9 and the map 2 to 0, 5 to 1, 9 to 2. The
            // indices are rewritten as 1, 0, 1, 2, with a vertex count of 3.
            var uniqueIndices = new HashSet<int>(indices);
            validIndices = new int[uniqueIndices.Count];
            indexMap = new Dictionary<int, int>(validIndices.Length);
            var usable = 0;

            for (int q = 0; q < vertCount; q++)
            {
                if (uniqueIndices.Remove(q))
                {
                    validIndices[usable] = q;
                    indexMap.Add(q, usable);

                    // Stops scanning as soon as every distinct index has been found.
                    if (++usable == validIndices.Length)
                        break;
                }
            }

            vertCount = usable;

            for (int q = 0; q < indices.Length; q++)
                indices[q] = indexMap[indices[q]];

            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);

            // Each attribute is gathered through validIndices, so its array lines up with the
            // renumbered indices.
            var positions = COPY_VERTEX_ATTRIBUTE(VertexFlags.Position, flags, mesh.vertices, validIndices);
            var uvs = COPY_VERTEX_ATTRIBUTE(VertexFlags.Texcoord, flags, mesh.uv, validIndices);
            var normals = COPY_VERTEX_ATTRIBUTE(VertexFlags.Normal, flags, mesh.normals, validIndices);
            var tangents = COPY_VERTEX_ATTRIBUTE(VertexFlags.Tangent, flags, mesh.tangents, validIndices);
            var colours = COPY_VERTEX_ATTRIBUTE(VertexFlags.Color, flags, mesh.colors, validIndices);

            POSITION = positions;
            TEXCOORD = uvs;
            NORMAL = normals;
            TANGENT = tangents;
            COLOR = colours;
            INDICES = indices;
            FLAGS = (byte) flags;
            SUBMESH = subMesh;
            TOPOLOGY = (int) topology;

            SOURCE_MESH = mesh;
            VERTEX_COUNT = vertCount;
            INDEX_COUNT = indices.Length;

            // Clears the cached buffer so the next runtime read rebuilds it from the new arrays.
            this.mesh = null;
            Utility.SetDirty(this);
        }
        
        private static V[] COPY_VERTEX_ATTRIBUTE<V>(VertexFlags flag, VertexFlags copyFlags, V[] input, int[] indices)
            where V : struct
        {
            if (!Utility.IsEditor)
                throw new InvalidOperationException();

            V[] output;

            // Attributes missing from copyFlags are stored as empty arrays rather than null.
            if ((copyFlags & flag) == flag)
            {
                output = new V[indices.Length];

                for (int q = 0; q < indices.Length; q++)
                    output[q] = input[indices[q]];
            }
            else
                output = new V[0];

            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            return output;
        }

        private MeshBuffer CreateMeshInstance()
        {
            return new MeshBuffer(POSITION, TEXCOORD, NORMAL, TANGENT, COLOR, INDICES, (VertexFlags) FLAGS, (Topology) TOPOLOGY, VERTEX_COUNT, INDEX_COUNT, GetInstanceID());
        }

        internal MeshBuffer MeshBuffer
        {
            get
            {
                // In edit mode a new buffer is built on every read, so changes made by Modify show
                // at once; at runtime the first buffer built is kept.
                if (Utility.IsEditor && !Application.isPlaying)
                    return CreateMeshInstance();
                else
                    return mesh ?? (mesh = CreateMeshInstance());
            }
        }

        internal int InstanceID {
            get
            {
                if (Utility.IsEditor && !Application.isPlaying)
                    return GetInstanceID();
                else
                {
                    if (!InitializedAsset)
                    {
                        _InstanceID = GetInstanceID();
                        InitializedAsset = true;
                    }

                    return _InstanceID;
                }
            }
        }

        /// <summary>
        /// Clears the mesh first and writes the stored indices as submesh 0 with the stored
        /// topology, so the result holds a single submesh.
        /// </summary>
        internal void edFillMesh(Mesh mesh)
        {
            Utility.EnsureEditor();

            mesh.Clear(false);
            mesh.vertices = POSITION;
            mesh.uv = TEXCOORD;
            mesh.normals = NORMAL;
            mesh.tangents = TANGENT;
            mesh.colors = COLOR;
            mesh.SetIndices(INDICES, (MeshTopology) TOPOLOGY, 0);
        }
    }
}
