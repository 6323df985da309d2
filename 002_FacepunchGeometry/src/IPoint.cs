/*
 * Single-point shape exposing its position plus the shared IShape members.
 */
namespace Facepunch.Geometry
{
    public interface IPoint : IShape<Point>, IShape
    {
        Point Point { get; }
    }
}
