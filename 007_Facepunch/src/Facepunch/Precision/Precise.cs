/*
 * Double-precision counterparts of Unity transform and camera math: each method widens float Unity
 * values into Vector3G, QuaternionG or Matrix4x4G and does the arithmetic through those types. It
 * then either casts the result back to a float Vector3 or hands the double result out. The point
 * and direction methods reuse Unity's cached float localToWorld or worldToLocal matrix. The
 * Extract methods instead rebuild world data by walking the parent chain from each transform's
 * local position, rotation and scale. The camera view methods build on ExtractWorldCoordinates,
 * and the projection methods call Matrix4x4G.Perspective or Orthographic with the camera's
 * settings. MoveTowards, MoveTowardsAngle, Repeat and DeltaAngle are scalar stepping helpers; the
 * angle helpers share the threeSixty field and go through Repeat.
 */
using System;
using UnityEngine;

namespace Facepunch.Precision
{
    public static class Precise
    {

        public static Vector3 TransformPointPrecise(this Transform transform, Vector3 point)
        {
            var inp = new Vector3G(point);
            // The point and Unity's float localToWorldMatrix are both widened to double, so only
            // the multiply runs at higher precision; the matrix entries keep their float rounding.
            var mat = new Matrix4x4G(transform.localToWorldMatrix);

            Vector3G r;
            // Apart from the length step, the only difference between point and direction handling
            // is the use of Mult3x4 here and Mult3x3 in the direction methods.
            Matrix4x4G.Mult3x4(ref inp, ref mat, out r);

            // point is a copy of the caller's struct, so writing into it and returning it leaves
            // the caller's variable untouched.
            point.x = (float)r.x;
            point.y = (float)r.y;
            point.z = (float)r.z;

            return point;
        }


        public static Vector3 TransformDirectionPrecise(this Transform transform, Vector3 dir)
        {
            Vector3G vector = new Vector3G(dir);

            // Squared lengths are compared so that no square root is taken unless rescaling is
            // needed. A zero vector returns dir at once, which also keeps the 1/sqrt below from
            // dividing by zero.
            double inputLength = vector.x * vector.x + vector.y * vector.y + vector.z * vector.z;
            if (inputLength == 0d) return dir;

            var mat = new Matrix4x4G(transform.localToWorldMatrix);

            Matrix4x4G.Mult3x3(ref vector, ref mat, out vector);

            double outputLength = vector.x * vector.x + vector.y * vector.y + vector.z * vector.z;
            // The result is rescaled to the input's length, so matrix scale only turns the
            // direction. Comparing after casting to float skips the rescale when the lengths
            // differ by less than float precision. Example: (1,0,0) under uniform scale 2 becomes
            // (2,0,0), with squared length 4 against 1, and the factor 1/sqrt(4)*sqrt(1)=0.5
            // brings it back to (1,0,0).
            if ((float)outputLength != (float)inputLength)
            {
                outputLength = 1d / Math.Sqrt(outputLength);
                inputLength = Math.Sqrt(inputLength);
                vector.x = vector.x * outputLength * inputLength;
                vector.y = vector.y * outputLength * inputLength;
                vector.z = vector.z * outputLength * inputLength;
            }

            dir.x = (float)vector.x;
            dir.y = (float)vector.y;
            dir.z = (float)vector.z;
            return dir;
        }


        public static Vector3 InverseTransformPointPrecise(this Transform transform, Vector3 dir)
        {
            Vector3G result = new Vector3G(dir);

            // Same steps as TransformPointPrecise but with worldToLocalMatrix; the parameter named
            // dir is treated as a point.
            var mat = new Matrix4x4G(transform.worldToLocalMatrix);

            Matrix4x4G.Mult3x4(ref result, ref mat, out result);

            dir.x = (float)result.x;
            dir.y = (float)result.y;
            dir.z = (float)result.z;

            return dir;
        }


        public static Vector3 InverseTransformDirectionPrecise(this Transform transform, Vector3 dir)
        {
            Vector3G vector = new Vector3G(dir);

            double inputLength = vector.x * vector.x + vector.y * vector.y + vector.z * vector.z;
            if (inputLength == 0d) return dir;

            // Mirrors TransformDirectionPrecise with worldToLocalMatrix, keeping the same zero
            // check and the same length-preserving rescale.
            var mat = new Matrix4x4G(transform.worldToLocalMatrix);

            Matrix4x4G.Mult3x3(ref vector, ref mat, out vector);

            double outputLength = vector.x * vector.x + vector.y * vector.y + vector.z * vector.z;
            if ((float)outputLength != (float)inputLength)
            {
                outputLength = 1d / Math.Sqrt(outputLength);
                inputLength = Math.Sqrt(inputLength);
                vector.x = vector.x * outputLength * inputLength;
                vector.y = vector.y * outputLength * inputLength;
                vector.z = vector.z * outputLength * inputLength;
            }

            dir.x = (float)vector.x;
            dir.y = (float)vector.y;
            dir.z = (float)vector.z;
            return dir;
        }



