// Stand-in for the Unity engine, which can't be had here: the raycast collider as data (a segment along local z).
namespace UnityEngine
{
	public partial class RaycastCollider : Collider
	{
		public Vector3 center { get; set; }
		public float length { get; set; }
	}
}
