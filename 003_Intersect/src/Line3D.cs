using UnityEngine;

/// <summary>
/// The 3D twin of Line2D: two absolute end points.
/// </summary>
public struct Line3D
{
	public Vector3 origin;
	public Vector3 destination;

	public Line3D(Vector3 origin, Vector3 destination)
	{
		this.origin = origin;
		this.destination = destination;
	}

	public Ray3D ray
	{
		get { return new Ray3D(origin, destination - origin); }
	}

	public Vector3 GetPoint(float percent)
	{
		return new Vector3(origin.x + (destination.x - origin.x) * percent, origin.y + (destination.y - origin.y) * percent, origin.z + (destination.z - origin.z) * percent);
	}
}
