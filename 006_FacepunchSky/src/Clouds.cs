/*
 * A mesh-based environment component whose shutdown override performs no work.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	public class Clouds : EnvironmentMeshComponent
	{
		protected override void OnEnvironmentShutDown() {}
	}
}
