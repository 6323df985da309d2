/*
 * Capsule given by a core line segment and the radius around it.
 */
namespace Facepunch.Geometry
{
    public interface ICapsule : IShape<Capsule>, IShape
    {
        Line Line { get; }
        float Radius { get; }
    }
}
