/*
 * Turns batching results into Unity meshes, one per Result, and destroys them again on Delete.
 */
using System;
using UnityEngine;

namespace Facepunch.MeshBatch.Internal
{
    internal struct RenderMesh
    {
        private const HideFlags kHideFlags = HideFlags.HideAndDontSave;
        public readonly Mesh Data;

        /// <summary>
        /// Destroys the mesh immediately rather than deferring it, then resets this value so Data
        /// becomes null.
        /// </summary>
        public void Delete()
        {
            UnityEngine.Object.DestroyImmediate(this.Data);
            this = new RenderMesh();
        }

        private RenderMesh(Mesh DATA)
        {
            this.Data = DATA;
        }

        /// <summary>
        /// Copies each result's arrays into a new hidden, unsaved Mesh. Only channels whose bit is
        /// set in VertexFlags are assigned, so a result flagged with Position and Normal only gets
        /// no uv, tangents or colors. Indices go to submesh 0 with the result's Topology cast to
        /// Unity's MeshTopology.
        /// </summary>
        public static RenderMesh[] Create(Result[] RESULTS)
        {
            RenderMesh[] RENDER_MESHES = new RenderMesh[RESULTS.Length];
            for (int i = 0; i < RESULTS.Length; ++i)
            {
                Mesh MESH;
                {
                    MESH = new Mesh();
                    MESH.hideFlags = kHideFlags;
                    MESH.bounds = RESULTS[i].Bounds;
                    MESH.name = "RENDER_MESH";
                }

                if ((RESULTS[i].VertexFlags & VertexFlags.Position) == VertexFlags.Position)
                {
                    MESH.vertices = RESULTS[i].Position;
                }
                if ((RESULTS[i].VertexFlags & VertexFlags.Texcoord) == VertexFlags.Texcoord)
                {
                    MESH.uv = RESULTS[i].Texcoord;
                }
                if ((RESULTS[i].VertexFlags & VertexFlags.Normal) == VertexFlags.Normal)
                {
                    MESH.normals = RESULTS[i].Normal;
                }
                if ((RESULTS[i].VertexFlags & VertexFlags.Tangent) == VertexFlags.Tangent)
                {
                    MESH.tangents = RESULTS[i].Tangent;
                }
                if ((RESULTS[i].VertexFlags & VertexFlags.Color) == VertexFlags.Color)
                {
                    MESH.colors = RESULTS[i].Color;
                }


                MESH.SetIndices(RESULTS[i].Indices, (MeshTopology)RESULTS[i].Topology, 0);

                RENDER_MESHES[i] = new RenderMesh(MESH);
            }
            return RENDER_MESHES;
        }

    }
}
