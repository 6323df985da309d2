/*
 * An environment component whose shutdown override performs no work.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	public sealed class AtmosphereSettings : EnvironmentComponent
	{
		protected override void OnEnvironmentShutDown() {}
	}
}
