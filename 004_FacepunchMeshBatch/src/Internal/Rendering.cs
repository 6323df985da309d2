/*
 * Keeps a doubly linked list of material and mesh pairs that are drawn with one shared matrix,
 * layer, shadow settings and property block. Each pair carries a version stamp: callers stamp
 * pairs through ReplaceOrInsert or UpdateVersion and can then remove every pair at or below a
 * given version. Removed nodes are not discarded but pushed onto a static recycler stack, linked
 * through their Prev field and shared by all Rendering instances, and Insert pops a node from it
 * before allocating a new one.
 */
using System;
using UnityEngine;
using Facepunch.MeshBatch.Runtime;

namespace Facepunch.MeshBatch.Internal
{

    internal sealed class Rendering
    {
        #region DEFAULTS
        public static class Defaults
        {
            public const bool CastShadows = true;
            public const bool RecvShadows = true;
            public const bool Enabled = true;
        }
        #endregion


        [NonSerialized] public int LayerIndex = 0;
        [NonSerialized] public bool CastShadows = true;
        [NonSerialized] public bool RecvShadows = true;
        [NonSerialized] public Matrix4x4 Matrix;
        [NonSerialized] public bool Enabled = true;
        [NonSerialized] public MaterialPropertyBlock PropertyBlock = null;

        /// <summary>
        /// Number of linked pairs; Draw walks exactly this many nodes from First, so it must match
        /// the chain.
        /// </summary>
        [NonSerialized] public int Count = 0;

        [NonSerialized] public RenderPair First = null;
        [NonSerialized] public RenderPair Last = null;
        [NonSerialized] public uint CurrentVersion = 0;

        public Rendering()
        {
            // Matrix4x4 is a struct whose default is all zeros; this sets it to the identity.
            Matrix.m00 = Matrix.m11 = Matrix.m22 = Matrix.m33 = 1f;
            Matrix.m01 = Matrix.m02 = Matrix.m03 =
            Matrix.m10 = Matrix.m12 = Matrix.m13 =
            Matrix.m20 = Matrix.m21 = Matrix.m23 =
            Matrix.m30 = Matrix.m31 = Matrix.m32 = 0f;
        }


        public void Insert(RenderMaterial material, RenderMesh[] meshes)
        {
            RenderPair ITER = Rendering.Recycler.Size == 0 ? new RenderPair() : TakeDumpIter();

            // Post-increment: an old value of 0 means the list was empty, so the node becomes both
            // ends.
            if (Count++ == 0)
            {
                First = Last = ITER;
            }
            else
            {
                ITER.Prev.Exists = true;
                ITER.Prev.Value = Last;
                Last.Next.Exists = true;
                Last.Next.Value = ITER;
                Last = ITER;
            }
            ITER.RenderMaterial = material;
            ITER.RenderMeshes = meshes;
            ITER.CurrentVersion = CurrentVersion;
        }

        /// <summary>
        /// Submits each mesh of each pair through Graphics.DrawMesh with the pair's material,
        /// submesh 0 and this object's shared settings; nothing is drawn while Enabled is false.
        /// </summary>
        public void Draw(Camera CAMERA)
        {
            if (!Enabled)
            {
                return;
            }

            RenderPair ITER = First;
            for (int i = 0; i < Count; ++i)
            {
                if (ITER.RenderMeshes != null)
                {
                    for (int j = 0; j < ITER.RenderMeshes.Length; ++j)
                    {
                        Graphics.DrawMesh(ITER.RenderMeshes[j].Data, Matrix, ITER.RenderMaterial.Reference.Material, LayerIndex, CAMERA,
                            0, PropertyBlock, CastShadows, RecvShadows);
                    }
                }

                ITER = ITER.Next.Value;
            }
        }

        public void UpdateVersion(uint VERSION_NUMBER)
        {
            RenderPairIterator ITER;
            ITER.Value = First;
            ITER.Exists = Count > 0;
            while (ITER.Exists)
            {
                RenderPair SOURCE = ITER.Value;
                ITER = SOURCE.Next;
                SOURCE.CurrentVersion = VERSION_NUMBER;
            }
            this.CurrentVersion = VERSION_NUMBER;
        }

        /// <summary>
        /// Stamps only the pairs that use the given material; when self is true the list's own
        /// version is also set, but only if at least one pair matched.
        /// </summary>
        public void UpdateVersion(MeshBatchMaterial forThoseWithMaterial, uint VERSION_NUMBER, bool self)
        {
            RenderPairIterator ITER;
            ITER.Value = First;
            ITER.Exists = Count > 0;
            while (ITER.Exists)
            {
                RenderPair SOURCE = ITER.Value;
                ITER = SOURCE.Next;
                if (SOURCE.RenderMaterial.Reference == forThoseWithMaterial)
                {
                    SOURCE.CurrentVersion = VERSION_NUMBER;
                    if (self)
                    {
                        this.CurrentVersion = VERSION_NUMBER;
                        self = false;
                    }
                }
            }
        }

