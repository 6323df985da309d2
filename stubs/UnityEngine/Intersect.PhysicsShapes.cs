// Stand-in for the Unity engine, which can't be had here: the collider shapes the physics queries test (sphere, capsule, character controller, box, mesh triangles), in world space.
namespace UnityEngine
{
	public partial class Physics
	{
		const int MaxSweepSteps = 64;
		const float SweepContact = 1e-4f;

		/// <summary>
		/// A sphere, capsule or character controller as the segment a..b swept by r, scaled as the
		/// engine scales them; false for other colliders.
		/// </summary>
		static bool Round(Collider collider, out Vector3 a, out Vector3 b, out float r)
		{
			Transform t = collider.transform;
			Vector3 s = t.lossyScale;
			s = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			Vector3 center;
			float height;
			int dir = 1;
			var sphere = collider as SphereCollider;
			var capsule = collider as CapsuleCollider;
			var controller = collider as CharacterController;
			if (sphere != null)
			{
				a = b = t.TransformPoint(sphere.center);
				r = sphere.radius * Mathf.Max(s.x, s.y, s.z);
				return true;
			}
			if (capsule != null) { center = capsule.center; r = capsule.radius; height = capsule.height; dir = capsule.direction; }
			else if (controller != null) { center = controller.center; r = controller.radius; height = controller.height; }
			else
			{
				a = b = Vector3.zero;
				r = 0f;
				return false;
			}
			r *= Mathf.Max(s[(dir + 1) % 3], s[(dir + 2) % 3]);
			Vector3 axis = Vector3.zero;
			axis[dir] = 1f;
			Vector3 half = t.TransformDirection(axis) * Mathf.Max(height * s[dir] * 0.5f - r, 0f);
			Vector3 middle = t.TransformPoint(center);
			a = middle - half;
			b = middle + half;
			return true;
		}

