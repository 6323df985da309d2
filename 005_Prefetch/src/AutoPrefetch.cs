/*
 * Declares an empty component that appears under Prefetch in the Add Component menu and also runs
 * in edit mode.
 */
using Facepunch.Prefetch;
using UnityEngine;

	[AddComponentMenu("Prefetch/Auto Prefetch")]
	[ExecuteInEditMode]
	public class AutoPrefetch : MonoBehaviour {

	}
