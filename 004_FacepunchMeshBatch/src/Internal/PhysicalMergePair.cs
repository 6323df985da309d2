/*
 * One node of PhysicalMerger's doubly linked list, holding a material, its output and the version
 * it was last stamped with; Next and Prev carry an Exists flag instead of relying on null. Delete
 * clears the material, destroys the output and zeroes the version, while DeleteSkipOutput does the
 * same but leaves the output in place.
 */
namespace Facepunch.MeshBatch.Internal
{
    using System;

    internal sealed class PhysicalMergePair
    {
        [NonSerialized]
        public PhysicalMergePairIterator Next;
        [NonSerialized]
        public PhysicalMergePairIterator Prev;
        [NonSerialized]
        public PhysicalMergeMaterial PhysicalMergeMaterial;
        [NonSerialized]
        public PhysicalMergeOutput PhysicalMergeOutput;
        [NonSerialized]
        public uint CurrentVersion;
        public void Delete()
        {
            this.PhysicalMergeMaterial.Delete();
            this.PhysicalMergeOutput.Delete();
            this.CurrentVersion = 0U;
        }

        public void DeleteSkipOutput()
        {
            this.PhysicalMergeMaterial.Delete();
            this.CurrentVersion = 0U;
        }
    }
}
