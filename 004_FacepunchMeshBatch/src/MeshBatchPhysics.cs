/*
 * Wraps Unity's physics queries (raycasts, linecasts, sphere casts, capsule casts and sphere
 * overlaps) so a caller also learns which MeshBatchInstance a hit belongs to, and exposes global
 * mesh-batch processing state. Each cast overload runs the underlying query and hands its boolean
 * result and hit record to one of two ConvertRaycastResult helpers. One helper takes Unity's
 * RaycastHit and the other takes RaycastHit2 from the Physics2 base. Each helper asks the hit
 * collider, through GetMergedMeshBatchInstance and the hit's triangle index, for an instance and
 * reports it through two trailing out parameters. Overlap queries instead pass the collider array
 * through an adjustment step that receives the sphere's position and radius. The state properties
 * only forward to static members of MeshBatchInstance, MeshBatchTarget and
 * MeshBatchPhysicalIntegration and hold nothing themselves.
 */
using UnityEngine;
using Facepunch.MeshBatch;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime;
using Facepunch.MeshBatch.Runtime.Sealed;
using Facepunch.MeshBatch.Extensions;
using Physics=UnityEngine.Physics;

namespace Facepunch.MeshBatch
{
    //This class emulates Unity's Physics.* class, with special
    //handling when using this MeshBatch API.

    public class MeshBatchPhysics : global::Physics2
    {
        #region UNITY_TYPED

