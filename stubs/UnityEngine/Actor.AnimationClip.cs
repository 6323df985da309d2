// Stand-in for the Unity engine, which can't be had here: an animation clip keeps its name and length (no curves).
namespace UnityEngine
{
	public partial class AnimationClip : Object
	{
		/// <summary>Unity derives the length from the curves; with none here it is set directly.</summary>
		public float length { get; set; }
	}
}
