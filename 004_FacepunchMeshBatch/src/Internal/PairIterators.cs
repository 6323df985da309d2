/*
 * Two structs that pair a value with an Exists flag; NonSerialized keeps both fields out of
 * serialization.
 */
using System;

namespace Facepunch.MeshBatch.Internal
{
	internal struct PhysicalMergePairIterator
	{
		[NonSerialized] public PhysicalMergePair Value;
		[NonSerialized] public bool Exists;
	}

	internal struct RenderPairIterator
	{
		[NonSerialized] public RenderPair Value;
		[NonSerialized] public bool Exists;
	}
}
