// Stand-in for the Unity engine, which can't be had here: the collider components and Rigidbody as data (queries live elsewhere) and PhysicMaterial.
namespace UnityEngine
{
	public partial class PhysicMaterial : Object
	{
		public PhysicMaterial() { }
		public PhysicMaterial(string name) { this.name = name; }
	}

	public partial class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public PhysicMaterial sharedMaterial { get; set; }

		public PhysicMaterial material
		{
			// The getter returns the shared material itself, while Unity's material getter first
			// gives the collider its own copy of a shared material.
			get { return sharedMaterial; }
			set { sharedMaterial = value; }
		}

		/// <summary>The nearest Rigidbody on this object or above it.</summary>
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(true); } }

		/// <summary>The world box around the shape.</summary>
		public Bounds bounds { get { return Renderer.WorldBounds(LocalBounds, transform.localToWorldMatrix); } }

		internal virtual Bounds LocalBounds { get { return new Bounds(); } }
	}

	public partial class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override Bounds LocalBounds { get { return new Bounds(center, Vector3.one * (2f * radius)); } }
	}

	public partial class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override Bounds LocalBounds { get { return new Bounds(center, size); } }
	}

	/// <summary>direction: 0 x, 1 y, 2 z.</summary>
	public partial class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;

		internal override Bounds LocalBounds
		{
			get
			{
				var size = Vector3.one * (2f * radius);
				size[direction] = Mathf.Max(height, 2f * radius);
				return new Bounds(center, size);
			}
		}
	}

	/// <summary>A capsule along y.</summary>
	public partial class CharacterController : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;

		internal override Bounds LocalBounds { get { return new Bounds(center, new Vector3(2f * radius, Mathf.Max(height, 2f * radius), 2f * radius)); } }
	}

	public partial class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }

		internal override Bounds LocalBounds { get { return sharedMesh != null ? sharedMesh.bounds : new Bounds(); } }
	}

	public partial class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}
}
