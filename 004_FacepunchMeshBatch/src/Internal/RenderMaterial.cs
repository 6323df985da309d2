/*
 * Value wrapper holding the MeshBatchMaterial of a render pair; Create builds one, and Delete
 * resets it to the empty default without destroying the material itself.
 */
using UnityEngine;

namespace Facepunch.MeshBatch.Internal
{
    using Facepunch.MeshBatch.Runtime;
    internal struct RenderMaterial
    {
        public readonly MeshBatchMaterial Reference;
        public void Delete()
        {
            this = new RenderMaterial();
        }

        private RenderMaterial(MeshBatchMaterial REFERENCE)
        {
            this.Reference = REFERENCE;
        }

        public static RenderMaterial Create(MeshBatchMaterial REFERENCE)
        {
            return new RenderMaterial(REFERENCE);
        }
    }
}
