/*
 * Serializable asset holding hemisphere settings with defaults: triangle and normal flipping,
 * horizon and longitude capping, radius, texture and mesh scaling, and latitude and longitude
 * segment counts.
 */
using UnityEngine;

namespace Facepunch.Sky.Private
{
	public class Hemisphere : ScriptableObject
	{
		public bool   flipTriangles;
		public bool   flipNormals;
		public bool   altTriangulation;
		public bool   againstZero;

		public string unitGUID;
		public string outputGUID;

		public bool   capHorizon;
		public bool   capLon;

		public float  cutoff    = 0.15f;
		public float  radius    = 45878;
		public float  texScale  = 1 * 30; // divisor
		public float  meshScale = 1;
		public float  texMult   = 1;
		public int    latSegs   = 12;
		public int    lonSegs   = 12;
		public float  fudge     = 0;
	}
}
