/*
 * Turns Unity colliders into this library's geometric primitives, in the collider's local space or
 * in world space. For each supported collider type, one overload with a typed out parameter reads
 * the collider's settings and builds the local primitive. The Shape-returning and
 * bool-with-out-Shape overloads only wrap that builder, and the World variants apply
 * ColliderToWorld to its result. The overloads taking a plain Collider pick one of these typed
 * families by runtime type. A null, destroyed or disabled collider, or an unsupported collider
 * type, gives a default value and false instead of an exception.
 */
using UnityEngine;

namespace Facepunch.Geometry
{
    public static class ColliderUtility
    {
        /// <summary>
        /// Builds the rotation-times-scale matrix with the translation in the last column, straight
        /// from the GameObject transform's rotation, position and lossyScale; the collider's own
        /// center is not used here and stays in the local shapes. The 3x3 part is the
        /// unit-quaternion rotation matrix, with column j multiplied by scale component j. For an
        /// identity rotation it reduces to diag(s.x, s.y, s.z). For a 90° turn about z, r = (0, 0,
        /// √½, √½) gives m00 = 0, m01 = -s.y, m10 = s.x and m11 = 0, so local x maps to world y.
        /// </summary>
        public static Matrix ColliderToWorld(this Collider collider)
        {
            Transform transform = collider.gameObject.transform;
            Matrix matrix;
            Quaternion r = transform.rotation;
            Vector3 p = transform.position;
            Vector3 s = transform.lossyScale;
            // These are plain component products; the factor of two from the rotation formula is
            // applied in the assignments below.
            float x2 = r.x * r.x, xy2 = r.x * r.y, xz2 = r.x * r.z, xw2 = r.x * r.w;
            float y2 = r.y * r.y, yz2 = r.y * r.z, yw2 = r.y * r.w;
            float z2 = r.z * r.z, zw2 = r.z * r.w;
            matrix.m00 = (1 - 2 * (y2 + z2)) * s.x; matrix.m01 = (2 * (xy2 - zw2)) * s.y; matrix.m02 = (2 * (xz2 + yw2)) * s.z;
            matrix.m30 = 0f; matrix.m10 = (2 * (xy2 + zw2)) * s.x; matrix.m11 = (1 - 2 * (x2 + z2)) * s.y; matrix.m12 = (2 * (yz2 - xw2)) * s.z;
            matrix.m31 = 0f; matrix.m20 = (2 * (xz2 - yw2)) * s.x; matrix.m21 = (2 * (yz2 + xw2)) * s.y; matrix.m22 = (1 - 2 * (x2 + y2)) * s.z;
            matrix.m32 = 0f; matrix.m03 = p.x; matrix.m13 = p.y; matrix.m23 = p.z; matrix.m33 = 1f;
            return matrix;
        }

        /// <summary>
        /// Builds the same matrix as ColliderToWorld, but into Unity's Matrix4x4 so that
        /// Matrix4x4.Inverse can give the world-to-local mapping, then converts the result to
        /// Matrix. The inverse exists only when every lossyScale component is nonzero. Any change
        /// to the matrix construction in ColliderToWorld has to be copied here, or the two matrices
        /// stop being inverses.
        /// </summary>
        public static Matrix WorldToCollider(this Collider collider)
        {
            Transform transform = collider.gameObject.transform;
            Matrix4x4 matrix;
            Quaternion r = transform.rotation;
            Vector3 p = transform.position;
            Vector3 s = transform.lossyScale;
            float x2 = r.x * r.x, xy2 = r.x * r.y, xz2 = r.x * r.z, xw2 = r.x * r.w;
            float y2 = r.y * r.y, yz2 = r.y * r.z, yw2 = r.y * r.w;
            float z2 = r.z * r.z, zw2 = r.z * r.w;
            matrix.m00 = (1 - 2 * (y2 + z2)) * s.x; matrix.m01 = (2 * (xy2 - zw2)) * s.y; matrix.m02 = (2 * (xz2 + yw2)) * s.z;
            matrix.m30 = 0f; matrix.m10 = (2 * (xy2 + zw2)) * s.x; matrix.m11 = (1 - 2 * (x2 + z2)) * s.y; matrix.m12 = (2 * (yz2 - xw2)) * s.z;
            matrix.m31 = 0f; matrix.m20 = (2 * (xz2 - yw2)) * s.x; matrix.m21 = (2 * (yz2 + xw2)) * s.y; matrix.m22 = (1 - 2 * (x2 + y2)) * s.z;
            matrix.m32 = 0f; matrix.m03 = p.x; matrix.m13 = p.y; matrix.m23 = p.z; matrix.m33 = 1f;
            return (Matrix)Matrix4x4.Inverse(matrix);
        }

