namespace Facepunch.MeshBatch.Internal
{
    using Facepunch.MeshBatch.Runtime;
    using System;
    using UnityEngine;

    /// <summary>
    /// Contains a list of submeshes together with their
    /// total MeshCount, VertexCount and IndexCount.
    /// </summary>
    internal sealed class Layout
    {
        /// <summary>
        /// The vertex limit that a Unity mesh can contain.
        /// </summary>
        const int kUnityMaxVertexCount = 65000;
        /// <summary>
        /// Tail of a backward-linked chain. Each node points to the mesh added before it, so walks
        /// run from newest to oldest.
        /// </summary>
        internal Link Last;
        /// <summary>
        /// The amount of meshes in this layout.
        /// </summary>
        internal int MeshCount;
        /// <summary>
        /// The combined amount of vertices of all the meshes
        /// in this layout.
        /// </summary>
        internal int VertexCount;
        /// <summary>
        /// The combined amount of indices of all the meshes 
        /// in this layout.
        /// </summary>
        internal int IndexCount;
        /// <summary>
        /// The Batch mode the layout was produced with.
        /// </summary>
        internal readonly BatchMode BatchMode;
        /// <summary>
        /// User defined reference that can be used
        /// to later retrieve extra information inside
        /// of this Layout.
        /// </summary>
        internal object Tag;
        /// <summary>
        /// Instances the Layout and imports the BatchMode.
        /// </summary>
        public Layout(BatchMode BATCH_MODE)
        {
            this.BatchMode = BATCH_MODE;
        }
        /// <summary>
        /// Adds a graphical mesh to the Link of this Layout.
        /// </summary>
        public void AddGraphical(MeshBuffer MESH, Matrix4x4 TRANSFORM, object TAG)
        {
            // Counts are plain int sums with no overflow check. The batching below relies on them
            // matching the chain.
            this.VertexCount += MESH.VertexCount;
            this.IndexCount += MESH.IndexCount;
            // Graphical meshes store a zero physics texcoord. The physical variant below differs
            // only in keeping the given one.
            this.Last = new Link
            {
                Node = new Node
                {
                    Pair = new MeshPair
                        (
                            TRANSFORM,
                            default(Vector2),
                            MESH,
                            TAG
                        ),
                    Prev = this.Last
                },
                Exists = true
            };
            this.MeshCount++;
        }

        public void AddPhysical(MeshBuffer MESH, Matrix4x4 TRANSFORM, Vector2 PHYSICS_TEXCOORD, object TAG)
        {
            this.VertexCount += MESH.VertexCount;
            this.IndexCount += MESH.IndexCount;
            this.Last = new Link
            {
                Node = new Node
                {
                    Pair = new MeshPair
                        (
                            TRANSFORM,
                            PHYSICS_TEXCOORD,
                            MESH,
                            TAG
                        ),
                    Prev = this.Last
                },
                Exists = true
            };
            this.MeshCount++;
        }

        /// <summary>
        /// Empties the Layout or resets it's state.
        /// </summary>
        public void Clear()
        {
            // Drops the chain, with no per-node cleanup.
            this.Last = Link.Null;
            this.VertexCount = this.IndexCount = this.MeshCount = 0;
        }
        /// <summary>
        /// Returns the amount of meshes in this layout.
        /// </summary>
        public int GetMeshCount()
        {
            return this.MeshCount;
        }
        /// <summary>
        /// Returns the combined vertex count of all the meshes 
        /// in this layout.
        /// </summary>
        public int GetVertexCount()
        {
            return this.VertexCount;
        }
        /// <summary>
        /// Returns the combined index count of all the meshes 
        /// in this layout.
        /// </summary>
        public int GetIndexCount()
        {
            return this.IndexCount;
        }
        /// <summary>
        ///     Creates the meshbuffer of the link passed and all the previous
        /// meshbuffers.
        /// </summary>
        private MeshInstance[] ToMeshInstanceArray(Link END, int LINK_COUNT)
        {
            // A zero count returns the shared empty array, so callers must not write into the
            // result.
            if (LINK_COUNT == 0)
            {
                return MeshInstance.Array.EMPTY;
            }

            MeshInstance[] ARRAY = new MeshInstance[LINK_COUNT];
            {
                var link = END;
                // Fills the array from the back, so instances keep insertion order even though the
                // chain is walked newest first.
                for (int i = LINK_COUNT - 1; i >= 0; i--)
                {
                    ref MeshInstance meshInstance = ref ARRAY[i];

                    meshInstance = new MeshInstance(link.Node);

                    link = link.Node.Prev;
                }
            }

            return ARRAY;
        }

