// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here. Not Unity's code.
namespace UnityEngine
{
}
