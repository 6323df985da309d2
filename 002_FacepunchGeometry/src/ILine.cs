/*
 * Shape given by two points A and B, plus the shared IShape members.
 */
namespace Facepunch.Geometry
{
    public interface ILine : IShape<Line>, IShape
    {
        Point A { get; }
        Point B { get; }
    }
}
