/*
 * Asset categories; Unknown is zero, so a default value reads as Unknown.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum AssetKind : byte
  {
    Unknown,
    Model,
    PhysicalMaterial,
    GraphicalMaterial,
  }
}
