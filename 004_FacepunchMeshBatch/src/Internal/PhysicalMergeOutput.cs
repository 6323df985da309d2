/*
 * Owns the array of physical outputs that MeshBatchPhysicalOutput.Setup fills in from a
 * configuration. On success, Create returns the OutPhysical array; otherwise it logs an error
 * against the target and returns a value with null Data. Delete calls DestroyFromPhysicalMerger on
 * each element and then resets the value, so a second Delete does nothing.
 */
namespace Facepunch.MeshBatch.Internal
{
    using Facepunch.MeshBatch.Runtime;
    using UnityEngine;

    internal struct PhysicalMergeOutput
    {
        const HideFlags kHideFlags = HideFlags.HideAndDontSave;

        public readonly MeshBatchPhysicalOutput[] Data;

        public void Delete()
        {
            if (this.Data != null)
            {
                for (int i = 0; i < this.Data.Length; i++)
                {
                    this.Data[i].DestroyFromPhysicalMerger();
                }
            }
            this = default(PhysicalMergeOutput);
        }

        private PhysicalMergeOutput(MeshBatchPhysicalOutput[] DATA)
        {
            this.Data = DATA;
        }

        public static PhysicalMergeOutput Create(ref MeshBatchPhysicalOutput.SetupConfiguration CONFIGURATION)
        {
            if (MeshBatchPhysicalOutput.Setup(ref CONFIGURATION))
            {
                return new PhysicalMergeOutput(CONFIGURATION.OutPhysical);
            }
            Debug.LogError("THIS SHOULD NEVER HAPPEN!", CONFIGURATION.InTarget);
            return default(PhysicalMergeOutput);

        }
    }
}
