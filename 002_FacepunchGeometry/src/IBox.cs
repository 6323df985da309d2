/*
 * Read access to a box given by its center, size and three axis vectors.
 */
namespace Facepunch.Geometry
{
    public interface IBox : IShape<Box>, IShape
    {
        Point Center { get; }
        Scale Size { get; }
        Vector X { get; }
        Vector Y { get; }
        Vector Z { get; }
    }
}
