/*
 * Sphere given by a center point and a radius, plus the shared IShape members.
 */
namespace Facepunch.Geometry
{
    public interface ISphere : IShape<Sphere>, IShape
    {
        Point Center { get; }
        float Radius { get; }
    }
}
