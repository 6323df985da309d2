// Stand-in for the Unity engine, which can't be had here: the physics queries (ray, line, sphere and capsule casts, overlaps) over the scene's enabled colliders, RaycastHit.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial struct RaycastHit
	{
		internal Vector3 m_Point;
		internal Vector3 m_Normal;
		internal int m_FaceID;
		internal float m_Distance;
		internal Collider m_Collider;

		public Vector3 point { get { return m_Point; } }
		public Vector3 normal { get { return m_Normal; } }
		public float distance { get { return m_Distance; } }
		/// <summary>The triangle hit on a MeshCollider's mesh; -1 for other colliders.</summary>
		public int triangleIndex { get { return m_FaceID; } }
		public Collider collider { get { return m_Collider; } }
		public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }

		public Transform transform
		{
			get
			{
				Rigidbody body = rigidbody;
				if (body != null) return body.transform;
				return m_Collider != null ? m_Collider.transform : null;
			}
		}
	}

	/// <summary>
	/// Queries test every enabled collider of an active object whose layer is in the mask. As in
	/// the engine, a ray or cast does not report a collider it starts inside of (meshes hit from
	/// their front faces only), and directions are normalized.
	/// </summary>
	public partial class Physics
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
		public const int AllLayers = ~0;

		public Physics() { }

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(origin, origin, direction, maxDistance, layerMask, 0f).Count > 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return First(Cast(origin, origin, direction, maxDistance, layerMask, 0f), out hitInfo);
		}

		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, maxDistance, layerMask);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		/// <summary>Every collider the ray hits, nearest first.</summary>
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			// The hits come back sorted nearest first because Cast sorts them. Unity leaves the
			// order of RaycastAll, SphereCastAll and CapsuleCastAll results undefined, so code
			// that runs on Unity should not depend on this order.
			return Cast(origin, origin, direction, maxDistance, layerMask, 0f).ToArray();
		}

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask);
		}

		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(start, end - start, (end - start).magnitude, layerMask);
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
		}

		/// <summary>The colliders that touch or lie inside the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
		{
			var found = new List<Collider>();
			foreach (Collider collider in Colliders(layerMask))
			{
				int face;
				if ((ClosestPoint(collider, position, out face) - position).sqrMagnitude <= radius * radius)
					found.Add(collider);
			}
			return found.ToArray();
		}

		public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers)
		{
			return OverlapSphere(position, radius, layerMask).Length > 0;
		}

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return First(Cast(origin, origin, direction, maxDistance, layerMask, radius), out hitInfo);
		}

		public static bool SphereCast(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(ray.origin, ray.origin, ray.direction, maxDistance, layerMask, radius).Count > 0;
		}

		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return SphereCast(ray.origin, radius, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(origin, origin, direction, maxDistance, layerMask, radius).ToArray();
		}

		public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return SphereCastAll(ray.origin, radius, ray.direction, maxDistance, layerMask);
		}

		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(point1, point2, direction, maxDistance, layerMask, radius).Count > 0;
		}

		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return First(Cast(point1, point2, direction, maxDistance, layerMask, radius), out hitInfo);
		}

		public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(point1, point2, direction, maxDistance, layerMask, radius).ToArray();
		}

		static bool First(List<RaycastHit> hits, out RaycastHit hitInfo)
		{
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}

		static IEnumerable<Collider> Colliders(int layerMask)
		{
			foreach (Collider collider in Object.FindObjectsOfType<Collider>())
				if (collider.enabled && (layerMask & (1 << collider.gameObject.layer)) != 0)
					yield return collider;
		}

		/// <summary>
		/// Casts a ray (radius 0) or the capsule a..b of the radius (a sphere when a == b) along
		/// direction; the hits within maxDistance, nearest first.
		/// </summary>
		static List<RaycastHit> Cast(Vector3 a, Vector3 b, Vector3 direction, float maxDistance, int layerMask, float radius)
		{
			var hits = new List<RaycastHit>();
			if (direction == Vector3.zero) return hits;
			Vector3 d = direction.normalized;
			foreach (Collider collider in Colliders(layerMask))
			{
				RaycastHit hit;
				if (radius > 0f ? Sweep(collider, a, b, d, maxDistance, radius, out hit) : RayCollider(collider, a, d, maxDistance, out hit))
					hits.Add(hit);
			}
			// The sort lets First take the nearest hit for Raycast, SphereCast and CapsuleCast, as
			// in Unity, and it also orders the arrays of the All variants.
			hits.Sort((x, y) => x.m_Distance.CompareTo(y.m_Distance));
			return hits;
		}
	}
}
