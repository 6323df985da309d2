/*
 * Common contract for every primitive: its kind, a bounding center and size, conversion to Shape,
 * transformation by a Matrix, intersection tests against each primitive, and gizmo drawing.
 */
namespace Facepunch.Geometry
{
    public interface IShape
    {
        Geometric Geometry { get; }
        Geometric MinimalGeometry { get; }

        void GetBounds(out Point Center, out Scale Size);

        Shape ToShape();
        Shape Transform(Matrix matrix);

        bool Intersects(Box Box);
        bool Intersects(Point Point);
        bool Intersects(Sphere Sphere);
        bool Intersects(Capsule Capsule);
        bool Intersects(Line Line);

        void Gizmo();
    }

    /// <summary>
    /// Hides the base ToShape and Transform so that they return the concrete struct type instead of
    /// Shape.
    /// </summary>
    public interface IShape<TShape> : IShape
        where TShape : struct, IShape<TShape>
    {
        new TShape ToShape();
        new TShape Transform(Matrix matrix);
    }
}
