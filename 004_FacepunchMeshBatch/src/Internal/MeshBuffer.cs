/*
 * Holds one mesh's vertex attribute arrays and index array, together with counts, a VertexFlags
 * mask, a topology and a model id. The first constructor stores the given arrays as they are. The
 * second allocates the indices and only the attribute arrays whose flag is set, leaving the others
 * null and ModelID at zero. Equality and hashing use ModelID alone. CompatibleWith compares only
 * flags and topology; Layout builds each batch with the flags and topology of its last mesh.
 */
namespace Facepunch.MeshBatch.Internal
{
    using System;
    using UnityEngine;
    internal sealed class MeshBuffer
    {
        [NonSerialized]
        public readonly Vector3[] Position;
        [NonSerialized]
        public readonly Vector2[] Texcoord;
        [NonSerialized]
        public readonly Vector4[] Tangent;
        [NonSerialized]
        public readonly Vector3[] Normal;
        [NonSerialized]
        public readonly Color[] Color;
        [NonSerialized]
        public readonly int[] Indices;
        [NonSerialized]
        public readonly VertexFlags VertexFlags;
        /// <summary>
        /// Stored as given; in the allocating constructor it also sets the length of every
        /// attribute array.
        /// </summary>
        [NonSerialized]
        public readonly int VertexCount;
        [NonSerialized]
        public readonly int IndexCount;
        /// <summary>
        /// Specifies if this MeshBuffer is compatible with another.
        /// </summary>
        public bool CompatibleWith(MeshBuffer other)
        {
            // Vertex and index counts play no part, so meshes of any size can be compatible.
            return other.VertexFlags == this.VertexFlags && other.Topology == this.Topology;
        }
        [NonSerialized]
        public readonly int ModelID;

        /// <summary>
        /// Buffers with the same ModelID are equal even when their arrays differ. Buffers from the
        /// allocating constructor all have ModelID 0, so they are all equal to one another and hash
        /// to 0.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is MeshBuffer && ((MeshBuffer)obj).ModelID == this.ModelID;
        }
        public override int GetHashCode()
        {
            return this.ModelID;
        }
        [NonSerialized]
        public readonly Topology Topology;

        internal MeshBuffer
        (
            Vector3[] POSITION, Vector2[] TEXCOORD, Vector3[] NORMAL,
            Vector4[] TANGENT, Color[] COLOR, int[] INDICES,
            VertexFlags VERTEX_FLAGS, Topology TOPOLOGY,
            int VERTEX_COUNT, int INDEX_COUNT, int MODEL_ID
        )
        {
            this.Position = POSITION;
            this.Texcoord = TEXCOORD;
            this.Normal = NORMAL;
            this.Tangent = TANGENT;
            this.Color = COLOR;
            this.Indices = INDICES;
            this.VertexFlags = VERTEX_FLAGS;
            this.Topology = TOPOLOGY;
            this.VertexCount = VERTEX_COUNT;
            this.IndexCount = INDEX_COUNT;
            this.ModelID = MODEL_ID;
        }

        internal MeshBuffer
        (
            int VERTEX_COUNT, int INDEX_COUNT,
            VertexFlags VERTEX_FLAGS, Topology TOPOLOGY
        )
        {
            this.VertexCount = VERTEX_COUNT;
            this.IndexCount = INDEX_COUNT;
            this.VertexFlags = VERTEX_FLAGS;
            this.Topology = TOPOLOGY;
            // Indices are allocated whatever the flags say.
            this.Indices = new int[INDEX_COUNT];
            // Each test requires every bit of the flag to be set; a set Position flag gives a
            // Position array of VERTEX_COUNT entries, and a clear one leaves it null.
            if ((VERTEX_FLAGS & VertexFlags.Position) == VertexFlags.Position)
            {
                this.Position = new Vector3[VERTEX_COUNT];
            }
            else
            {
                this.Position = null;
            }
            if ((VERTEX_FLAGS & VertexFlags.Texcoord) == VertexFlags.Texcoord)
            {
                this.Texcoord = new Vector2[VERTEX_COUNT];
            }
            else
            {
                this.Texcoord = null;
            }
            if ((VERTEX_FLAGS & VertexFlags.Normal) == VertexFlags.Normal)
            {
                this.Normal = new Vector3[VERTEX_COUNT];
            }
            else
            {
                this.Normal = null;
            }
            if ((VERTEX_FLAGS & VertexFlags.Tangent) == VertexFlags.Tangent)
            {
                this.Tangent = new Vector4[VERTEX_COUNT];
            }
            else
            {
                this.Tangent = null;
            }
            if ((VERTEX_FLAGS & VertexFlags.Color) == VertexFlags.Color)
            {
                this.Color = new Color[VERTEX_COUNT];
            }
            else
            {
                this.Color = null;
            }

            this.ModelID = 0;
        }
    }
}
