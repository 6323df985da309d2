/*
 * Records one hit from either a physics RaycastHit or a HitShapeHit in a single struct. m_HitShape
 * chooses whether gameObject, transform and hitBox come from the hit shape or from the collider.
 * m_Hit marks a filled-in record: every public constructor sets it, and Done clears it.
 * Identity-based properties such as bodyPart, idMain and hitBoxSystem derive their results from
 * the stored IDBase, falling back to components on the collider where the code does so.
 */
using System;
using Facepunch.Intersect;
using UnityEngine;

public struct RaycastHit2 {
	Vector3 m_Point;
	Vector3 m_Normal;
	float m_Distance;
	float m_Fraction;
	int m_FaceID;
	Ray3D m_Ray;
	Collider m_Collider;
	IDBase m_Identity;
	HitShape m_Shape;
	bool m_HitShape;

	/// <summary>
	/// False in default(RaycastHit2), including invalid, and after Done.
	/// </summary>
	bool m_Hit;

	public static readonly RaycastHit2 invalid;
	
	public Vector3 point {
		get {
			return m_Point;
		}
	}
	
	public GameObject gameObject {
		get {
			if (m_HitShape) {
				return m_Shape.gameObject;
			}
			return m_Collider.gameObject;
		}
	}

	/// <summary>
	/// For a shape hit, the shape's transform; otherwise the attached rigidbody's transform if
	/// there is one, else the collider's.
	/// </summary>
	public Transform transform {
		get {
			if (m_HitShape) {
				return m_Shape.transform;
			}
			Rigidbody attachedRigidbody = m_Collider.attachedRigidbody;
			if (attachedRigidbody)
			{
				return rigidbody.transform;
			}
			return m_Collider.transform;
		}
	}

	public HitShape shape {
		get {
			return m_Shape;
		}
	}
	
	public Collider collider {
		get {
			return m_Collider;
		}
	}
	
	public Rigidbody rigidbody {
		get {
			return m_Collider.attachedRigidbody;
		}
	}
	
	public float distance {
		get {
			return m_Distance;
		}
	}
	
	public float fraction {
		get {
			return m_Fraction;
		}
	}

	public int triangleIndex {
		get {
			return m_FaceID;
		}
	}

	public Vector3 normal {
		get {
			return m_Normal;
		}
	}
	
	public IDBase id {
		get {
			return m_Identity;
		}
	}
	
	/// <summary>
	/// Undefined unless the identity is an IDRemoteBodyPart.
	/// </summary>
	public BodyPart bodyPart {
		get {
			if (m_Identity is IDRemoteBodyPart)
				return ((IDRemoteBodyPart)m_Identity).bodyPart;
			
			return BodyPart.Undefined;
		}
	}
	
	public IDRemoteBodyPart remoteBodyPart {
		get {
			return m_Identity as IDRemoteBodyPart;
		}
	}
	
	public IDMain idMain {
		get {
			if (!m_Identity)
				return null;
			
			return m_Identity.idMain;
		}
	}
	
	/// <summary>
	/// Checked in order: the shape's hitBox, then the identity if it is a HitBox, then a HitBox
	/// component on the collider.
	/// </summary>
	public HitBox hitBox {
		get {
			if (m_HitShape)
				return m_Shape.hitBox;
			
			if (!(m_Identity is HitBox))
				return m_Collider.GetComponent<HitBox>();
			
			return (HitBox)m_Identity;
		}
	}
	
	/// <summary>
	/// Without an identity this gives null, even if the collider has a HitBoxSystem component.
	/// </summary>
	public HitBoxSystem hitBoxSystem {
		get {
			if (!m_Identity)
				return null;
			
			if (m_Identity is HitBoxSystem)
				return (HitBoxSystem)m_Identity;
			
			return m_Collider.GetComponent<HitBoxSystem>();
		}
	}

	public Ray3D ray {
		get {
			return m_Ray;
		}
	}
	
	public Vector3 origin {
		get {
			return m_Ray.origin;
		}
	}
	
	public Vector3 direction {
		get {
			return m_Ray.direction;
		}
	}

	/// <summary>
	/// These two are mutually exclusive, and both are false once m_Hit is cleared.
	/// </summary>
	public bool isRaycastHit {
		get {
			return m_Hit && !m_HitShape;
		}
	}
	
