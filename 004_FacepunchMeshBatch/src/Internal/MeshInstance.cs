/*
 * Copies a layout node's mesh buffer, transform and physics texcoord into a read-only value, one
 * per mesh in Layout.ToMeshInstanceArray; the node's tag is not carried over. Array.EMPTY is a
 * shared zero-length result.
 */
namespace Facepunch.MeshBatch.Internal
{
    using UnityEngine;

    internal struct MeshInstance
    {
        public readonly MeshBuffer MeshBuffer;
        public readonly Matrix4x4 Transform;
        public readonly Vector2 PhysicsTexcoord;
        internal MeshInstance(Layout.Node NODE)
        {
            this.MeshBuffer = NODE.Pair.MeshBuffer;
            this.Transform = NODE.Pair.Transform;
            this.PhysicsTexcoord = NODE.Pair.PhysicsTexcoord;
        }

        public static class Array
        {
            public static readonly MeshInstance[] EMPTY = new MeshInstance[0];
        }
    }
}