        /// <summary>
        /// Steps current toward target by at most maxDelta. It returns true while the target is
        /// still out of reach and false once v lands on target. Example: current 0, target 10,
        /// maxDelta 3 gives v=3 and true; current 10, target 8, maxDelta 3 gives v=8 and false. The
        /// ref parameters are only read.
        /// </summary>
        public static bool MoveTowards(ref double current, ref double target, ref double maxDelta, out double v)
        {
            if (target > current)
            {
                if ((target - current) <= maxDelta)
                {
                    v = target;
                    return false;
                }

                v = current + maxDelta;
                return true;
            }

            // Covers a target at or below current; with equal values and a non-negative maxDelta
            // this branch gives v=target and false.
            if ((current - target) <= maxDelta)
            {
                v = target;
                return false;
            }

            v = current - maxDelta;
            return true;
        }

        /// <summary>
        /// Held in a field because Repeat takes its length by ref, and a literal cannot be passed
        /// that way; the angle helpers need it to stay 360.
        /// </summary>
        static double threeSixty = 360d;

        /// <summary>
        /// Works like MoveTowards but goes the shorter way round the circle. v is not wrapped, so
        /// it can leave [0,360), and on arrival it is target exactly as passed in. Example: current
        /// 350, target 10, maxDelta 5: delta -340 wraps to 20, which exceeds maxDelta, so v=355 and
        /// the method returns true.
        /// </summary>
        public static bool MoveTowardsAngle(ref double current, ref double target, ref double maxDelta, out double v)
        {
            double delta = target - current;
            // Wrapping puts delta in [0, 360), so a value above 180 means the way backward is
            // shorter.
            Repeat(ref delta, ref threeSixty, out delta);
            if (delta > 180f)
            {
                // delta - 360 is the backward distance as a negative number. For example, 330
                // becomes -30, which is compared against -maxDelta.
                if ((delta - threeSixty) < -maxDelta)
                {
                    v = current - maxDelta;
                    return true;
                }

                v = target;
                return false;
            }

            // A delta of exactly 180 is not above 180, so that case counts as forward.
            if (delta > maxDelta)
            {
                v = current + maxDelta;
                return true;
            }

            v = target;
            return false;
        }

        /// <summary>
        /// Wraps t into [0, length) for a positive length by subtracting whole multiples, and
        /// flooring makes negative values wrap upward too. Example: t=-30 with length 360 gives
        /// floor(-0.083)=-1, so v=-30+360=330. A zero length yields NaN through the division.
        /// </summary>
        public static void Repeat(ref double t, ref double length, out double v)
        {
            v = t - Math.Floor(t / length) * length;
        }


        /// <summary>
        /// Signed shortest difference from current to target, in (-180, 180]. Example: current 10,
        /// target 350 gives 340, which is above 180, so v=-20.
        /// </summary>
        public static void DeltaAngle(ref double current, ref double target, out double v)
        {
            v = target - current;
            Repeat(ref v, ref threeSixty, out v);
            if (v > 180.0)
            {
                v = v - 360.0;
            }
        }


