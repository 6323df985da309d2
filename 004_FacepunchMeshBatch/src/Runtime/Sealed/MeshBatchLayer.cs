/*
 * Attached to a camera, it drives batch drawing from OnPreCull. It samples the camera's
 * viewport-centre point and forward direction. It keeps the last sample until the camera moves at
 * least 4 units or 20 seconds pass. It feeds that kept position to the dynamic instances' distance
 * checks, then asks the manager to draw the graphical targets for this camera. In play mode,
 * gizmos show the kept sample, the live one and the 4-unit radius.
 */
using System;
using UnityEngine;

namespace Facepunch.MeshBatch.Runtime.Sealed
{
    [AddComponentMenu("MeshBatch/Layer")]
    [RequireComponent(typeof (Camera))]
    public sealed class MeshBatchLayer : MonoBehaviour
    {
        private const float kMinDistanceBetweenChanges = 4F;
        private const float kMaxTimeNoUpdates = 20.0F;

        [NonSerialized] bool GotCamera;

        /// <summary>
        /// Starts at zero, so the first pre-cull always binds a sample.
        /// </summary>
        [NonSerialized] private float ForceNextUpdateTime;

        [NonSerialized] Camera Camera;
        [NonSerialized] private Vector3 lastMovePosition;
        [NonSerialized] private Vector3 lastMoveForward;

        private void Start()
        {
        }

        private void GetSamplePosition(out Vector3 point, out Vector3 forward)
        {
            if (!GotCamera)
            {
                Camera = camera;
                GotCamera = true;
            }

            // Viewport depth 0 is the camera position itself. Depth 1 gives a point one unit
            // ahead, from which the unit forward vector is taken.
            point = Camera.ViewportToWorldPoint(new Vector3(0.5F, 0.5F, 0.0F));
            forward = (Camera.ViewportToWorldPoint(new Vector3(0.5F, 0.5F, 1.0F)) - point).normalized;
        }

        private bool NoticeableDifference(ref Vector3 point, ref Vector3 forward)
        {
            if (Time.time >= ForceNextUpdateTime)
                return true;
            else
            {
                Vector3 d;
                d.x = point.x - lastMovePosition.x;
                d.y = point.y - lastMovePosition.y;
                d.z = point.z - lastMovePosition.z;
                float sqrMag = d.x*d.x + d.y*d.y + d.z*d.z;
                // Compares squared lengths. Moving 3 units gives 9, below 16, and keeps the old
                // sample; moving 5 units gives 25 and rebinds.
                return sqrMag >= kMinDistanceBetweenChanges*kMinDistanceBetweenChanges;
            }
        }

        private void BindSample(ref Vector3 point, ref Vector3 forward)
        {
            lastMovePosition = point;
            lastMoveForward = forward;
            ForceNextUpdateTime = Time.time + kMaxTimeNoUpdates;
        }

        private void OnDrawGizmosSelected()
        {
            if (Application.isPlaying)
            {
                Gizmos.color = Color.magenta;
                Gizmos.DrawWireSphere(lastMovePosition, kMinDistanceBetweenChanges);

                {
                    Vector3 point, forward;
                    GetSamplePosition(out point, out forward);
                    
                    Gizmos.color = Color.cyan;
                    Gizmos.DrawSphere(point, 0.01F);
                    Gizmos.DrawLine(point, point + forward);

                    Gizmos.color = Color.yellow;
                    Gizmos.DrawSphere(lastMovePosition, 0.01F);
                    Gizmos.DrawLine(lastMovePosition, lastMovePosition + lastMoveForward);
                }
            }
        }

        private void OnPreCull()
        {
            if (enabled)
            {
                Vector3 point, forward;
                GetSamplePosition(out point, out forward);

                if (NoticeableDifference(ref point, ref forward))
                    BindSample(ref point, ref forward);

                // Passes the kept position rather than the live one, so allowance only changes
                // when a new sample is bound.
                MeshBatchInstanceDynamic.UpdateAllowedValues(lastMovePosition);
                MeshBatchManager.Draw(Camera);
            }
        }
    }
}
