/*
 * Think resets this object's position to the world origin on each call.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	public class AtmosphereFollow : MonoBehaviour
	{
		public void Think()
		{
			transform.position = Vector3.zero;
		}
	}
}
