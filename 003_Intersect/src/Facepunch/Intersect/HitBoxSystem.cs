/*
 * Gives a character a set of hit shapes for ray tests and manages its body parts. An import or
 * editor build step collects colliders into HitShape objects, sorts them with
 * HitShape.prioritySorter and stores them in shapes, and the Raycast overloads later test them in
 * that order. BuildFromImport also fills the bodyParts map, turns off or removes the body part
 * colliders, and sizes this object's own capsule collider to cover the whole model. At run time,
 * bodyPartPhysicsEnabled switches the body part colliders and rigidbodies back on, and OnEnable
 * and OnDisable switch this object's own collider.
 */
using Facepunch.Intersect;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Time = UnityEngine.Time;
using Object = UnityEngine.Object;

namespace Facepunch.Intersect
{
    [AddComponentMenu("Damage/HitBoxes")]
    public class HitBoxSystem : IDRemote
    {
        /// <summary>
        /// Map from body part key to its component. BuildFromImport fills it, and the physics
        /// toggle walks its values.
        /// </summary>
        public IDRemoteBodyPartCollection bodyParts;

        /// <summary>
        /// Shapes kept in prioritySorter order, which Raycast depends on for its priority cutoff.
        /// The array is null when _FromColliders made no shapes.
        /// </summary>
        public HitShape[] shapes;

        private bool _bodyPartPhysicsEnabled;
        /// <summary>
        /// Turns the collider on and the rigidbody to non-kinematic (or the reverse) for every live
        /// body part. Nothing happens outside play mode or when the value is unchanged, and the
        /// backing field is only written inside that branch, so a set made in edit mode is not
        /// kept.
        /// </summary>
        public bool bodyPartPhysicsEnabled
        {
            get
            {
                return this._bodyPartPhysicsEnabled;
            }
            set
            {
                if (this._bodyPartPhysicsEnabled != value && Application.isPlaying)
                {
                    if (this.bodyParts != null)
                        foreach (IDRemoteBodyPart part in this.bodyParts.Values)
                            if (part)
                            {
                                if (part.collider) part.collider.enabled = value;
                                if (part.rigidbody) part.rigidbody.isKinematic = !value;
                            }
                    this._bodyPartPhysicsEnabled = value;
                }
            }
        }

        /// <summary>
        /// Calls SetupTransform on each stored shape. Awake runs it so the shapes are ready before
        /// any Raycast.
        /// </summary>
        public void Ensure()
        {
            if (this.shapes != null)
                foreach (HitShape shape in this.shapes)
                    shape.SetupTransform();
        }

