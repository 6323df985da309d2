/*
 * Builds merged physics meshes for a target. AppendJobs groups each batch instance that allows
 * physics into one Layout per physical material ID, starts a Job per layout and queues it. When a
 * job finishes, OnJobAccomplished stores its output in a PhysicalMerger under the material,
 * notifies instances still bound here and activates the new outputs. The merger is created on the
 * first completed job. A version number raised on each AppendJobs lets entries not refreshed in
 * that pass be removed. OnNoMoreJobs, RemovePhysicalOutput and OnDestroy clear or trim the merger.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facepunch.MeshBatch.Internal;

namespace Facepunch.MeshBatch.Runtime
{
    using Utility = Facepunch.MeshBatch.Internal.Utility;
    public abstract class MeshBatchPhysicalTarget : MeshBatchTarget
    {
        const bool kSmoothSphericalCollisions = false;
        
        [NonSerialized] PhysicalMerger PhysicalMerger;
        [NonSerialized] bool          MadePhysicalMerger;

        public static Type kDerivative { get { return Utility.FindRuntimeDerivative<MeshBatchPhysicalTarget>(); } }

        public MeshBatchPhysicalTarget()
            : base(BatchMode.Physical) { }

        /// <summary>
        /// Editor-only snapshot that walks the merger's linked entries from First via Next, Count
        /// steps. Each entry yields its material and generated meshes, and null output data gives
        /// an empty mesh array.
        /// </summary>
        internal KeyValuePair<PhysicMaterial, Mesh[]>[] edPair
        {
            get
            {
                Utility.EnsureEditor();

                KeyValuePair<PhysicMaterial, Mesh[]>[] pairing_output;

                if (!MadePhysicalMerger || PhysicalMerger.Count == 0)
                    pairing_output = new KeyValuePair<PhysicMaterial, Mesh[]>[0];
                else
                {
                    pairing_output = new KeyValuePair<PhysicMaterial, Mesh[]> [ PhysicalMerger.Count ];
                    var  I = new PhysicalMergePairIterator();
                    I.Value  = PhysicalMerger.First;
                    I.Exists = true;

                    for (int m = 0; m < PhysicalMerger.Count; ++m)
                    {
                        Mesh[] meshes = new Mesh [ I.Value.PhysicalMergeOutput.Data == null ? 0 : I.Value.PhysicalMergeOutput.Data.Length ];

                        for (int n = 0; n < meshes.Length; ++n)
                            meshes[n] = I.Value.PhysicalMergeOutput.Data[n].generatedMesh;

                        pairing_output[m] = new KeyValuePair<PhysicMaterial, Mesh[]> ( I.Value.PhysicalMergeMaterial.Reference.Material, meshes );
                        I = I.Value.Next;
                    }
                }

                return pairing_output;
            }
        }

        void OnEnable()  { }
        void OnDisable() { }

        /// <summary>
        /// Creates the merger at most once, and never while the target is shutting down.
        /// </summary>
        void UpdatePhysicalMergerVariables()
        {
            if (ShuttingDown)
                return;

            if (!MadePhysicalMerger)
            {
                PhysicalMerger = new PhysicalMerger();
                MadePhysicalMerger = true;
            }
        }

        internal void AppendJobs()
        {
            uint previous_version;
            uint new_version;

            //Setup the version bookkeeping

            if (MadePhysicalMerger)
            {
                // For example, a CurrentVersion of 4 gives a previous version of 4 and a new
                // version of 5. Before any merger exists both stay 0 and no versions are stamped.
                previous_version = PhysicalMerger.CurrentVersion;
                new_version = PhysicalMerger.CurrentVersion + 0x1u;
            }

            else
            {
                previous_version = 0;
                new_version = 0;
            }

            //Regular physics meshes
            {
                foreach (MeshBatchInstance mbi in BatchInstanceCollection)
                {
                    if (mbi.Physical.Allowed)
                    {
                        int   the_id = mbi.Physical.MaterialID;

                        Layout found_layout;
                        //Can we find a layout inside the temporary bookkeeping (otherwise, allocate a new one and add it)
                        if (!Temporary.IDToLayout.TryGetValue( the_id, out found_layout ))
                        {
                            MeshBatchPhysicMaterial mat = mbi.physicalMaterial;

		                    Temporary.IDToLayout.Add( the_id, found_layout = new Layout(Mode){ Tag = mat } );

                            if (MadePhysicalMerger)
                                PhysicalMerger.UpdateVersion( mat, new_version, true );
                        }

                        found_layout.AddPhysical( mbi.physicalModel.MeshBuffer, mbi.Matrix, mbi.TexcoordPhysical, mbi );
                    }
	            }
            }

            //Fix our outdated versions (while removing the previous)
            if (MadePhysicalMerger)
            { 
                // Continuing the example, if CurrentVersion is now 5, Remove(4) runs. If it is
                // still 4, because no new layout was made in this pass, the merger is emptied and
                // its version reset to 0.
                if (PhysicalMerger.CurrentVersion == new_version)
                    PhysicalMerger.Remove( previous_version );

                else
                { 
                    PhysicalMerger.Clear();
                    PhysicalMerger.CurrentVersion = 0;
                }
            }

            foreach (Layout LAYOUT in Temporary.IDToLayout.Values)
            {
                Job JOB_OUT;
                // A successful launch stores the layout as MainLock, which OnJobAccomplished casts
                // back. A failed launch removes that material's entry from the merger instead.
                var  STATUS = Job.Start(LAYOUT.ToBatchArray(), out JOB_OUT);

                if (STATUS != LaunchStatus.Failure)
                {
                    JOB_OUT.MainLock = LAYOUT;
                    ProcessingJobs.Queue( JOB_OUT );
                }

                else if (MadePhysicalMerger)
                    PhysicalMerger.Remove( (MeshBatchPhysicMaterial) LAYOUT.Tag );
            }
        }

        internal bool OnJobAccomplished(Job JOB_DONE, ResultCode CODE, Result[] JOB_RESULTS)
        {
            // The merger is created here if no earlier job or pass made it.
            if (!MadePhysicalMerger)
                UpdatePhysicalMergerVariables();

            // Failure and abort count as handled and return true without touching the merger.
            // Codes not listed return false.
            switch (CODE)
            {
                case ResultCode.Error_Failure:
                case ResultCode.Error_Aborted:
                return true;

                case ResultCode.State_Processed:
                {
                    Layout LAYOUT = (Layout) JOB_DONE.MainLock;
                    
                    var     MAT = (MeshBatchPhysicMaterial) LAYOUT.Tag;

                    var    args = new MeshBatchPhysicalOutput.SetupConfiguration(this, base.gameObject.layer, MAT, JOB_RESULTS, LAYOUT, false);

                    // Create takes args by ref, so the OutPhysical read further down is whatever
                    // Create leaves in it.
                    PhysicalMerger.ReplaceOrInsert( MAT, PhysicalMergeOutput.Create(ref args) );

                    // Walks the layout's links from Last back through Prev, MeshCount times. Each
                    // link's Tag holds the instance it came from.
                    var LINK = LAYOUT.Last;

                    for (int n = 0; n < LAYOUT.MeshCount; ++n)
                    {
                        MeshBatchInstance mbi = (MeshBatchInstance) LINK.Node.Pair.Tag;
		                // An instance is notified only if it still exists, is not shutting down,
		                // is bound and allowed, and is bound to this same target by InstanceID. An
		                // instance rebound elsewhere while the job ran is skipped.
		                if (mbi && !mbi.ShuttingDown && mbi.Physical.IsBound && mbi.Physical.Allowed && mbi.Physical.BoundTarget.InstanceID == this.InstanceID)
                            mbi.OnPhysicalMeshCombined();

                        LINK = LINK.Node.Prev;
                    }

                    var OUTPUT = args.OutPhysical;

                    // The outputs are activated only after every eligible instance has been
                    // notified.
                    if (OUTPUT != null)
                        for (int n = 0; n < OUTPUT.Length; ++n)
                            OUTPUT[n].Activate();
                }

                return true;
            }

            return false;
        }

        internal void OnNoMoreJobs()
        {
            if (!MadePhysicalMerger)
                return;

            PhysicalMerger.Clear();
        }

        internal void RemovePhysicalOutput(MeshBatchPhysicalOutput OUTPUT_DESTROYING, bool ORIGINATED_FROM_PHYSICAL_MERGER)
        {
            // Nothing is done while shutting down or before a merger exists. When the merger
            // itself started the removal, it is not asked to remove the output again.
            if (ShuttingDown || !MadePhysicalMerger)
                return;

            if (!ORIGINATED_FROM_PHYSICAL_MERGER)
                PhysicalMerger.RemoveOutputSilently( OUTPUT_DESTROYING );
        }
        
        internal void OnDestroy()
        {
            // The finally block clears and drops the merger even if base.OnDestroy throws.
            try
            {   base.OnDestroy();
            }

            finally
            {
                if (MadePhysicalMerger)
                {
                    PhysicalMerger.Clear();
                    PhysicalMerger = null;
                    MadePhysicalMerger = false;
                }
            }
        }
        
        private void Reset()
        {   base.Reset();
        }
    }
}
