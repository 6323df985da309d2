/*
 * Node of a Rendering's doubly linked list that pairs one material with its meshes and the version
 * stamp last given to it.
 */
using System;
using UnityEngine;

namespace Facepunch.MeshBatch.Internal
{
    internal sealed class RenderPair
    {
        [NonSerialized] public RenderPairIterator Next;
        [NonSerialized] public RenderPairIterator Prev;
        [NonSerialized] public RenderMaterial RenderMaterial;
        [NonSerialized] public RenderMesh[] RenderMeshes;
        [NonSerialized] public uint CurrentVersion;
        /// <summary>
        /// Drops the material reference, destroys every mesh and zeroes the version; the Next and
        /// Prev links stay for the owning list to rewire.
        /// </summary>
        public void Delete()
        {
            this.RenderMaterial.Delete();
            if (RenderMeshes != null)
            {
                for (int i = 0; i < this.RenderMeshes.Length; ++i)
                {
                    this.RenderMeshes[i].Delete();
                }
            }
            this.CurrentVersion = 0;
        }
    }
}
