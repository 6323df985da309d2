/*
 * Stores a plane as a facing direction plus one point lying on it.
 */
namespace Facepunch.Geometry
{
    /// <summary>
    /// A plane through Point facing Direction.
    /// </summary>
    public struct Plane
    {
        public Vector Direction;
        public Point Point;

        /// <summary>
        /// Copies both values as given, without normalizing Direction.
        /// </summary>
        public static Plane DirectionPoint(Vector Direction, Point Point)
        {
            Plane plane;
            plane.Direction = Direction;
            plane.Point = Point;
            return plane;
        }

        public override string ToString()
        {
            return "{Plane}";
        }
    }
}
