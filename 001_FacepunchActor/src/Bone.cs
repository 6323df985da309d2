/*
 * Read-only description of one rig bone. Only the internal constructor sets valid to true;
 * default(Bone) has valid false, index 0 and null references.
 */
using System;

namespace Facepunch.Actor
{
	public struct Bone
	{
		[NonSerialized] public readonly bool valid;
		[NonSerialized] public readonly int index;
		[NonSerialized] public readonly string name;
		[NonSerialized] public readonly string path;
		[NonSerialized] public readonly ActorRig actorRig;

		internal Bone(int index, string name, string path, ActorRig actorRig)
		{
			this.valid = true;
			this.index = index;
			this.name = name;
			this.path = path;
			this.actorRig = actorRig;
		}
	}
}
