// Stand-in for the Unity engine, which can't be had here: a skinned renderer keeps its mesh, bones, root bone and bounds.
namespace UnityEngine
{
	public partial class SkinnedMeshRenderer : Renderer
	{
		Transform[] m_Bones = new Transform[0];

		public Mesh sharedMesh { get; set; }
		public Transform rootBone { get; set; }
		public Bounds localBounds { get; set; }

		/// <summary>Like Unity's, the getter and setter copy the array.</summary>
		public Transform[] bones
		{
			get { return (Transform[])m_Bones.Clone(); }
			set { m_Bones = value == null ? new Transform[0] : (Transform[])value.Clone(); }
		}
	}
}
