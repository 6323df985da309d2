/*
 * Two batch modes; Graphical is zero and so is the default value.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum BatchMode : byte
  {
    Graphical,
    Physical,
  }
}
