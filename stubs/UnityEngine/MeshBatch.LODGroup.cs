// Stand-in for the Unity engine, which can't be had here: LODGroup, kept as its enabled flag.
namespace UnityEngine
{
	public partial class LODGroup : Component
	{
		public bool enabled { get; set; } = true;
	}
}