        /// <summary>
        /// Shared tail of every Unity-typed cast overload. The return value is the query's own hit
        /// result, and hit_mbi and mbi add the batch-instance lookup on top of it. The hit is
        /// passed by ref and is only read here.
        /// </summary>
        static bool ConvertRaycastResult(bool did_hit, ref RaycastHit hit, out bool hit_mbi, out MeshBatchInstance mbi)
        {
            // On a miss both extra outputs are set to false and null and the collider is never
            // read, since a missed Unity query leaves hit.collider null.
            if (!did_hit)
            {
                hit_mbi = false;
                mbi = null;
                return false;
            }

            // Any hit returns true, even when no instance is resolved. A ray striking a collider
            // returns true, and hitMergedMeshBatchInstance holds whatever
            // GetMergedMeshBatchInstance reports for that collider and the hit's triangleIndex.
            hit_mbi = hit.collider.GetMergedMeshBatchInstance( hit.triangleIndex, out mbi );
            return true;
        }



        
        /// <summary>
        /// Each Raycast overload mirrors one Physics.Raycast signature with the two extra out
        /// parameters appended. Distance and layerMask pass through unchanged, and overloads that
        /// omit them get Unity's defaults.
        /// </summary>
        public static bool Raycast( Ray ray, out RaycastHit hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Raycast( ray, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Ray ray, out RaycastHit hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Raycast( ray, out hit, distance ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Ray ray, out RaycastHit hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Raycast( ray, out hit ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Raycast( origin, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Raycast( origin, direction, out hit, distance ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Vector3 origin, Vector3 direction, out RaycastHit hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Raycast( origin, direction, out hit ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        /// <summary>
        /// Overloads without a RaycastHit parameter still need a hit record for the collider
        /// lookup. They declare a local hit that is dropped once the instance has been resolved.
        /// </summary>
        public static bool Raycast( Ray ray, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.Raycast( ray, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Ray ray, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.Raycast( ray, out hit, distance ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Ray ray, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.Raycast( ray, out hit ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Vector3 origin, Vector3 direction, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.Raycast( origin, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Vector3 origin, Vector3 direction, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.Raycast( origin, direction, out hit, distance ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast( Vector3 origin, Vector3 direction, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.Raycast( origin, direction, out hit ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }

        #endregion


        #region IMx_TYPED

        /// <summary>
        /// Counterpart for RaycastHit2 results from the Physics2 base class. It has the same
        /// outputs and return meaning as the Unity-typed helper.
        /// </summary>
        static bool ConvertRaycastResult(bool did_hit, ref RaycastHit2 hit, out bool hit_mbi, out MeshBatchInstance mbi)
        {
            // A hit whose isRaycastHit flag is false is also treated as a miss. In that case the
            // method returns false and clears both outputs even though the underlying Raycast2
            // call reported true.
            if (!did_hit || !hit.isRaycastHit)
            {
                hit_mbi = false;
                mbi = null;
                return false;
            }

            // Same lookup as the Unity-typed helper, keyed by the RaycastHit2's collider and
            // triangleIndex.
            hit_mbi = hit.collider.GetMergedMeshBatchInstance( hit.triangleIndex, out mbi );

            return true;
        }
        
        /// <summary>
        /// The inner Raycast2 call has no trailing out bool or instance parameters. It therefore
        /// binds to an inherited Physics2 overload rather than calling this method again.
        /// </summary>
        public static bool Raycast2( Ray3D ray, out RaycastHit2 hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Raycast2( ray, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast2( Ray3D ray, out RaycastHit2 hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Raycast2( ray, out hit, distance ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast2( Ray3D ray, out RaycastHit2 hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Raycast2( ray, out hit ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast2( Vector3 origin, Vector3 direction, out RaycastHit2 hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Raycast2( origin, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast2( Vector3 origin, Vector3 direction, out RaycastHit2 hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Raycast2( origin, direction, out hit, distance ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Raycast2( Vector3 origin, Vector3 direction, out RaycastHit2 hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Raycast2( origin, direction, out hit ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }

        /// <summary>
        /// The entity is forwarded unchanged to Physics2.Raycast2IgnoreSpecific, and that call's
        /// result and hit go through the RaycastHit2 helper like the other Raycast2 overloads.
        /// </summary>
        public static bool Raycast2IgnoreSpecific(Ray3D ray, out RaycastHit2 hit, float distance, int layerMask, IDMain entity, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance)
        {
            return ConvertRaycastResult( Physics2.Raycast2IgnoreSpecific( ray, out hit, distance, layerMask, entity ), ref hit, out hitMergedMeshBatchInstance, out hitInstance );
        }

        #endregion



        #region UNITY_TYPED

        /// <summary>
        /// Only the overloads with a layerMask call UnityEngine.Physics.Linecast explicitly. The
        /// others call an unqualified Linecast with three arguments, which no overload declared
        /// here accepts, so it binds to an inherited one.
        /// </summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.Linecast( start, end, out hitInfo, layerMask ), ref hitInfo, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Linecast( start, end, out hitInfo ), ref hitInfo, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hitInfo; return ConvertRaycastResult( Physics.Linecast( start, end, out hitInfo, layerMask ), ref hitInfo, out hitMergedMeshBatchInstance, out hitInstance ); }
        /// <summary>
        /// As with the other hit-less overloads, the local hitInfo exists only to feed the instance
        /// lookup and is not returned.
        /// </summary>
        public static bool Linecast(Vector3 start, Vector3 end, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hitInfo; return ConvertRaycastResult( Linecast(start, end, out hitInfo), ref hitInfo, out hitMergedMeshBatchInstance, out hitInstance ); }


        #endregion


        #region UNITY_TYPED


        /// <summary>
        /// SphereCast follows the same split as Linecast. Overloads with a layerMask call
        /// Physics.SphereCast directly, and the rest call an unqualified SphereCast, which binds to
        /// an inherited overload because none declared here matches those arguments.
        /// </summary>
        public static bool SphereCast( Ray ray, float radius, out RaycastHit hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) {  return ConvertRaycastResult( Physics.SphereCast( ray, radius, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Ray ray, float radius, out RaycastHit hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( SphereCast(ray, radius, out hit, distance), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Ray ray, float radius, out RaycastHit hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( SphereCast(ray, radius, out hit), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( Physics.SphereCast( origin, radius, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( SphereCast(origin, radius, direction, out hit, distance), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( SphereCast(origin, radius, direction, out hit), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        /// <summary>
        /// The hit-less SphereCast forms declare a local hit for the lookup. The radius and
        /// distance are passed through unchanged.
        /// </summary>
        public static bool SphereCast( Ray ray, float radius, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.SphereCast( ray, radius, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Ray ray, float radius, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( SphereCast(ray, radius, out hit, distance), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Ray ray, float radius, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( SphereCast(ray, radius, out hit), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Vector3 origin, float radius, Vector3 direction, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.SphereCast( origin, radius, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Vector3 origin, float radius, Vector3 direction, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( SphereCast(origin, radius, direction, out hit, distance), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool SphereCast( Vector3 origin, float radius, Vector3 direction, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( SphereCast(origin, radius, direction, out hit), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }



        #endregion



        #region UNITY_TYPED


        /// <summary>
        /// CapsuleCast uses the same split again. The point1, point2, radius and direction values
        /// reach the underlying cast unchanged, and only the hit goes through the conversion.
        /// </summary>
        public static bool CapsuleCast( Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hit, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) {  return ConvertRaycastResult( Physics.CapsuleCast( point1, point2, radius, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool CapsuleCast( Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hit, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( CapsuleCast( point1, point2, radius, direction, out hit, distance), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool CapsuleCast( Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hit, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { return ConvertRaycastResult( CapsuleCast( point1, point2, radius, direction, out hit), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        /// <summary>
        /// A local hit is declared only so the helper can read the collider and triangle index.
        /// </summary>
        public static bool CapsuleCast( Vector3 point1, Vector3 point2, float radius, Vector3 direction, float distance, int layerMask, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( Physics.CapsuleCast( point1, point2, radius, direction, out hit, distance, layerMask ), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool CapsuleCast( Vector3 point1, Vector3 point2, float radius, Vector3 direction, float distance, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( CapsuleCast( point1, point2, radius, direction, out hit, distance), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }
        public static bool CapsuleCast( Vector3 point1, Vector3 point2, float radius, Vector3 direction, out bool hitMergedMeshBatchInstance, out MeshBatchInstance hitInstance ) { RaycastHit hit; return ConvertRaycastResult( CapsuleCast( point1, point2, radius, direction, out hit), ref hit, out hitMergedMeshBatchInstance, out hitInstance ); }


        #endregion



        #region UNITY_TYPED

        /// <summary>
        /// The overload without a mask queries through Physics2.OverlapSphere. The adjustment step
        /// receives the same position and radius that were used for the query.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Physics2.OverlapSphere(position, radius).AdjustOverlapSphereResultForMergedMeshBatchInstances(position, radius);
        }
        /// <summary>
        /// With a layer mask the query goes straight to UnityEngine.Physics instead of Physics2,
        /// then through the same adjustment with the same position and radius.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return UnityEngine.Physics.OverlapSphere(position, radius, layerMask).AdjustOverlapSphereResultForMergedMeshBatchInstances(position, radius);
        }

        #endregion


        #region SYSTEM_STATE

        /// <summary>
        /// Both accessors act directly on MeshBatchInstance.ForceColliderBoundsPrecaching. A write
        /// here therefore changes the setting for every instance at once, not for a single query.
        /// </summary>
        public static bool ForceImmediatePhysicalBoundsPrecaching
        {
            set
		    {
               MeshBatchInstance.ForceColliderBoundsPrecaching = value;
		    }

            get
            {
                return MeshBatchInstance.ForceColliderBoundsPrecaching;
            }
        }

        /// <summary>
        /// Forwards to MeshBatchTarget.PauseMeshUpdates. Like the other properties in this region,
        /// it is a static switch shared by every target, and this class keeps no copy.
        /// </summary>
        public static bool PauseNewProcessing
        {
            get
            {
                return MeshBatchTarget.PauseMeshUpdates;
            }

            set
            {
                MeshBatchTarget.PauseMeshUpdates = value;
            }
        }

        //Any targets that are presently paused.
        public static bool AnyTargetsPaused
        {
            get
            {
                // Computed from the same counter that CountTargetsPaused returns, so the two
                // always agree. For example, a count of 0 gives false and a count of 3 gives true.
                return MeshBatchTarget.GlobalNumCoroutinePaused > 0;
            }
        }

        //Amount of paused targets
        public static int CountTargetsPaused
        {
            get
            {
                return MeshBatchTarget.GlobalNumCoroutinePaused;
            }
        }

        //Any targets awaiting a cyclepoint to apply the jobs
        public static bool AnyTargetsAwaitingApplication
        {
            get
            {
                // Reads GlobalNumCoroutineAwaiting, a count kept on MeshBatchTarget across all
                // targets. This class only observes it and never changes it.
                return MeshBatchTarget.GlobalNumCoroutineAwaiting > 0;
            }
        }

        //Amount of targets awaiting a cyclepoint
        public static int CountTargetsAwaitingApplication
        {
            get
            {
                return MeshBatchTarget.GlobalNumCoroutineAwaiting;
            }
        }

        //Any targets applying the jobs this frame
        public static bool AnyTargetsApplyingJobs
        {
            get
            {
                // Computed from GlobalNumCoroutineApplying, the same counter that
                // CountTargetsApplyingJobs returns, so a nonzero count is exactly what makes this
                // true.
                return MeshBatchTarget.GlobalNumCoroutineApplying > 0;
            }
        }

        //Amount of targets applying their jobs this frame
        public static int CountTargetsApplyingJobs
        {
            get
            {
                return MeshBatchTarget.GlobalNumCoroutineApplying;
            }
        }

        //Whether physical integration is currently active
        public static bool AnyPhysicalTargetsPendingIntegration
        {
            get
            {
                // Unlike the counters above, this returns a single flag from
                // MeshBatchPhysicalIntegration. It reports whether integration is running, not how
                // many targets are involved.
                return MeshBatchPhysicalIntegration.ActivelyIntegrating;
            }
        }

        #endregion

    }
}
