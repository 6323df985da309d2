/*
 * Empty ScriptableObject base for sky assets such as EnvironmentPreset.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	[Facepunch.Build.UniqueBundleScriptableObject]
	public class SkyObject : ScriptableObject {}
}
