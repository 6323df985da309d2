/*
 * Keeps process-wide sets of active batch targets, split into graphical and physical mode, and
 * draws every graphical target for a camera when MeshBatchLayer asks. The first TurnOn touches the
 * nested Global class, whose static constructor creates a hidden, unsaved GameObject holding the
 * manager and sets _MadeManager. TurnOff, Draw and RebindAll check that flag first, so they never
 * create the manager. Destroying the manager shuts down the scheduler and empties the sets.
 * TurnOn, TurnOff and Draw do nothing while the quit handler reports quitting.
 */
using System.Collections.Generic;
using Facepunch.MeshBatch.Internal;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime.Sealed {
    [AddComponentMenu("")]
    internal sealed class MeshBatchManager : MonoBehaviour
    {
        static class Global
        {
            public static MeshBatchManager Manager;

            public static readonly HashSet<MeshBatchGraphicalTarget> WorthyGraphicalTargets;
            public static readonly HashSet<MeshBatchPhysicalTarget> WorthyPhysicalTargets;
            public static readonly HashSet<MeshBatchTarget> WorthyTargets;

            static Global()
            {
                WorthyGraphicalTargets = new HashSet<MeshBatchGraphicalTarget>();
                WorthyPhysicalTargets = new HashSet<MeshBatchPhysicalTarget>();
                WorthyTargets = new HashSet<MeshBatchTarget>();

                Manager = MeshBatchQuitHandler.CreateGameObject("__MESHBATCH", HideFlags.HideInHierarchy | HideFlags.DontSave | HideFlags.NotEditable, typeof (MeshBatchManager)).GetComponent<MeshBatchManager>();
                _MadeManager = true;
            }
        }

        /// <summary>
        /// Kept outside Global, so reading it does not run Global's static constructor.
        /// </summary>
        private static bool _MadeManager;

        internal static void TurnOn(MeshBatchTarget target)
        {
            if (MeshBatchQuitHandler.Quitting)
                return;

            // The mode-specific set is only touched when the target is new to WorthyTargets, so a
            // repeated TurnOn changes nothing.
            if (Global.WorthyTargets.Add(target))
            {
                switch (target.Mode)
                {
                    case BatchMode.Graphical:
                        Global.WorthyGraphicalTargets.Add((MeshBatchGraphicalTarget) target);
                        break;

                    case BatchMode.Physical:
                        Global.WorthyPhysicalTargets.Add((MeshBatchPhysicalTarget) target);
                        break;

                    default:
                        throw new System.ArgumentException("Unknown batch mode", "target");
                }
            }
        }

        internal static void TurnOff(MeshBatchTarget target)
        {
            if (MeshBatchQuitHandler.Quitting)
                return;

            // Checking _MadeManager first keeps this call from touching Global, which would create
            // the manager.
            if (_MadeManager && Global.WorthyTargets.Remove(target))
            {
                switch (target.Mode)
                {
                    case BatchMode.Graphical:
                        Global.WorthyGraphicalTargets.Remove((MeshBatchGraphicalTarget) target);
                        break;

                    case BatchMode.Physical:
                        Global.WorthyPhysicalTargets.Remove((MeshBatchPhysicalTarget) target);
                        break;

                    default:
                        throw new System.ArgumentException("Unknown batch mode", "target");
                }
            }
        }

        internal static void Draw(Camera camera)
        {
            if (MeshBatchQuitHandler.Quitting)
                return;

            if (_MadeManager)
                foreach (var target in Global.WorthyGraphicalTargets)
                    target.Draw(camera);
        }

        private void OnDestroy()
        {
            // Only the manager stored in Global clears the shared state; any other instance is
            // destroyed without effect.
            if (_MadeManager && this == Global.Manager)
            {
                Scheduler.Shutdown();
                Global.Manager = null;
                Global.WorthyGraphicalTargets.Clear();
                Global.WorthyPhysicalTargets.Clear();
                Global.WorthyTargets.Clear();
                _MadeManager = false;
            }
        }

        /// <summary>
        /// Detaches every instance from every target in one pass, then reattaches them in a second.
        /// Each target is emptied and its pending work aborted before anything is bound again.
        /// </summary>
        internal static void RebindAll()
        {
            if (!_MadeManager)
                return;

            var map = new Dictionary<MeshBatchTarget, List<MeshBatchInstance>>();

            // Iterates a copy of the set and skips destroyed targets and targets with no
            // instances.
            foreach (var target in new List<MeshBatchTarget>(Global.WorthyTargets))
                if (target && target.BatchInstanceCount > 0)
                {
                    // The instance list is copied before RemoveTarget runs, so it stays complete
                    // for the reattach pass.
                    map[target] = new List<MeshBatchInstance>(target.BatchInstanceCollection);

                    foreach (var instance in map[target])
                        instance.RemoveTarget(target);

                    target.AbortPending(false);
                }

            foreach (var kv in map)
            {
                var target = kv.Key;

                switch (target.Mode)
                {
                    case BatchMode.Graphical:
                        var graphicalTarget = (MeshBatchGraphicalTarget) target;

                        foreach (var instance in kv.Value)
                            instance.SetTarget(graphicalTarget, true, false);
                        break;

                    case BatchMode.Physical:
                        var physicalTarget = (MeshBatchPhysicalTarget) target;

                        foreach (var instance in kv.Value)
                            instance.SetTarget(physicalTarget, true, false);
                        break;

                    default:
                        throw new System.ArgumentException("Unknown batch mode");
                }
            }
        }
    }
}
