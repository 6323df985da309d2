/*
 * Marks a serialized field with a data-free property attribute; only the attribute's type
 * distinguishes the tagged field.
 */
using System;
using Object = UnityEngine.Object;
using Type = System.Type;
using Transform = UnityEngine.Transform;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using GameObject = UnityEngine.GameObject;
using PropertyAttribute = UnityEngine.PropertyAttribute;
using Debug = UnityEngine.Debug;

namespace Facepunch.Actor
{
	public class ActorRigFieldRiggedAttribute : PropertyAttribute
	{
	}
}
