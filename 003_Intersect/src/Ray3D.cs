using UnityEngine;

/// <summary>
/// The 3D twin of Ray2D: origin plus a direction kept as given (not normalized), so GetPoint(1) is
/// the end and every fraction is in units of direction.
/// </summary>
public struct Ray3D
{
	public Vector3 origin;
	public Vector3 direction;

	public Ray3D(Vector3 origin, Vector3 direction)
	{
		this.origin = origin;
		this.direction = direction;
	}
	public Ray3D(float x, float y, float z, float dx, float dy, float dz)
	{
		origin = new Vector3(x, y, z);
		direction = new Vector3(dx, dy, dz);
	}
	public Ray3D(Ray ray)
	{
		origin = ray.origin;
		direction = ray.direction;
	}

	public static explicit operator Ray3D(Ray ray)
	{
		return new Ray3D(ray);
	}

	public Vector3 end
	{
		get { return origin + direction; }
	}

	public float sqrMagnitude
	{
		get { return direction.sqrMagnitude; }
	}

	public Vector3 GetPoint(float fraction)
	{
		return new Vector3(origin.x + direction.x * fraction, origin.y + direction.y * fraction, origin.z + direction.z * fraction);
	}

	/// <summary>
	/// The inverse of GetPoint: the fraction of direction at which the point (projected onto the
	/// line) lies.
	/// </summary>
	public float GetFraction(Vector3 point)
	{
		return Vector3.Dot(point - origin, direction) / direction.sqrMagnitude;
	}
}