        /// <summary>
        /// Frees the node's resources and unlinks it for each of four cases (middle, tail, head,
        /// sole node). It then pushes the node onto the recycler with Prev pointing at the previous
        /// top; Prev.Exists is false when the recycler was empty. The caller's reference is set to
        /// null.
        /// </summary>
        private void DeleteIter(ref RenderPair ITER)
        {
            ITER.Delete();

            if (ITER.Prev.Exists)
            {
                ITER.Prev.Value.Next = ITER.Next;
                if (!ITER.Next.Exists)
                {
                    Last = ITER.Prev.Value;
                }
                else
                {
                    ITER.Next.Value.Prev = ITER.Prev;
                }
            }
            else if (ITER.Next.Exists)
            {
                First = ITER.Next.Value;
                ITER.Next.Value.Prev.Exists = false;
                ITER.Next.Value.Prev.Value = null;
            }
            else
            {
                First = Last = null;
            }

            ITER.Next = new RenderPairIterator();
            ITER.Prev.Exists = Rendering.Recycler.Size > 0;
            ITER.Prev.Value = Rendering.Recycler.Dump;
            Rendering.Recycler.Dump = ITER;
            ++Rendering.Recycler.Size;

            --Count;
            ITER = null;
        }

        public void Remove(MeshBatchMaterial allWithMaterial)
        {
            RenderPairIterator ITER;
            ITER.Value = First;
            ITER.Exists = Count > 0;
            while (ITER.Exists)
            {
                RenderPair RENDERER_ITER = ITER.Value;
                // The next link is read before DeleteIter runs, because DeleteIter clears the
                // node's links.
                ITER = RENDERER_ITER.Next;
                if (RENDERER_ITER.RenderMaterial.Reference == allWithMaterial)
                {
                    DeleteIter(ref RENDERER_ITER);
                }
            }
        }

        public void IncrementVersion()
        {
            ++CurrentVersion;
        }

        

        /// <summary>
        /// Removes every pair whose stamp is at or below the given version; for example, with pairs
        /// stamped 3 and 5, Remove(4) drops the 3 and keeps the 5.
        /// </summary>
        public void Remove(uint BELOW_OR_AT_VERSION)
        {
            RenderPairIterator ITER;
            ITER.Value = First;
            ITER.Exists = Count > 0;
            while (ITER.Exists)
            {
                RenderPair RENDERER_ITER = ITER.Value;
                ITER = RENDERER_ITER.Next;
                if (RENDERER_ITER.CurrentVersion <= BELOW_OR_AT_VERSION)
                {
                    DeleteIter(ref RENDERER_ITER);
                }
            }
        }

        /// <summary>
        /// Only the first pair with this material is updated: its old meshes are destroyed, the new
        /// ones take their place and the pair gets the current version. With no match, a new pair
        /// is appended.
        /// </summary>
        public void ReplaceOrInsert(MeshBatchMaterial material, RenderMesh[] mesh)
        {
            RenderPairIterator ITER;
            ITER.Value = First;
            ITER.Exists = Count > 0;
            while (ITER.Exists)
            {
                RenderPair SOURCE = ITER.Value;
                ITER = SOURCE.Next;
                if (SOURCE.RenderMaterial.Reference == material)
                {
                    if (SOURCE.RenderMeshes != null)
                    {
                        for (int i = 0; i < SOURCE.RenderMeshes.Length; ++i)
                        {
                            SOURCE.RenderMeshes[i].Delete();
                        }
                    }
                    SOURCE.RenderMeshes = mesh;
                    SOURCE.CurrentVersion = CurrentVersion;
                    return;
                }
            }

            Insert(RenderMaterial.Create(material), mesh);
        }

        /// <summary>
        /// Walks back from Last, clearing each Next and freeing resources but keeping Prev. The
        /// whole chain thereby becomes recycler stack entries, with Last on top and First linked
        /// onto the old top.
        /// </summary>
        public void Clear()
        {
            RenderPairIterator ITER;
            ITER.Value = Last;
            ITER.Exists = Count > 0;
            if (ITER.Exists)
            {
                do
                {
                    RenderPair SOURCE = ITER.Value;
                    ITER = SOURCE.Prev;
                    SOURCE.Next = new RenderPairIterator();
                    SOURCE.Delete();
                }
                while (ITER.Exists);

                First.Prev.Exists = Rendering.Recycler.Size > 0;
                First.Prev.Value = Rendering.Recycler.Dump;
                Rendering.Recycler.Dump = Last;
                Rendering.Recycler.Size += Count;
                Count = 0;
                Last = First = null;
            }
        }

        /// <summary>
        /// Stack of spare nodes linked through Prev; Size counts them and is the only test for
        /// emptiness.
        /// </summary>
        private static class Recycler
        {
            public static RenderPair Dump = null;
            public static int Size = 0;
        }

        /// <summary>
        /// Pops the top node; callers must first check that Size is above zero, as Insert does.
        /// Prev is cleared so the node comes out unlinked.
        /// </summary>
        private RenderPair TakeDumpIter()
        {
            RenderPair dump = Rendering.Recycler.Dump;
            if ((--Rendering.Recycler.Size) == 0)
            {
                Rendering.Recycler.Dump = null;
            }
            else
            {
                Rendering.Recycler.Dump = dump.Prev.Value;
            }

            dump.Prev = new RenderPairIterator();
            return dump;
        }

    }
}
