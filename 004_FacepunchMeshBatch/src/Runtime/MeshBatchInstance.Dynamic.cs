/*
 * Decides, for each dynamic instance bound to a graphical target, whether the batch may draw it,
 * and moves its GameObject between its own layer and the batch layer to match. Binding adds the
 * instance to a static register, and unbinding or destruction removes it. UpdateAllowedValues
 * walks that register, and DistanceCheck flips the allowed state when the squared camera distance
 * crosses the threshold or the instance is force-forbidden. The bound-and-allowed transitions
 * record and restore the original layer. OnGraphicalMeshCombined switches to the batch layer and
 * disables the LOD group when disableLOD is set.
 */
using System;
using System.Collections.Generic;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime.Sealed;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime
{
    using Utility = Facepunch.MeshBatch.Internal.Utility;
    public abstract class MeshBatchInstanceDynamic : MeshBatchInstance
    {
        internal const float kDefaultMinimumToDistance = 78.29432f;
        private static class Register
        {
            public static readonly HashSet<MeshBatchInstanceDynamic> AllBoundToTargets;

            static Register()
            {
                AllBoundToTargets = new HashSet<MeshBatchInstanceDynamic>();
                _RegisterInitialized = true;
            }
        }

        [NonSerialized]
        private bool ForceForbidden;

        [NonSerialized]
        private bool BoundAndAllowed;

        [SerializeField, HideInInspector]
        private LODGroup lodGroup;

        [HideInInspector, SerializeField]
        private bool disableLOD;

        private static bool _RegisterInitialized;

        public static Type kDerivative
        {
            get { return Utility.FindRuntimeDerivative<MeshBatchInstanceDynamic>(); }
        }

        internal bool edBoundAndAllowed
        {
            get { return BoundAndAllowed; }
        }

        internal void Awake()
        {
            base.Awake();
            CheckForGraphicalMovement();
        }

        /// <summary>
        /// -1 means no original layer has been recorded yet. Both restoring it and switching to the
        /// batch layer require a recorded value.
        /// </summary>
        [NonSerialized]
        int OriginalLayerIndex = -1;

        public MeshBatchInstanceDynamic()
            : base(Kind.Dynamic)
        {
        }

        /// <summary>
        /// Compares squared distances, so no square root is needed. A camera 50 units away gives
        /// 2500, below 6130, so the instance is not allowed; at 80 units 6400 passes. A
        /// force-forbidden instance is never allowed.
        /// </summary>
        private void DistanceCheck(ref Vector3 cameraPosition)
        {
            var allow = Graphical.Allowed;
            bool allowed;

            if (!ForceForbidden)
            {
                var xSq = cameraPosition.x - PositionX; xSq *= xSq;
                var ySq = cameraPosition.y - PositionY; ySq *= ySq;
                var zSq = cameraPosition.z - PositionZ; zSq *= zSq;
                var distanceSq = xSq + ySq + zSq;
                allowed = distanceSq >= MinimumDistanceToCameraSquared;
            }
            else
                allowed = false;

            // Only toggles when the computed value differs from the current one, so
            // SetAllowedGraphically is not called on frames where nothing changes.
            if (allow != allowed)
                SetAllowedGraphically(!Graphical.Allowed);
        }

        internal void OnGraphicalAllowed()
        {
            if (Graphical.IsBound)
                OnGraphicalBoundAndAllowed(true);
        }

        internal void OnGraphicalBound()
        {
            CheckForGraphicalMovement();

            Register.AllBoundToTargets.Add(this);
            
            if (Graphical.Allowed )
                OnGraphicalBoundAndAllowed(true);
        }

        internal void OnGraphicalForbidden()
        {
            if (Graphical.IsBound)
                OnGraphicalBoundAndAllowed(false);
        }

        internal void OnGraphicalUnbound()
        {
            Register.AllBoundToTargets.Remove(this);
            
            // Unbinding while allowed ends the bound-and-allowed state. The register entry is
            // removed first, so the instance drops out of later distance checks.
            if (Graphical.Allowed )
                OnGraphicalBoundAndAllowed(false);
        }

        /// <summary>
        /// Acts only on a real change. Entering records the current layer unless it is already the
        /// batch layer. Leaving restores that layer and re-enables the LOD group, but only while
        /// the object is still on the batch layer.
        /// </summary>
        private void OnGraphicalBoundAndAllowed(bool value)
        {
            if (value != BoundAndAllowed)
            {
                BoundAndAllowed = value;

                if (!value)
                {
                    if (gameObject.layer == Utility.LayerIndex && OriginalLayerIndex != -1)
                    {
                        gameObject.layer = OriginalLayerIndex;

                        if (disableLOD && lodGroup)
                            lodGroup.enabled = true;
                    }
                }
                else
                {
                    var layerIndex = gameObject.layer;

                    if (layerIndex != Utility.LayerIndex)
                        OriginalLayerIndex = layerIndex;
                }
            }
        }

        /// <summary>
        /// Switches to the batch layer only while bound and allowed and after an original layer was
        /// recorded, so the leave path can undo it.
        /// </summary>
        internal void OnGraphicalMeshCombined()
        {
            if (BoundAndAllowed && OriginalLayerIndex != -1)
            {
                gameObject.layer = Utility.LayerIndex;

                if (disableLOD && lodGroup)
                    lodGroup.enabled = false;
            }
        }
        
        /// <summary>
        /// Compared against the squared camera distance in DistanceCheck. The field is static, so
        /// it applies to every dynamic instance.
        /// </summary>
        internal static float MinimumDistanceToCameraSquared = 6130F; // 78.29432f ^2;

        public bool allowedGraphically
        {
            get { return Graphical.Allowed; }
            // Stores the inverse of the value. Setting false forces the instance forbidden at the
            // next distance check, and setting true lifts that. The getter keeps reporting the
            // last applied Graphical.Allowed until the check runs.
            set
            {
                if (ForceForbidden == value)
                    ForceForbidden = !value;
            }
        }

        internal void OnDestroy()
        {
            // The finally block makes the base teardown run even if removing the register entry
            // throws.
            try
            {
                if (Graphical.IsBound)
                    Register.AllBoundToTargets.Remove(this);
            }
            finally
            {
                base.OnDestroy();
            }
        }
        
        /// <summary>
        /// Called by MeshBatchLayer on each pre-cull with its last bound sample position.
        /// </summary>
        internal static void UpdateAllowedValues(Vector3 cameraWorldPosition)
        {
            // Register is first touched on a bind, and its static constructor sets
            // _RegisterInitialized. Until then the flag is false, and reading it here does not
            // trigger that constructor.
            if (_RegisterInitialized)
                foreach (var imb in Register.AllBoundToTargets)
                    imb.DistanceCheck(ref cameraWorldPosition);
        }
    }
}
