/*
 * Single-bit vertex attribute values that combine, e.g. Position | Normal = 5.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum VertexFlags : byte
  {
    Position = 1,
    Texcoord = 2,
    Normal = 4,
    Tangent = 8,
    Color = 16,
  }
}
