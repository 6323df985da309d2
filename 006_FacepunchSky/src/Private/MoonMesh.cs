/*
 * A ScriptableObject asset that holds moon mesh settings: distance, radius, roll, rotation, an
 * output string and a Face value. Face chooses towards or away from the centre, with optional U/V
 * flips.
 */
using UnityEngine;

namespace Facepunch.Sky.Private
{
    public class MoonMesh : ScriptableObject
    {
        public float distance;
        public float radius;
        public float roll;
        public MoonMesh.Face face;
        public Vector3 rotation;
        public string output;

        public enum Face
        {
            TowardsCenter,
            AwayCenter,
            TowardsCenterVFlip,
            AwayCenterVFlip,
            TowardsCenterUFlip,
            AwayCenterUFlip,
            TowardsCenterUVFlip,
            AwayCenterUVFlip
        }
    }
}