        /// <summary>
        /// Stuffs the layout list into batch arrays
        /// without exceeding the vertex limit for each potential class.
        /// </summary>
        public Batch[] ToBatchArray()
        {
            // Returns null, not an empty array, when nothing was added. Vertex flags and topology
            // come from the newest mesh only, so every mesh is assumed compatible.
            if (this.MeshCount == 0)
            {
                return null;
            }
            else if (this.VertexCount <= Layout.kUnityMaxVertexCount)
            {
                return new Batch[1]
                {
                    new Batch
                    (
                        this.VertexCount,
                        this.IndexCount,
                        this.Last.Node.Pair.MeshBuffer.VertexFlags,
                        this.Last.Node.Pair.MeshBuffer.Topology,
                        this.BatchMode,
                        this.MeshCount,
                        this.ToMeshInstanceArray(this.Last, this.MeshCount)
                    )
                };
            }
            else
            {
                // Number of batches, for example 140000 vertices / 65000 + 1 = 3 batches, with a
                // target of 140000 / 3 = 46666 vertices each.
                int RESULT_NUMBER = ((this.VertexCount / Layout.kUnityMaxVertexCount) + 1);
                Batch[] RESULTS = new Batch[RESULT_NUMBER];
                {
                    int SUMMED_VERTEX_LIMIT = (this.VertexCount / RESULT_NUMBER);
                    {
                        int TOTAL_VERTEX_COUNT = this.VertexCount;
                        int TOTAL_INDEX_COUNT = this.IndexCount;
                        var END = this.Last;
                        {
                            var RUNNER = this.Last;
                            int TOTAL_MESH_COUNT = this.MeshCount;
                            while (RESULT_NUMBER > 1 || (TOTAL_VERTEX_COUNT > Layout.kUnityMaxVertexCount && RUNNER.Node.Pair.MeshBuffer.VertexCount <= Layout.kUnityMaxVertexCount))
                            {
                                if (RESULT_NUMBER == 1)
                                {
                                    Batch[] GROWN = new Batch[RESULTS.Length + 1];
                                    Array.Copy(RESULTS, 0, GROWN, 1, RESULTS.Length);
                                    RESULTS = GROWN;
                                    RESULT_NUMBER = 2;
                                }
                                int MESH_COUNT_SUM = 0;
                                int VERTEX_COUNT_SUM = 0;
                                int INDEX_COUNT_SUM = 0;
                                // Takes meshes until the target is reached, but never crosses the
                                // 65000 limit, and the sum-dropped check catches int overflow. One
                                // mesh above the limit yields an empty batch.
                                while (VERTEX_COUNT_SUM < SUMMED_VERTEX_LIMIT)
                                {
                                    int JOB_VERTEX_COUNT_SUM = VERTEX_COUNT_SUM + RUNNER.Node.Pair.MeshBuffer.VertexCount;
                                    if (JOB_VERTEX_COUNT_SUM > Layout.kUnityMaxVertexCount || JOB_VERTEX_COUNT_SUM < VERTEX_COUNT_SUM)
                                    {
                                        break;
                                    }
                                    VERTEX_COUNT_SUM = JOB_VERTEX_COUNT_SUM;
                                    INDEX_COUNT_SUM += RUNNER.Node.Pair.MeshBuffer.IndexCount;
                                    MESH_COUNT_SUM++;
                                    RUNNER = RUNNER.Node.Prev;

                                    if (VERTEX_COUNT_SUM == Layout.kUnityMaxVertexCount)
                                    {
                                        break;
                                    }
                                }
                                // Batches are written from the end of the array backward, matching
                                // the newest-first walk, so the array stays in insertion order.
                                ref Batch newBatch = ref RESULTS[RESULT_NUMBER -= 1];

                                newBatch = new Batch(VERTEX_COUNT_SUM, INDEX_COUNT_SUM, this.Last.Node.Pair.MeshBuffer.VertexFlags, this.Last.Node.Pair.MeshBuffer.Topology, this.BatchMode, MESH_COUNT_SUM, this.ToMeshInstanceArray(END, MESH_COUNT_SUM));

                                TOTAL_MESH_COUNT -= MESH_COUNT_SUM;
                                TOTAL_VERTEX_COUNT -= VERTEX_COUNT_SUM;
                                TOTAL_INDEX_COUNT -= INDEX_COUNT_SUM;
                                END = RUNNER;
                            }
                            // The last batch takes whatever remains, which stays within the limit
                            // unless a single mesh exceeds it.
                            ref Batch newBatch2 = ref RESULTS[RESULT_NUMBER -= 1];

                            newBatch2 = new Batch(TOTAL_VERTEX_COUNT, TOTAL_INDEX_COUNT, this.Last.Node.Pair.MeshBuffer.VertexFlags, this.Last.Node.Pair.MeshBuffer.Topology, this.BatchMode, TOTAL_MESH_COUNT, this.ToMeshInstanceArray(END, TOTAL_MESH_COUNT));
                        }
                    }
                }
                return RESULTS;
            }
        }
        /// <summary>
        /// The running node link.
        /// </summary>
        internal struct Link
        {
            public Node Node;
            public bool Exists;

            public static readonly Link Null = default(Link);
        }

        internal class Node
        {
            public MeshPair Pair;
            public Link Prev;
        }
    }
}