        protected new void Awake()
        {
            base.Awake();
            this.Ensure();
        }
        /// <summary>
        /// Builds the array without a list by recursing. Each successful shape moves i up by one,
        /// the array is sized only once the enumerator runs out, and each shape is written in as
        /// the recursion unwinds. For example, with A ok, B throwing and C ok, the array is new
        /// HitShape[2] with A at [0] and C at [1]. It returns null when no shape succeeds, and the
        /// recursion depth grows with the number of colliders.
        /// </summary>
        private static HitShape[] _FromColliders(IEnumerator<Collider> colliders, int i)
        {
            if (colliders.MoveNext())
            {
                HitShape shape;
                Collider current = colliders.Current;
                try
                {
                    shape = new HitShape(current);
                }
                catch (Exception ex)
                {
                    shape = null;
                    Debug.LogError(ex.Message, current);
                }
                if (shape != null)
                {
                    HitShape[] itemArray = _FromColliders(colliders, i + 1);
                    itemArray[i] = shape;
                    return itemArray;
                }
                return _FromColliders(colliders, i);
            }
            else
            {
                // The enumerator is disposed here because this branch is the only point where
                // enumeration ends.
                colliders.Dispose();
                if (i == 0)
                {
                    return null;
                }
                return new HitShape[i];
            }
        }
        public void EditorOnly_Initialize(IEnumerable<Collider> colliders)
        {
            // Rebuilds from scratch, and the sort is skipped when no shape was made.
            this.shapes = _FromColliders(colliders.GetEnumerator(), 0);
            if (this.shapes != null)
                Array.Sort<HitShape>(this.shapes, HitShape.prioritySorter);
        }
        /// <summary>
        /// Lazily keeps colliders that are alive, enabled and not on this object, and that don't
        /// carry a HitBox.
        /// </summary>
        private IEnumerable<Collider> acceptableColliders(IEnumerable<Collider> colliders)
        {
            foreach (Collider collider in colliders)
                if (
                    collider &&
                    collider.gameObject != base.gameObject &&
                    collider.enabled &&
                    !collider.GetComponent<HitBox>()
                )
                    yield return collider;
        }
        [ContextMenu("Build now")]
        internal void BuildNow()
        {
            // Walks up from the parent until a transform with a component named HitboxManager or
            // HitBoxManager is found, or the root is reached. The colliders under that transform,
            // including inactive ones, are then filtered and built.
            Transform transform = base.transform.parent;
            while (transform.GetComponent("HitboxManager") == null && transform.GetComponent("HitBoxManager") == null)
            {
                if (transform == transform.parent || !transform.parent)
                    break;

                transform = transform.parent;
            }
            this.EditorOnly_Initialize(this.acceptableColliders(transform.GetComponentsInChildren<Collider>(true)));
        }
        internal void BuildFromImport()
        {
            if (base.transform == null)
                Debug.LogError("Null transform?!");

            GameObject gameObject = base.transform.root.gameObject;

            if (this.bodyParts == null)
                this.bodyParts = new IDRemoteBodyPartCollection();

            IDRemoteBodyPart[] parts = gameObject.GetComponentsInChildren<IDRemoteBodyPart>();
            foreach (IDRemoteBodyPart part in parts)
                if (part is HitBox || !this.bodyParts.TryGetValue(part.bodyPart, out IDRemoteBodyPart had) || !had)
                    this.bodyParts[part.bodyPart] = part;

            HitBox hitBox;
            Collider collider;

            Bounds? bounds = null;
            {
                // Merges the bounds of every collider in the hierarchy except this object's own,
                // starting from the first one found, so the capsule below covers the whole model.
                Collider[] colliders = gameObject.GetComponentsInChildren<Collider>();
                Collider selfCollider = base.collider;

                for (int i = 0; i < colliders.Length; ++i)
                {
                    Collider col = colliders[i];
                    if (col != selfCollider)
                        if (bounds == null)
                            bounds = col.bounds;
                        else
                        {
                            Bounds theBounds = bounds.Value;
                            theBounds.Encapsulate(col.bounds);
                            bounds = theBounds;
                        }
                }

                var shapes = new List<HitShape>();

                foreach (var bodyPart in this.bodyParts.Values)
                {
                    if (bodyPart is HitBox)
                    {
                        hitBox = bodyPart as HitBox;
                        collider = hitBox.collider;

                        // A HitBox without a collider is logged and left out of shapes, and it
                        // also keeps no back reference.
                        if (!collider)
                        {
                            Debug.LogError("HitBox does not have a collider. It must have one initially regardless of hitBoxOnly when being setup through asset pipeline.", hitBox);
                            continue;
                        }

                        shapes.Add(new HitShape(collider));

                        // The shape is built from the collider before it is destroyed or disabled,
                        // so shapes still carries its geometry.
                        if (hitBox.hitBoxOnly)
                            DestroyImmediate(collider, true);
                        else
                        {
                            collider.enabled = false;
                            if (hitBox.rigidbody)
                                hitBox.rigidbody.isKinematic = true;
                        }

                        hitBox._hitBoxSystem = this;
                    }
                }
                this.shapes = shapes.ToArray();
                // The sort runs after every shape is added so that Raycast's priority scan sees
                // the final order.
                Array.Sort(this.shapes, HitShape.prioritySorter);
            }
            if (bounds != null)
            {
                Bounds theBounds = bounds.Value;
                Vector3 size = theBounds.size;
                // The cast requires this object's own collider to be a CapsuleCollider and throws
                // otherwise. For a bounds size of (2,4,2), radius = sqrt(8) ≈ 2.83 and height =
                // 2*2.83 + 4/2 ≈ 7.66. The center y is the bounds midpoint minus this transform's
                // world y.
                CapsuleCollider c = (CapsuleCollider)base.collider;
                c.radius = Mathf.Sqrt(size.x * size.x + size.z * size.z);
                c.height = c.radius * 2 + size.y / 2;
                c.center = new Vector3
                (
                    0,
                    (theBounds.max.y + theBounds.min.y) / 2 - base.transform.position.y,
                    0
                );
            }
        }
        public bool Raycast(ref Ray ray, out HitShapeHit test)
        {
            Ray3D ray2 = new Ray3D
            {
                origin = ray.origin,
                direction = ray.direction
            };
            return this.Raycast(ref ray2, out test);
        }
        public bool Raycast(ref Ray3D ray, out HitShapeHit test)
        {
            // Fraction starts at infinity so that any shape reporting a hit can set it.
            test = new HitShapeHit
            {
                ray = ray,
                fraction = float.PositiveInfinity,
                hitboxes = this
            };
            HitShape.Result result = HitShape.Result.NoHit;
            int priority = int.MinValue, shapePriority;
            // Once a shape returns Hit, only shapes whose hitPriority is at least that value are
            // tested. Any result other than NoHit or Hit ends the scan.
            for (int i = 0; i < this.shapes.Length; i++)
                if ((shapePriority = this.shapes[i].hitPriority) >= priority)
                {
                    result = this.shapes[i].RaycastTest(ref test);
                    if (result != HitShape.Result.NoHit)
                    {
                        if (result == HitShape.Result.Hit)
                            priority = shapePriority;
                        else
                            break;
                    }
                }
            if (test.didHit)
            {
                switch (test.shape.kind)
                {
                    case HitShapeKind.Box:
                    case HitShapeKind.Capsule:
                        // direction is rotated
                        test.shape.TransformDirection(ref test.normal);
                        break;
                }
                // The normal is mapped by the hit shape's inversion and then normalized, so
                // callers get a unit vector.
                HitShape.Inverse(test.shape.inversion, ref test.normal);
                test.normal.Normalize();
                return true;
            }
            return false;
        }
        public bool Raycast(ref Vector3 origin, ref Vector3 direction, out HitShapeHit test)
        {
            Ray3D ray = new Ray3D
            {
                origin = origin,
                direction = direction
            };
            return this.Raycast(ref ray, out test);
        }
        private void DrawShape(HitShape cap, bool wireframe)
        {
            Gizmos.matrix = cap.hitBox.transform.localToWorldMatrix;
        }
        public void OnDrawGizmosSelected()
        {
            if (this.shapes != null)
                for (int i = 0; i < this.shapes.Length; i++)
                    if (this.shapes[i] != null && this.shapes[i].hitBox)
                        this.shapes[i].GizDraw(true);
        }
        /// <summary>
        /// Keeps this object's own collider enabled state in step with the component.
        /// </summary>
        void OnEnable()
        {
            Collider collider = this.collider;
            if (collider) collider.enabled = true;
        }
        void OnDisable()
        {
            Collider collider = this.collider;
            if (collider) collider.enabled = false;
        }
    }
}