	public bool isHitboxHit {
		get {
			return m_Hit && m_HitShape;
		}
	}
	
	public bool isValid {
		get {
			return m_Hit;
		}
	}
	
	RaycastHit2(
		Vector3 point,
		Vector3 normal,
		float distance,
		float fraction,
		int faceID,
		Ray3D ray,
		Collider collider,
		IDBase identity,
		HitShape shape,
		bool hitShape
	) {
		m_Point = point;
		m_Normal = normal;
		m_Distance = distance;
		m_Fraction = fraction;
		m_FaceID = faceID;
		m_Ray = ray;
		m_Collider = collider;
		m_Shape = shape;
		m_Identity = identity;
		m_HitShape = hitShape;
		m_Hit = true;
	}
	
	/// <summary>
	/// Counts as a shape hit exactly when shape is non-null.
	/// </summary>
	public RaycastHit2(
		Vector3 point,
		Vector3 normal,
		float distance,
		float fraction,
		int faceID,
		Ray3D ray,
		Collider collider,
		IDBase identity,
		HitShape shape
	) : this(point, normal, distance, fraction, faceID, ray, collider, identity, shape, (shape != null)) {}

	public RaycastHit2(
		Vector3 point,
		Vector3 normal,
		float distance,
		float fraction,
		int faceID,
		Ray3D ray,
		Collider collider,
		IDBase identity
	) : this(point, normal, distance, fraction, faceID, ray, collider, identity, null, false) {}

	/// <summary>
	/// Identity is the collider's IDBase component; fraction is computed by the ray from the hit
	/// point.
	/// </summary>
	public RaycastHit2(ref RaycastHit hit, Ray3D ray) :
		this(
			hit.point,
			hit.normal,
			hit.distance,
			ray.GetFraction(hit.point),
			hit.triangleIndex,
			ray,
			hit.collider,
			hit.collider.GetComponent<IDBase>()
		)
	{}	

	public RaycastHit2(ref RaycastHit hit, IDBase id, Ray3D ray) :
		this(
			hit.point,
			hit.normal,
			hit.distance,
			ray.GetFraction(hit.point),
			hit.triangleIndex,
			ray,
			hit.collider,
			id
		)
	{}
	
	public RaycastHit2(ref RaycastHit hit, Ray ray) : this(ref hit, new Ray3D(ray)) {}
	public RaycastHit2(ref RaycastHit hit, IDBase id, Ray ray) : this(ref hit, id, new Ray3D(ray)) {}
	
	public RaycastHit2(ref RaycastHit hit, Vector3 origin, Vector3 direction)
		: this(ref hit, new Ray3D(origin, direction)) {}
	
	public RaycastHit2(ref RaycastHit hit, IDBase id, Vector3 origin, Vector3 direction)
		: this(ref hit, id, new Ray3D(origin, direction)) {}

	/// <summary>
	/// Shape hits have no triangle, so faceID is -1. The didHit check runs after the fields are
	/// copied, so a miss throws instead of yielding a record with m_Hit true.
	/// </summary>
	public RaycastHit2(ref HitShapeHit shapeHit) :
		this(
			shapeHit.point,
			shapeHit.normal,
			shapeHit.distance,
			shapeHit.fraction,
			-1,
			shapeHit.ray,
			shapeHit.collider,
			shapeHit.identity,
			shapeHit.shape,
			true
		)
	{
		if (!shapeHit.didHit)
			throw new ArgumentException("HitTest did not hit anything");
	}

	/// <summary>
	/// Marks the record unused; isValid, isRaycastHit and isHitboxHit all become false, while the
	/// other fields keep their values.
	/// </summary>
	public void Done() {
		m_Hit = false;
	}
	
	public override string ToString() {
		return string.Format("[RaycastHit2: point={0}, gameObject={1}, transform={2}, shape={3}, collider={4}, rigidbody={5}, distance={6}, normal={7}, id={8}, idMain={9}, hitBox={10}, hitBoxSystem={11}, ray={12}, origin={13}, direction={14}, isRaycastHit={15}, isHitboxHit={16}, isValid={17}]", point, gameObject, transform, shape, collider, rigidbody, distance, normal, id, idMain, hitBox, hitBoxSystem, ray, origin, direction, isRaycastHit, isHitboxHit, isValid);
	}
}
