/*
 * Global settings for mesh batching. Setting DynamicStartDistance also pushes its square into
 * MeshBatchInstanceDynamic.
 */
using Facepunch.MeshBatch;
using Facepunch.MeshBatch.Internal;
using Facepunch.MeshBatch.Runtime;
using UnityEngine;

namespace Facepunch.MeshBatch
{
	public static class Configuration
	{
		private static float DynamicStartDistanceValue = MeshBatchInstanceDynamic.kDefaultMinimumToDistance;
		public static float DynamicStartDistance
		{
			get
			{
				return Configuration.DynamicStartDistanceValue;
			}
			set
			{
				// The squared value is written only when the distance actually changes, so the
				// stored distance and its square stay paired.
				if (Configuration.DynamicStartDistanceValue != value)
				{
					MeshBatchInstanceDynamic.MinimumDistanceToCameraSquared = value * value;
					Configuration.DynamicStartDistanceValue = value;
				}
			}
		}
		public static bool LogPhysicalIntegration;
		public static PhysicalIntegrationMode PhysicalIntegrationMode;
	}
}
