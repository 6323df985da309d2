/*
 * GroupEvent lists three events, with GroupEventUtility.Count kept equal to its member count.
 * Weights holds one blend weight per direction plus idle, and its Role indexer returns 0 for roles
 * it does not store.
 */
namespace Facepunch.Movement
{
    public enum GroupEvent : byte
    {
      Attack = 0,
      Reload = 1,
      ReadyAttack = 2,
    }
    public static class GroupEventUtility
    {
      public const int Count = 3;
    }
    public struct Weights
    {
      public float north, east, south, west, idle;
      public float this [ Role heading ] {
        get {
          switch ( heading ) {
          case Role.Idle:
            return idle;
          case Role.North:
            return north;
          case Role.South:
            return south;
          case Role.East:
            return east;
          case Role.West:
            return west;
          default:
            return 0;
          }
        }
      }
  }
}
