/*
 * Bundles a mesh buffer with the transform, physics texcoord and caller tag it was added with;
 * AddGraphical passes a zero texcoord and AddPhysical the given one.
 */
namespace Facepunch.MeshBatch.Internal
{
    using UnityEngine;

    internal struct MeshPair
    {
        public readonly Matrix4x4 Transform;
        public readonly Vector2 PhysicsTexcoord;
        public readonly MeshBuffer MeshBuffer;
        public readonly object Tag;

        public MeshPair(Matrix4x4 TRANSFORM, Vector2 PHYSICS_TEXCOORD, MeshBuffer MESH, object TAG)
        {
            this.Transform = TRANSFORM;
            this.PhysicsTexcoord = PHYSICS_TEXCOORD;
            this.MeshBuffer = MESH;
            this.Tag = TAG;
        }
    }
}
