/*
 * Failure is the only negative value, and the default of zero reads as Started.
 */
namespace Facepunch.MeshBatch.Internal
{
  public enum LaunchStatus : sbyte
  {
    Failure = -1,
    Started = 0,
    Complete = 1,
  }
}