        /// <summary>
        /// Each cast makes overload resolution pick the typed overload below. Passing the uncast
        /// Collider would select this method again and recurse without end. Other collider types,
        /// such as MeshCollider, fall through to a default Shape.
        /// </summary>
        public static Shape GetGeometricShapeLocal(this Collider collider)
        {
            if (collider is SphereCollider) return GetGeometricShapeLocal((SphereCollider)collider);
            if (collider is CapsuleCollider) return GetGeometricShapeLocal((CapsuleCollider)collider);
            if (collider is BoxCollider) return GetGeometricShapeLocal((BoxCollider)collider);
            if (collider is CharacterController) return GetGeometricShapeLocal((CharacterController)collider);
            if (collider is RaycastCollider) return GetGeometricShapeLocal((RaycastCollider)collider);
            return new Shape();
        }

        /// <summary>
        /// Success means the dispatched shape has a non-Null Geometry; on failure the out value is
        /// that untransformed default Shape.
        /// </summary>
        public static bool GetGeometricShapeLocal(this Collider collider, out Shape shape)
        {
            shape = GetGeometricShapeLocal(collider);
            return shape.Geometry != Geometric.Null;
        }

        /// <summary>
        /// Only a real shape is transformed, so an unsupported or disabled collider returns the
        /// default Shape and no matrix is computed.
        /// </summary>
        public static Shape GetGeometricShapeWorld(this Collider collider)
        {
            var shape = GetGeometricShapeLocal(collider);
            if (shape.Geometry != Geometric.Null)
                shape = shape.Transform(ColliderToWorld(collider));
            return shape;
        }

        /// <summary>
        /// Same as the Shape-returning version but also reports success; on failure shape keeps the
        /// Null-geometry local value.
        /// </summary>
        public static bool GetGeometricShapeWorld(this Collider collider, out Shape shape)
        {
            shape = GetGeometricShapeLocal(collider);
            if (shape.Geometry != Geometric.Null)
            {
                shape = shape.Transform(ColliderToWorld(collider));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the typed Sphere overload and widens its result to Shape through the implicit
        /// conversion.
        /// </summary>
        public static Shape GetGeometricShapeLocal(this SphereCollider collider)
        {
            Sphere sphere;
            if (GetGeometricShapeLocal(collider, out sphere)) return sphere;
            return new Shape();
        }

        public static bool GetGeometricShapeLocal(this SphereCollider collider, out Shape shape)
        {
            Sphere sphere;
            if (GetGeometricShapeLocal(collider, out sphere)) { shape = sphere; return true; }
            shape = new Shape();
            return false;
        }

        /// <summary>
        /// Unity's bool conversion fails for null and destroyed colliders alike, and disabled
        /// colliders also give false. Center and radius are copied unscaled in local space, so
        /// scale is applied only by a later world transform.
        /// </summary>
        public static bool GetGeometricShapeLocal(this SphereCollider collider, out Sphere sphere)
        {
            if (collider && collider.enabled)
            {
                sphere.Center = collider.center;
                sphere.Radius = collider.radius;
                return true;
            }
            sphere = new Sphere();
            return false;
        }

        /// <summary>
        /// Every World variant follows one pattern: build the local primitive, then map it with
        /// ColliderToWorld. If the local build fails, the matrix is never computed.
        /// </summary>
        public static Shape GetGeometricShapeWorld(this SphereCollider collider)
        {
            Sphere sphere;
            if (GetGeometricShapeLocal(collider, out sphere))
                return sphere.Transform(ColliderToWorld(collider));
            return new Shape();
        }

        /// <summary>
        /// On failure the out sphere is reset to its default value.
        /// </summary>
        public static bool GetGeometricShapeWorld(this SphereCollider collider, out Sphere sphere)
        {
            if (GetGeometricShapeLocal(collider, out sphere))
            {
                sphere = sphere.Transform(ColliderToWorld(collider));
                return true;
            }
            sphere = new Sphere();
            return false;
        }

        public static bool GetGeometricShapeWorld(this SphereCollider collider, out Shape shape)
        {
            Sphere sphere;
            if (GetGeometricShapeLocal(collider, out sphere)) { shape = sphere.Transform(ColliderToWorld(collider)); return true; }
            shape = new Shape();
            return false;
        }

        public static Shape GetGeometricShapeLocal(this CapsuleCollider collider)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule)) return capsule;
            return new Shape();
        }