        /// <summary>
        /// Rebuilds world position, rotation and scale in double from local values only, folding in
        /// one ancestor per loop pass from the direct parent up to the root. With no parent the
        /// outputs are the local values unchanged.
        /// </summary>
        public static void ExtractWorldCoordinates(this Transform transform, out Vector3G position, out QuaternionG rotation, out Vector3G scale)
        {
            position = new Vector3G(transform.localPosition);
            rotation = new QuaternionG(transform.localRotation);
            scale = new Vector3G(transform.localScale);

            Transform traverse = transform.parent;
            if (traverse != null)
            {
                // The loop condition assigns traverse and tests it through Unity's Object-to-bool
                // conversion, so the loop ends after the root, whose parent is null.
                do
                {
                    var parentRotation = new QuaternionG(traverse.localRotation);
                    var parentPosition = new Vector3G(traverse.localPosition);
                    var parentScale = new Vector3G(traverse.localScale);

                    Vector3G nextPosition;
                    QuaternionG.Mult(ref parentRotation, ref position, out nextPosition);
                    position = nextPosition;

                    QuaternionG inv;
                    QuaternionG.Invert(ref parentRotation, out inv);

                    // Scale is rotated by the inverse parent rotation, multiplied component-wise
                    // by the parent scale and rotated back; the separate nextPosition temporary
                    // keeps each Mult from reading and writing the same variable.
                    QuaternionG.Mult(ref inv, ref scale, out nextPosition);
                    nextPosition.x *= parentScale.x;
                    nextPosition.y *= parentScale.y;
                    nextPosition.z *= parentScale.z;
                    QuaternionG.Mult(ref parentRotation, ref nextPosition, out scale);

                    // Position goes through the same inverse-rotate, scale and rotate-back
                    // sequence, and the parent's local position is added at the end of the pass.
                    QuaternionG.Mult(ref inv, ref position, out nextPosition);
                    nextPosition.x *= parentScale.x;
                    nextPosition.y *= parentScale.y;
                    nextPosition.z *= parentScale.z;
                    QuaternionG.Mult(ref parentRotation, ref nextPosition, out position);

                    QuaternionG nextRotation;
                    QuaternionG.Mult(ref parentRotation, ref rotation, out nextRotation);
                    rotation = nextRotation;

                    position.x += parentPosition.x;
                    position.y += parentPosition.y;
                    position.z += parentPosition.z;
                }
                while ((traverse = traverse.parent));
            }
        }


        /// <summary>
        /// Recurses to the root first and then multiplies each level's TRS matrix on the right, so
        /// v ends as the root's TRS times each descendant's TRS down to this transform. Recursion
        /// depth equals hierarchy depth.
        /// </summary>
        public static void ExtractLocalToWorld(this Transform transform, out Matrix4x4G v)
        {          
            if (transform.parent)
            {
                ExtractLocalToWorld(transform.parent, out v);

                var position = new Vector3G(transform.localPosition);
                var scale = new Vector3G(transform.localScale);
                var rotation = new QuaternionG(transform.localRotation);

                Matrix4x4G local2parent;
                Matrix4x4G.TRS(ref position, ref rotation, ref scale, out local2parent);

                // Copying v first keeps the parent matrix from being both the input and the output
                // of Mult.
                var parent2world = v;
                Matrix4x4G.Mult(ref parent2world, ref local2parent, out v);
                return;
            }

            var position2 = new Vector3G(transform.localPosition);
            var scale2 = new Vector3G(transform.localScale);
            var rotation2 = new QuaternionG(transform.localRotation);
            Matrix4x4G.TRS(ref position2, ref rotation2, ref scale2, out v);
            return;
        }

        public static void ExtractLocalToWorldToLocal(this Transform transform, out Matrix4x4G local2world, out Matrix4x4G world2local)
        {
            // Builds local-to-world once and inverts it for the second output, so the hierarchy is
            // walked only once for both matrices.
            ExtractLocalToWorld(transform, out local2world);
            Matrix4x4G.Inverse(ref local2world, out world2local);
        }


        public static void ExtractWorldToLocal(this Transform transform, out Matrix4x4G v)
        {
            Matrix4x4G local2world;
            ExtractLocalToWorld(transform, out local2world);
            Matrix4x4G.Inverse(ref local2world, out v);
        }


        public static void ExtractCameraMatrixCameraToWorld(this Camera camera, out Matrix4x4G cameraToWorldMatrix)
        {
            Vector3G position, scale;
            QuaternionG rotation;
            camera.transform.ExtractWorldCoordinates(out position, out rotation, out scale);

            // The accumulated world scale is discarded: camera matrices use unit scale with z
            // negated, because Unity's camera space looks down negative z.
            scale.x = 1d;
            scale.y = 1d;
            scale.z = -1d;

            Matrix4x4G.TRS(ref position, ref rotation, ref scale, out cameraToWorldMatrix);
        }

        /// <summary>
        /// Builds the same matrix as ExtractCameraMatrixCameraToWorld and returns whatever
        /// Matrix4x4G.Inverse reports when inverting it.
        /// </summary>
        public static bool ExtractCameraMatrixWorldToCamera(this Camera camera, out Matrix4x4G worldToCameraMatrix)
        {
            Vector3G position, scale;
            QuaternionG rotation;
            camera.transform.ExtractWorldCoordinates(out position, out rotation, out scale);

            scale.x = 1d;
            scale.y = 1d;
            scale.z = -1d;

            Matrix4x4G tmp;
            Matrix4x4G.TRS(ref position, ref rotation, ref scale, out tmp);

            return Matrix4x4G.Inverse(ref tmp, out worldToCameraMatrix);
        }

