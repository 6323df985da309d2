/*
 * Serializable, sealed BodyPartMap of Unity Transforms that adds no members of its own.
 */
using System;
using UnityEngine;

[Serializable]
public sealed class BodyPartTransformMap : BodyPartMap<Transform>
{
}
