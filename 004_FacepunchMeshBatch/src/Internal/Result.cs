/*
 * Immutable record of one batching output: the vertex channel arrays and indices of a MeshBuffer,
 * plus a face order table, bounds and a batch mode.
 */
using System;
using UnityEngine;

namespace Facepunch.MeshBatch.Internal
{
    internal struct Result
    {
        [NonSerialized] public readonly Vector3[] Position;
        [NonSerialized] public readonly Vector2[] Texcoord;
        [NonSerialized] public readonly Vector4[] Tangent;
        [NonSerialized] public readonly Vector3[] Normal;
        [NonSerialized] public readonly Color[] Color;
        [NonSerialized] public readonly int[] Indices;
        [NonSerialized] public readonly int[] FaceToOrder;

        [NonSerialized] public readonly VertexFlags VertexFlags;
        [NonSerialized] public readonly int VertexCount;
        [NonSerialized] public readonly int IndexCount;

        [NonSerialized] public readonly Topology Topology;
        [NonSerialized] public readonly Bounds Bounds;
        [NonSerialized] public readonly BatchMode BatchMode;

        /// <summary>
        /// Stores the buffer's arrays and counts as they are; VertexFlags tells RenderMesh.Create
        /// which channel arrays to read, and Topology is later cast to Unity's MeshTopology.
        /// </summary>
        internal Result(MeshBuffer mesh, int[] FACE_TO_ORDER, Bounds bounds, BatchMode mode)
        {
            this.Position = mesh.Position;
            this.Texcoord = mesh.Texcoord;
            this.Tangent = mesh.Tangent;
            this.Normal = mesh.Normal;
            this.Color = mesh.Color;
            this.Indices = mesh.Indices;
            this.FaceToOrder = FACE_TO_ORDER;

            this.VertexFlags = mesh.VertexFlags;
            this.VertexCount = mesh.VertexCount;
            this.IndexCount = mesh.IndexCount;

            this.Topology = mesh.Topology;
            this.Bounds = bounds;
            this.BatchMode = mode;
        }
    }
}