        /// <summary>
        /// Both camera matrices come from one hierarchy walk, and the bool comes from inverting
        /// cameraToWorldMatrix.
        /// </summary>
        public static bool ExtractCameraMatrixWorldToCameraToWorld(this Camera camera, out Matrix4x4G worldToCameraMatrix, out Matrix4x4G cameraToWorldMatrix)
        {
            Vector3G position, scale;
            QuaternionG rotation;
            camera.transform.ExtractWorldCoordinates(out position, out rotation, out scale);

            scale.x = 1d;
            scale.y = 1d;
            scale.z = -1d;

            Matrix4x4G.TRS(ref position, ref rotation, ref scale, out cameraToWorldMatrix);

            return Matrix4x4G.Inverse(ref cameraToWorldMatrix, out worldToCameraMatrix);
        }


        public static void ExtractCameraMatrixProjection(this Camera camera, bool isCustomProjection, out Matrix4x4G v)
        {
            // With isCustomProjection set, the camera's current projectionMatrix is used as is;
            // otherwise the matrix is rebuilt from the camera's orthographic or perspective
            // settings.
            if (isCustomProjection)
            {
                v = new Matrix4x4G(camera.projectionMatrix);
                return;
            }


            double aspect = camera.aspect;

            double near = camera.nearClipPlane;
            double far = camera.farClipPlane;


            if (camera.orthographic)
            {
                // orthographicSize is the half-height, and the half-width follows from the aspect.
                // Example: size 5 with aspect 16/9 gives right 8.89, left -8.89, bottom -5 and top
                // 5.
                double vertical = camera.orthographicSize;
                double horizontal = vertical * camera.aspect;

                double left = -horizontal;
                double bottom = -vertical;

                Matrix4x4G.Orthographic(ref left, ref horizontal, ref bottom, ref vertical, ref near, ref far, out v);

                return;
            }

            double fov = camera.fieldOfView;

            Matrix4x4G.Perspective(ref fov, ref aspect, ref near, ref far, out v);
        }


        public static void ExtractCameraMatrixProjectionPerspective(this Camera camera, out Matrix4x4G v)
        {
            // Builds a perspective matrix whatever camera.orthographic says.
            double aspect = camera.aspect;
            double fov = camera.fieldOfView;
            double near = camera.nearClipPlane;
            double far = camera.farClipPlane;

            Matrix4x4G.Perspective(ref fov, ref aspect, ref near, ref far, out v);
        }


        public static void ExtractCameraMatrixProjectionOrthographic(this Camera camera, out Matrix4x4G v)
        {
            // Builds an orthographic matrix whatever camera.orthographic says, using the same
            // half-height and half-width steps as the general overload.
            double vertical = camera.orthographicSize;
            double horizontal = vertical * camera.aspect;

            double left = -horizontal;
            double bottom = -vertical;

            double near = camera.nearClipPlane;
            double far = camera.farClipPlane;

            Matrix4x4G.Orthographic(ref left, ref horizontal, ref bottom, ref vertical, ref near, ref far, out v);
        }


        /// <remarks>
        /// This method was implemented and tested, but we have now decided it should not be used.
        /// The problem: Camera.projectionMatrix only PEEKs at the Unity renderer data, while Camera.ResetProjectionMatrix and Camera.worldToCameraMatrix POKE the cached value into the Renderer.
        /// So the Renderer's data is always one frame behind and will only be read by the camera.
        /// This means even if we detect a deviation from the standard projection matrix,
        /// in the next frame this check will never be performed and the projection switched back to standard.
        /// </remarks>
        [Obsolete("see comment below")]
        public static void ExtractCameraMatrixProjection(this Camera camera, out Matrix4x4G v)
        {
            // The current matrix is saved before the reset so that a custom one can be restored,
            // and comparing it with the reset result is how a custom projection is detected.
            var cameraProjectionMatrix = camera.projectionMatrix;

#pragma warning disable 618
            // Warning 618 is the compiler's obsolete-member warning, silenced only around this
            // call.
            camera.ResetProjectionMatrix();
#pragma warning restore 618

            if (cameraProjectionMatrix != camera.projectionMatrix)
            {
                camera.projectionMatrix = cameraProjectionMatrix;
                v = new Matrix4x4G(cameraProjectionMatrix);
                return;
            }

            // No deviation was found, so the standard matrix is built by the overload with
            // isCustomProjection set to false.
            camera.ExtractCameraMatrixProjection(false, out v);
        }
    }
}
