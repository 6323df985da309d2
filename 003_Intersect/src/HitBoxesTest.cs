using UnityEngine;
using Facepunch.Intersect;

/// <summary>
/// Runs in edit mode too, so Update keeps the ray test and gizmos current while the object is moved
/// in the scene view.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Test/Hit Boxes Test")]
public class HitBoxesTest : MonoBehaviour
{
	private static readonly Vector3 fu = new Vector3(0,1,1).normalized;
	private static readonly Vector3 fd = new Vector3(0,-1,1).normalized;
	private static readonly Vector3 fr = new Vector3(1,0,1).normalized;
	private static readonly Vector3 fl = new Vector3(-1,0,1).normalized;

	public HitBoxSystem hitboxes;
	HitShapeHit test;
	Ray3D ray3D;

	/// <summary>
	/// Color to draw the outgoing rays.
	/// </summary>
	public Color32 ray = Color.black;

	/// <summary>
	/// Color for normal lines at impace
	/// </summary>
	public Color32 normal = Color.cyan;

	/// <summary>
	/// Color for the impact location marker.
	/// </summary>
	public Color32 impact = Color.red;

	/// <summary>
	/// Color for the source origin.
	/// </summary>
	public Color32 origin = Color.magenta;

	/// <summary>
	/// Color for the point on the ray where it enters the shape.
	/// </summary>
	public Color32 point = Color.white;

	/// <summary>
	/// Size of the source origin mark.
	/// </summary>
	public float originMarkSize = 0.25f;

	/// <summary>
	/// Size of the ray enter mark.
	/// </summary>
	public float enterMarkSize = 0.15f;

	public float impactRadius2 = 0.025f;

	public float normalLength = 0.25f;

	/// <summary>
	/// Draws four lines from a point on the local Z axis, tilted up, right, down and left at 45
	/// degrees toward +Z, so the mark points along the ray.
	/// </summary>
	void DrawExit(float spot, float size)
	{
		Vector3 spotPoint = new Vector3(0,0,spot);

		Gizmos.DrawLine(spotPoint, spotPoint + fu*size);
		Gizmos.DrawLine(spotPoint, spotPoint + fr*size);
		Gizmos.DrawLine(spotPoint, spotPoint + fd*size);
		Gizmos.DrawLine(spotPoint, spotPoint + fl*size);
	}
	void DrawEnter(float spot, float size)
	{
		// A negative size flips the four lines to point back toward -Z, so the enter mark faces
		// the opposite way from the exit mark.
		DrawExit(spot, -size);
	}

	void OnDrawGizmos()
	{
		Gizmos.color = origin;
		Gizmos.matrix = transform.localToWorldMatrix;

		DrawExit(0f, originMarkSize);

		if (test.didHit)
		{
			Gizmos.matrix = transform.localToWorldMatrix;

			// The hit point is found again from the stored ray and fraction, then brought into
			// local space because the gizmo matrix is the local-to-world matrix.
			Vector3 impactPoint = ray3D.GetPoint(test.fraction);

			Gizmos.color = impact;

			Vector3 impactPointLocal = transform.InverseTransformPoint(impactPoint);
			Gizmos.DrawLine(Vector3.zero, impactPointLocal);
			Gizmos.DrawWireSphere(impactPointLocal, impactRadius2);
			Gizmos.color = point;
			DrawEnter(impactPointLocal.z, enterMarkSize);

			// Normalized again after the inverse transform, since a scaled transform would change
			// its length and so the drawn normal length.
			Vector3 normalL = transform.InverseTransformDirection(test.normal).normalized;
			Gizmos.color = normal;
			Gizmos.DrawLine(impactPointLocal, impactPointLocal + normalL * normalLength);

			Gizmos.color = impact;
			// The struck shape draws itself in the impact color, so the color has to be set before
			// this call.
			test.shape.GizDraw(false);
		}
		else
		{
			Gizmos.matrix = transform.localToWorldMatrix;
			Gizmos.color = ray;
			Gizmos.DrawLine(Vector3.zero, Vector3.forward * 20);
		}
	}

	void Update()
	{
		// The ray is rebuilt every frame from the world position and forward axis, so the hit
		// result always follows the transform.
		ray3D = new Ray3D(transform.position, transform.forward);
		if(hitboxes)
		{
			// Outside play mode the hit box system is made ready before every cast.
			if(!Application.isPlaying)
				hitboxes.Ensure();
			hitboxes.Raycast(ref ray3D, out test);
		}
	}
}
