/*
 * Wraps a physic material reference, which PhysicalMerger compares by equality to find its
 * entries. Delete only resets the wrapper, clearing the reference without touching the material.
 */
namespace Facepunch.MeshBatch.Internal
{
    using Facepunch.MeshBatch.Runtime;

    internal struct PhysicalMergeMaterial
    {
        public readonly MeshBatchPhysicMaterial Reference;

        public void Delete()
        {
            this = default(PhysicalMergeMaterial);
        }

        private PhysicalMergeMaterial(MeshBatchPhysicMaterial REFERENCE)
        {
            this.Reference = REFERENCE;
        }

        public static PhysicalMergeMaterial Create(MeshBatchPhysicMaterial REFERENCE)
        {
            return new PhysicalMergeMaterial(REFERENCE);
        }
    }
}
