// Stand-in for the Unity engine, which can't be had here: the base of inspector drawer attributes.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public abstract partial class PropertyAttribute : Attribute
	{
	}
}
