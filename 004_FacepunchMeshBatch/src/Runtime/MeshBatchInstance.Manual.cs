/*
 * Base for manually batched instances; its constructor passes Kind.Manual to the base and sets
 * both graphical and physical allowance to true, and kDerivative looks up the runtime subclass
 * through Utility.
 */
using System;
using Facepunch.MeshBatch.Internal;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime {
    using Utility = Facepunch.MeshBatch.Internal.Utility;
    public abstract class MeshBatchInstanceManual : MeshBatchInstance
    {
        public static Type kDerivative
        {
            get { return Utility.FindRuntimeDerivative<MeshBatchInstanceManual>(); }
        }

        public MeshBatchInstanceManual()
            : base(Kind.Manual)
        {
            Graphical.Allowed = true;
            Physical.Allowed = true;
        }
    }
}
