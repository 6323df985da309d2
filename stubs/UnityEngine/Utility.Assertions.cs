// Stand-in for the Unity engine, which can't be had here: the UnityEngine.Assertions namespace that Facepunch.Utility imports.
namespace UnityEngine.Assertions
{
	public static partial class Assert
	{
	}
}