		static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a;
			float den = ab.sqrMagnitude;
			return den == 0f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / den);
		}

		static Vector3 ClosestOnTriangle(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
		{
			Vector3 n = Vector3.Cross(b - a, c - a);
			float nn = n.sqrMagnitude;
			if (nn > 0f)
			{
				Vector3 q = p - n * (Vector3.Dot(p - a, n) / nn);
				if (Vector3.Dot(Vector3.Cross(b - a, q - a), n) >= 0f && Vector3.Dot(Vector3.Cross(c - b, q - b), n) >= 0f && Vector3.Dot(Vector3.Cross(a - c, q - c), n) >= 0f)
					return q;
			}
			Vector3 best = ClosestOnSegment(a, b, p), e = ClosestOnSegment(b, c, p);
			if ((e - p).sqrMagnitude < (best - p).sqrMagnitude) best = e;
			e = ClosestOnSegment(c, a, p);
			return (e - p).sqrMagnitude < (best - p).sqrMagnitude ? e : best;
		}

		static Vector3[] WorldVertices(MeshCollider mesh)
		{
			Vector3[] v = mesh.sharedMesh.vertices;
			Matrix4x4 m = mesh.transform.localToWorldMatrix;
			for (int i = 0; i < v.Length; i++) v[i] = m.MultiplyPoint3x4(v[i]);
			return v;
		}

		/// <summary>
		/// The point of the collider nearest to p (p itself inside a solid shape); face is the mesh
		/// triangle it lies on, else -1.
		/// </summary>
		static Vector3 ClosestPoint(Collider collider, Vector3 p, out int face)
		{
			face = -1;
			Vector3 a, b;
			float r;
			if (Round(collider, out a, out b, out r))
			{
				Vector3 q = ClosestOnSegment(a, b, p);
				return (p - q).sqrMagnitude <= r * r ? p : q + (p - q).normalized * r;
			}
			var box = collider as BoxCollider;
			if (box != null)
			{
				Vector3 local = box.transform.worldToLocalMatrix.MultiplyPoint3x4(p);
				Vector3 min = box.center - box.size * 0.5f, max = box.center + box.size * 0.5f;
				return box.transform.localToWorldMatrix.MultiplyPoint3x4(Vector3.Min(Vector3.Max(local, min), max));
			}
			var mesh = collider as MeshCollider;
			if (mesh == null || mesh.sharedMesh == null) return new Vector3(float.PositiveInfinity, 0f, 0f);
			Vector3[] v = WorldVertices(mesh);
			int[] tri = mesh.sharedMesh.triangles;
			Vector3 best = new Vector3(float.PositiveInfinity, 0f, 0f);
			for (int i = 0; i + 2 < tri.Length; i += 3)
			{
				Vector3 q = ClosestOnTriangle(p, v[tri[i]], v[tri[i + 1]], v[tri[i + 2]]);
				if ((q - p).sqrMagnitude < (best - p).sqrMagnitude)
				{
					best = q;
					face = i / 3;
				}
			}
			return best;
		}

		/// <summary>The ray o + d t (d unit) against one collider, within maxDistance.</summary>
		static bool RayCollider(Collider collider, Vector3 o, Vector3 d, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit { m_Collider = collider, m_FaceID = -1, m_Distance = float.PositiveInfinity };
			Vector3 a, b;
			float r;
			if (Round(collider, out a, out b, out r))
			{
				Vector3 oa = o - ClosestOnSegment(a, b, o);
				if (oa.sqrMagnitude <= r * r) return false;
				RaySphere(o, d, a, r, ref hit.m_Distance);
				RaySphere(o, d, b, r, ref hit.m_Distance);
				// The side of the capsule: the ray against the cylinder around a..b.
				Vector3 ab = b - a, ao = o - a;
				float abab = Vector3.Dot(ab, ab), abd = Vector3.Dot(ab, d), abao = Vector3.Dot(ab, ao);
				float qa = abab - abd * abd, qb = abab * Vector3.Dot(d, ao) - abao * abd, qc = abab * Vector3.Dot(ao, ao) - abao * abao - r * r * abab;
				float disc = qb * qb - qa * qc;
				if (qa > 0f && disc >= 0f)
				{
					float t = (-qb - Mathf.Sqrt(disc)) / qa, y = abao + t * abd;
					if (t >= 0f && y > 0f && y < abab && t < hit.m_Distance) hit.m_Distance = t;
				}
				hit.m_Point = o + d * hit.m_Distance;
				hit.m_Normal = (hit.m_Point - ClosestOnSegment(a, b, hit.m_Point)).normalized;
			}
			else if (collider is BoxCollider)
			{
				var box = (BoxCollider)collider;
				Matrix4x4 w2l = box.transform.worldToLocalMatrix;
				Vector3 lo = w2l.MultiplyPoint3x4(o), ld = w2l.MultiplyVector(d);
				Vector3 min = box.center - box.size * 0.5f, max = box.center + box.size * 0.5f;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				int axis = 0;
				for (int i = 0; i < 3; i++)
				{
					if (ld[i] == 0f)
					{
						if (lo[i] < min[i] || lo[i] > max[i]) return false;
						continue;
					}
					float t0 = (min[i] - lo[i]) / ld[i], t1 = (max[i] - lo[i]) / ld[i];
					if (t0 > t1) { float t = t0; t0 = t1; t1 = t; }
					if (t0 > near) { near = t0; axis = i; }
					if (t1 < far) far = t1;
				}
				// Behind the origin, missed, or the origin lies inside.
				if (near > far || near < 0f) return false;
				hit.m_Distance = near;
				hit.m_Point = o + d * near;
				// A face normal goes to world space through the inverse transpose.
				hit.m_Normal = (new Vector3(w2l[axis, 0], w2l[axis, 1], w2l[axis, 2]) * (ld[axis] > 0f ? -1f : 1f)).normalized;
			}
			else
			{
				var mesh = collider as MeshCollider;
				if (mesh == null || mesh.sharedMesh == null) return false;
				Vector3[] v = WorldVertices(mesh);
				int[] tri = mesh.sharedMesh.triangles;
				for (int i = 0; i + 2 < tri.Length; i += 3)
				{
					Vector3 v0 = v[tri[i]], e1 = v[tri[i + 1]] - v0, e2 = v[tri[i + 2]] - v0;
					Vector3 pv = Vector3.Cross(d, e2);
					float det = Vector3.Dot(e1, pv);
					// Edge-on, or seen from the back (the front winds clockwise).
					if (det <= 0f) continue;
					Vector3 tv = o - v0, qv = Vector3.Cross(tv, e1);
					float u = Vector3.Dot(tv, pv) / det, w = Vector3.Dot(d, qv) / det, t = Vector3.Dot(e2, qv) / det;
					if (u < 0f || w < 0f || u + w > 1f || t < 0f || t >= hit.m_Distance) continue;
					hit.m_Distance = t;
					hit.m_FaceID = i / 3;
					hit.m_Point = o + d * t;
					hit.m_Normal = Vector3.Cross(e1, e2).normalized;
				}
			}
			return hit.m_Distance <= maxDistance && hit.m_Distance < float.PositiveInfinity;
		}

		static void RaySphere(Vector3 o, Vector3 d, Vector3 c, float r, ref float nearest)
		{
			Vector3 oc = o - c;
			float b = Vector3.Dot(oc, d), disc = b * b - (oc.sqrMagnitude - r * r);
			if (disc < 0f) return;
			float t = -b - Mathf.Sqrt(disc);
			if (t >= 0f && t < nearest) nearest = t;
		}

		/// <summary>
		/// Sweeps the capsule a..b of the radius (spheres along it, no farther apart than the
		/// radius) along d by stepping each sphere forward by its gap to the collider. A collider
		/// the shape overlaps at the start is not reported.
		/// </summary>
		static bool Sweep(Collider collider, Vector3 a, Vector3 b, Vector3 d, float maxDistance, float radius, out RaycastHit hit)
		{
			hit = new RaycastHit { m_Collider = collider, m_FaceID = -1, m_Distance = float.PositiveInfinity };
			int n = a == b ? 0 : Mathf.CeilToInt((b - a).magnitude / radius);
			for (int k = 0; k <= n; k++)
			{
				Vector3 o = n == 0 ? a : Vector3.Lerp(a, b, (float)k / n);
				float t = 0f;
				for (int i = 0; i < MaxSweepSteps && t <= maxDistance && t < hit.m_Distance; i++)
				{
					Vector3 p = o + d * t;
					int face;
					Vector3 q = ClosestPoint(collider, p, out face);
					float gap = (p - q).magnitude - radius;
					if (gap > SweepContact)
					{
						t += gap;
						continue;
					}
					if (i == 0) return false;
					hit.m_Distance = t;
					hit.m_Point = q;
					hit.m_Normal = (p - q).normalized;
					hit.m_FaceID = face;
					break;
				}
			}
			return hit.m_Distance <= maxDistance && hit.m_Distance < float.PositiveInfinity;
		}
	}
}