        public static bool GetGeometricShapeLocal(this CapsuleCollider collider, out Shape shape)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule)) { shape = capsule; return true; }
            shape = new Shape();
            return false;
        }

        /// <summary>
        /// Turns Unity's height-and-radius capsule into a core segment plus radius. The segment
        /// joins the two hemisphere centres, has half-length a = height/2 - radius, and runs along
        /// the axis chosen by direction. With height 2, radius 0.5, direction 1 and center at the
        /// origin, a = 0.5, so A = (0, -0.5, 0) and B = (0, 0.5, 0). Adding the radius reaches y =
        /// ±1, the full height.
        /// </summary>
        public static bool GetGeometricShapeLocal(this CapsuleCollider collider, out Capsule capsule)
        {
            if (collider && collider.enabled)
            {
                Vector3 center = collider.center;
                float height = collider.height, radius = collider.radius;
                float a = height * 0.5f;
                // A capsule shorter than its diameter collapses to a zero-length segment and acts
                // as a sphere. For example, height 0.6 and radius 0.5 give a = 0.3 < 0.5, so a = 0
                // and A = B = center.
                if (a < radius) { a = 0f; height = radius * 2f; }
                else { a -= radius; }
                // Unity encodes direction as 0 for X, 1 for Y and 2 for Z. Any value other than 0
                // or 1 falls into the default branch and uses Z.
                switch (collider.direction)
                {
                    case 0:
                        capsule.Line.A.x = center.x - a; capsule.Line.B.x = center.x + a;
                        capsule.Line.A.y = capsule.Line.B.y = center.y;
                        capsule.Line.A.z = capsule.Line.B.z = center.z;
                        break;
                    case 1:
                        capsule.Line.A.x = capsule.Line.B.x = center.x;
                        capsule.Line.A.y = center.y - a; capsule.Line.B.y = center.y + a;
                        capsule.Line.A.z = capsule.Line.B.z = center.z;
                        break;
                    default:
                        capsule.Line.A.x = capsule.Line.B.x = center.x;
                        capsule.Line.A.y = capsule.Line.B.y = center.y;
                        capsule.Line.A.z = center.z - a; capsule.Line.B.z = center.z + a;
                        break;
                }
                capsule.Radius = radius;
                return true;
            }
            capsule = new Capsule();
            return false;
        }

        public static Shape GetGeometricShapeWorld(this CapsuleCollider collider)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule))
                return capsule.Transform(ColliderToWorld(collider));
            return new Shape();
        }

        public static bool GetGeometricShapeWorld(this CapsuleCollider collider, out Capsule capsule)
        {
            if (GetGeometricShapeLocal(collider, out capsule))
            {
                capsule = capsule.Transform(ColliderToWorld(collider));
                return true;
            }
            capsule = new Capsule();
            return false;
        }

        public static bool GetGeometricShapeWorld(this CapsuleCollider collider, out Shape shape)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule)) { shape = capsule.Transform(ColliderToWorld(collider)); return true; }
            shape = new Shape();
            return false;
        }

        public static Shape GetGeometricShapeLocal(this BoxCollider collider)
        {
            Box box;
            if (GetGeometricShapeLocal(collider, out box)) return box;
            return new Shape();
        }

        public static bool GetGeometricShapeLocal(this BoxCollider collider, out Shape shape)
        {
            Box box;
            if (GetGeometricShapeLocal(collider, out box)) { shape = box; return true; }
            shape = new Shape();
            return false;
        }

        /// <summary>
        /// The collider's size is copied as is. The axes X, Y and Z are set to the unit vectors
        /// (1,0,0), (0,1,0) and (0,0,1), so the local box is axis-aligned and gets its orientation
        /// only from the world transform.
        /// </summary>
        public static bool GetGeometricShapeLocal(this BoxCollider collider, out Box box)
        {
            if (collider && collider.enabled)
            {
                box.Center = collider.center;
                box.Size = collider.size;
                box.X.x = box.Y.y = box.Z.z = 1f;
                box.X.y = box.Y.z = box.Z.x = box.X.z = box.Y.x = box.Z.y = 0f;
                return true;
            }
            box = new Box();
            return false;
        }

        public static Shape GetGeometricShapeWorld(this BoxCollider collider)
        {
            Box box;
            if (GetGeometricShapeLocal(collider, out box))
                return box.Transform(ColliderToWorld(collider));
            return new Shape();
        }

        public static bool GetGeometricShapeWorld(this BoxCollider collider, out Box box)
        {
            if (GetGeometricShapeLocal(collider, out box))
            {
                box = box.Transform(ColliderToWorld(collider));
                return true;
            }
            box = new Box();
            return false;
        }

        public static bool GetGeometricShapeWorld(this BoxCollider collider, out Shape shape)
        {
            Box box;
            if (GetGeometricShapeLocal(collider, out box)) { shape = box.Transform(ColliderToWorld(collider)); return true; }
            shape = new Shape();
            return false;
        }

        public static Shape GetGeometricShapeLocal(this RaycastCollider collider)
        {
            Line line;
            if (GetGeometricShapeLocal(collider, out line)) return line;
            return new Shape();
        }

        public static bool GetGeometricShapeLocal(this RaycastCollider collider, out Shape shape)
        {
            Line line;
            if (GetGeometricShapeLocal(collider, out line)) { shape = line; return true; }
            shape = new Shape();
            return false;
        }

        /// <summary>
        /// The segment lies along the collider's local z axis, centred on center, with half the
        /// length on each side. Center (0, 1, 0) and length 4 give A = (0, 1, -2) and B = (0, 1,
        /// 2). A length of zero makes A equal to B.
        /// </summary>
        public static bool GetGeometricShapeLocal(this RaycastCollider collider, out Line line)
        {
            if (collider && collider.enabled)
            {
                Vector3 center = collider.center;
                float length = collider.length;
                line.A.x = line.B.x = center.x;
                line.A.y = line.B.y = center.y;
                line.A.z = center.z - length * 0.5f;
                line.B.z = center.z + length * 0.5f;
                return true;
            }
            line = new Line();
            return false;
        }

        public static Shape GetGeometricShapeWorld(this RaycastCollider collider)
        {
            Line line;
            if (GetGeometricShapeLocal(collider, out line))
                return line.Transform(ColliderToWorld(collider));
            return new Shape();
        }

        public static bool GetGeometricShapeWorld(this RaycastCollider collider, out Line line)
        {
            if (GetGeometricShapeLocal(collider, out line))
            {
                line = line.Transform(ColliderToWorld(collider));
                return true;
            }
            line = new Line();
            return false;
        }

        public static bool GetGeometricShapeWorld(this RaycastCollider collider, out Shape shape)
        {
            Line line;
            if (GetGeometricShapeLocal(collider, out line)) { shape = line.Transform(ColliderToWorld(collider)); return true; }
            shape = new Shape();
            return false;
        }

        public static Shape GetGeometricShapeLocal(this CharacterController collider)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule)) return capsule;
            return new Shape();
        }

        public static bool GetGeometricShapeLocal(this CharacterController collider, out Shape shape)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule)) { shape = capsule; return true; }
            shape = new Shape();
            return false;
        }

        /// <summary>
        /// Uses the same half-height rule as CapsuleCollider, but the axis is always Vector3.up, so
        /// the x and z terms reduce to center.x and center.z. Height 2, radius 0.5 and center (0,
        /// 1, 0) give A = (0, 0.5, 0) and B = (0, 1.5, 0).
        /// </summary>
        public static bool GetGeometricShapeLocal(this CharacterController collider, out Capsule capsule)
        {
            if (collider && collider.enabled)
            {
                Vector3 center = collider.center;
                float height = collider.height, radius = collider.radius;
                float a = height * 0.5f;
                // Same collapse to a zero-length segment when the controller is shorter than its
                // diameter.
                if (a < radius) { a = 0f; height = radius * 2f; }
                else { a -= radius; }
                Vector3 axis = Vector3.up;
                capsule.Line.A.x = center.x - axis.x * a;
                capsule.Line.A.y = center.y - axis.y * a;
                capsule.Line.A.z = center.z - axis.z * a;
                capsule.Line.B.x = center.x + axis.x * a;
                capsule.Line.B.y = center.y + axis.y * a;
                capsule.Line.B.z = center.z + axis.z * a;
                capsule.Radius = radius;
                return true;
            }
            capsule = new Capsule();
            return false;
        }

        public static Shape GetGeometricShapeWorld(this CharacterController collider)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule))
                return capsule.Transform(ColliderToWorld(collider));
            return new Shape();
        }

        public static bool GetGeometricShapeWorld(this CharacterController collider, out Capsule capsule)
        {
            if (GetGeometricShapeLocal(collider, out capsule))
            {
                capsule = capsule.Transform(ColliderToWorld(collider));
                return true;
            }
            capsule = new Capsule();
            return false;
        }

        public static bool GetGeometricShapeWorld(this CharacterController collider, out Shape shape)
        {
            Capsule capsule;
            if (GetGeometricShapeLocal(collider, out capsule)) { shape = capsule.Transform(ColliderToWorld(collider)); return true; }
            shape = new Shape();
            return false;
        }
    }
}
