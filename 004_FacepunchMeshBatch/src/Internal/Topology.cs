/*
 * Topology kinds with explicit, non-sequential byte values; Triangles is zero, the default.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum Topology : byte
  {
    Triangles = 0,
    Quads = 2,
    LineStrip = 4,
    Lines = 3,
    Points = 5,
  }
}
