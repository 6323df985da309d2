using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facepunch.Intersect
{
	/// <summary>
	/// One hit zone of a HitBoxSystem, taken from a sphere, capsule or box collider and kept in that
	/// collider's local space (its scale baked in by SetupTransform), so the collider itself may go.
	/// </summary>
	[Serializable]
	public class HitShape
	{
		public enum Result
		{
			NoHit,
			Hit,
			/// <summary>The ray starts inside the shape; nothing can be nearer.</summary>
			Inside
		}

		private sealed class PrioritySorter : IComparer<HitShape>
		{
			public int Compare(HitShape x, HitShape y)
			{
				return y.hitPriority.CompareTo(x.hitPriority);
			}
		}

		/// <summary>
		/// Highest priority first, the order HitBoxSystem.Raycast expects.
		/// </summary>
		public static readonly IComparer<HitShape> prioritySorter = new PrioritySorter();

		[SerializeField] private HitShapeKind _kind;
		[SerializeField] private Transform _transform;
		[SerializeField] private HitBox _hitBox;
		[SerializeField] private Vector3 center;
		[SerializeField] private Vector3 size;
		[SerializeField] private float radius;
		[SerializeField] private float height;
		[SerializeField] private int direction;
		public HitShapeInversion inversion;

		// The collider's dimensions with the transform's scale applied, set by SetupTransform.
		[NonSerialized] private Vector3 scaledCenter;
		[NonSerialized] private Vector3 scaledSize;
		[NonSerialized] private float scaledRadius;
		[NonSerialized] private float scaledHeight;

		public HitShape(Collider collider)
		{
			if (collider is SphereCollider)
			{
				SphereCollider sphere = (SphereCollider)collider;
				_kind = HitShapeKind.Sphere;
				center = sphere.center;
				radius = sphere.radius;
			}
			else if (collider is CapsuleCollider)
			{
				CapsuleCollider capsule = (CapsuleCollider)collider;
				_kind = HitShapeKind.Capsule;
				center = capsule.center;
				radius = capsule.radius;
				height = capsule.height;
				direction = capsule.direction;
			}
			else if (collider is BoxCollider)
			{
				BoxCollider box = (BoxCollider)collider;
				_kind = HitShapeKind.Box;
				center = box.center;
				size = box.size;
			}
			else
			{
				throw new ArgumentException("Cannot make a hit shape from " + (collider ? collider.GetType().Name : "null"), "collider");
			}
			_transform = collider.transform;
			_hitBox = collider.GetComponentInParent<HitBox>();
			SetupTransform();
		}

		public HitShapeKind kind { get { return _kind; } }
		public HitBox hitBox { get { return _hitBox; } }
		public int hitPriority { get { return _hitBox ? _hitBox.priority : 0; } }
		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return _transform.gameObject; } }

		/// <summary>
		/// Bakes the transform's present scale into the shape, as the engine scales colliders: a
		/// sphere by its largest axis, a capsule's radius by its two cross axes.
		/// </summary>
		public void SetupTransform()
		{
			Vector3 s = _transform.lossyScale;
			Vector3 absScale = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			scaledCenter = Vector3.Scale(center, s);
			scaledSize = Vector3.Scale(size, absScale);
			switch (_kind)
			{
			case HitShapeKind.Sphere:
				scaledRadius = radius * Mathf.Max(absScale.x, absScale.y, absScale.z);
				break;
			case HitShapeKind.Capsule:
				scaledRadius = radius * (direction == 0 ? Mathf.Max(absScale.y, absScale.z) : direction == 1 ? Mathf.Max(absScale.x, absScale.z) : Mathf.Max(absScale.x, absScale.y));
				scaledHeight = height * absScale[direction];
				break;
			}
		}

		/// <summary>
		/// Turns a direction from shape space into world space.
		/// </summary>
		public void TransformDirection(ref Vector3 dir)
		{
			dir = _transform.rotation * dir;
		}

		/// <summary>
		/// Flips the components of v on the inverted axes.
		/// </summary>
		public static void Inverse(HitShapeInversion inversion, ref Vector3 v)
		{
			if ((inversion & HitShapeInversion.X) != 0) v.x = -v.x;
			if ((inversion & HitShapeInversion.Y) != 0) v.y = -v.y;
			if ((inversion & HitShapeInversion.Z) != 0) v.z = -v.z;
		}

		/// <summary>
		/// Tests test.ray against the shape and, when it hits nearer than test.fraction, stores the
		/// hit in test (sphere normals in world space, capsule and box normals in shape space).
		/// </summary>
		public Result RaycastTest(ref HitShapeHit test)
		{
			Ray3D ray = test.ray;
			float fraction, exit;
			Vector3 normal, d = ray.direction;
			IntersectHint hint;
			if (_kind == HitShapeKind.Sphere)
			{
				Vector3 c = _transform.position + _transform.rotation * scaledCenter;
				hint = Intersect3D.RayCircleInfiniteForward(ray, c, scaledRadius, out fraction, out exit);
				normal = ray.GetPoint(fraction) - c;
			}
			else
			{
				Quaternion inverse = Quaternion.Inverse(_transform.rotation);
				Vector3 o = inverse * (ray.origin - _transform.position);
				d = inverse * d;
				if (_kind == HitShapeKind.Box)
					hint = RaycastBox(o, d, out fraction, out normal);
				else
				{
					Vector3 axis = Vector3.zero;
					axis[direction] = Mathf.Max(scaledHeight * 0.5f - scaledRadius, 0f);
					Line3D line = new Line3D(scaledCenter - axis, scaledCenter + axis);
					Ray local = new Ray(o, d);
					float cap0 = 0f, cap1;
					// A capsule no taller than its width is a sphere.
					if (axis == Vector3.zero)
						hint = Intersect3D.RayCircleInfiniteForward((Ray3D)local, scaledCenter, scaledRadius, out fraction, out exit);
					else
						hint = Intersect3D.RayCapsuleInfiniteForward(local, line, scaledRadius, out fraction, out exit, out cap0, out cap1);
					normal = Intersect3D.RayCapsuleGetNormal(local, line, scaledRadius, fraction, cap0);
					// The capsule is cast with a unit direction; turn the distance back into a
					// fraction of ray.direction.
					fraction /= d.magnitude;
				}
			}
			if (hint == IntersectHint.None)
				return Result.NoHit;
			if (hint == IntersectHint.Exit)
			{
				fraction = 0f;
				normal = -d;
			}
			if (fraction >= test.fraction)
				return Result.NoHit;
			test.fraction = fraction;
			test.normal = normal;
			test.hint = hint;
			test.shape = this;
			test.didHit = true;
			return hint == IntersectHint.Exit ? Result.Inside : Result.Hit;
		}

		/// <summary>
		/// Slab test of a shape-space ray against the box; the normal is the face the ray enters.
		/// </summary>
		private IntersectHint RaycastBox(Vector3 o, Vector3 d, out float fraction, out Vector3 normal)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			int nearAxis = 0;
			normal = Vector3.zero;
			fraction = 0f;
			for (int i = 0; i < 3; i++)
			{
				float lo = scaledCenter[i] - scaledSize[i] * 0.5f, hi = scaledCenter[i] + scaledSize[i] * 0.5f;
				if (d[i] == 0f)
				{
					if (o[i] < lo || o[i] > hi)
						return IntersectHint.None;
					continue;
				}
				float t0 = (lo - o[i]) / d[i], t1 = (hi - o[i]) / d[i];
				if (t0 > t1) { float t = t0; t0 = t1; t1 = t; }
				if (t0 > near) { near = t0; nearAxis = i; }
				if (t1 < far) far = t1;
			}
			if (near > far || far < 0f)
				return IntersectHint.None;
			if (near < 0f)
				return IntersectHint.Exit;
			normal[nearAxis] = d[nearAxis] > 0f ? -1f : 1f;
			fraction = near;
			return near == far ? IntersectHint.Touching : IntersectHint.Thru;
		}

		/// <summary>
		/// Draws the shape with Gizmos in its transform's space, in the present Gizmos color.
		/// </summary>
		public void GizDraw(bool wireframe)
		{
			Gizmos.matrix = Matrix4x4.TRS(_transform.position, _transform.rotation, Vector3.one);
			switch (_kind)
			{
			case HitShapeKind.Sphere:
				if (wireframe) Gizmos.DrawWireSphere(scaledCenter, scaledRadius);
				else Gizmos.DrawSphere(scaledCenter, scaledRadius);
				break;
			case HitShapeKind.Box:
				if (wireframe) Gizmos.DrawWireCube(scaledCenter, scaledSize);
				else Gizmos.DrawCube(scaledCenter, scaledSize);
				break;
			case HitShapeKind.Capsule:
				Vector3 axis = Vector3.zero;
				axis[direction] = Mathf.Max(scaledHeight * 0.5f - scaledRadius, 0f);
				if (wireframe)
				{
					Gizmos.DrawWireSphere(scaledCenter - axis, scaledRadius);
					Gizmos.DrawWireSphere(scaledCenter + axis, scaledRadius);
				}
				else
				{
					Gizmos.DrawSphere(scaledCenter - axis, scaledRadius);
					Gizmos.DrawSphere(scaledCenter + axis, scaledRadius);
				}
				Gizmos.DrawLine(scaledCenter - axis, scaledCenter + axis);
				break;
			}
		}
	}
}
