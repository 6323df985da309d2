/*
 * Holds the result of one ray test against a hit box system. Only the stored ray and fraction give
 * the hit point and distance; the transform, gameObject and identity are read through shape, and
 * collider through hitboxes.
 */
using UnityEngine;
using Facepunch.ID;

namespace Facepunch.Intersect
{
	public struct HitShapeHit
	{
		public HitBoxSystem hitboxes;
		public RaycastHit rayHit;
		public Ray3D ray;
		public bool didHit;
		public Transform transform { get { return shape.transform; } }
		public GameObject gameObject { get { return shape.gameObject; } }
		public float fraction;
		/// <summary>
		/// The point lies at ray.GetPoint(fraction), a distance along the ray scaled by fraction.
		/// </summary>
		public Vector3 point { get { return ray.GetPoint(fraction); } }
		/// <summary>
		/// The distance scales with the length of ray.direction. With a direction of length 2 and a
		/// fraction of 3, distance is 6 and sqDistance is 36.
		/// </summary>
		public float distance { get { return (ray.direction*fraction).magnitude; } }
		public float sqDistance { get { return (ray.direction*fraction).sqrMagnitude; } }
		public Collider collider { get { return hitboxes.collider; } }
		public IDBase identity { get { return shape.hitBox; } }
		public HitShape shape;
		public IntersectHint hint;
		public Vector3 normal;

		public override string ToString ()
		{
			// ToString reads every derived property, so it relies on shape and hitboxes being
			// assigned.
			return string.Format ("[HitTest: transform={0}, gameObject={1}, point={2}, distance={3}, sqDistance={4}, collider={5}]", transform, gameObject, point, distance, sqDistance, collider);
		}
	}
}
