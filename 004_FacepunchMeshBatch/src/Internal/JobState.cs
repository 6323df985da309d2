/*
 * Four job stages in declared order; PendingAssignment is zero and so is the default.
 */
namespace Facepunch.MeshBatch.Internal
{
  internal enum JobState : byte
  {
    PendingAssignment,
    Assigned,
    Running,
    Complete,
  }
}
