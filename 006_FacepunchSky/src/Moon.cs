/*
 * Each Think keeps the moon mesh scaled from the current moon size setting and turned to face
 * opposite the sun's forward direction.
 */
using System;
using UnityEngine;

namespace Facepunch.Sky
{
	public class Moon : EnvironmentMeshComponent
	{
		#region Query

		/// <summary>
		/// NaN compares unequal to every value, so the first Think always applies the scale.
		/// </summary>
		[NonSerialized]
		private float lastMoonSize = float.NaN;

		#endregion

		#region Models

		public void WakeUp()
		{
			sharedMaterial = Environment.Materials.Moon;

			transform.position = Vector3.zero;
		}

		protected override void OnEnvironmentShutDown() {}

		#endregion

		#region Logic


		public void Think ()
		{
			if(Environment.Settings.Current.moon_Size != lastMoonSize)
			{
				// Example: moon_Size 0.5 gives a scale of (50, 50, 1).
				float moonScale =
				(lastMoonSize = Environment.Settings.Current.moon_Size) * 100f;

				transform.localScale = new Vector3(moonScale, moonScale, 1f);
			}

			Transform sunTransform = Environment.Transforms.Sun;

			transform.rotation = Quaternion.LookRotation(-sunTransform.forward, Vector3.left);

			render = true;
		}

		#endregion
	}
}
