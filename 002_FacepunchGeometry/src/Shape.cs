using System.Runtime.InteropServices;

namespace Facepunch.Geometry
{
    /// <summary>
    /// Any one shape with its kind: the kind at offset 0, then the shape's floats (a Box fills all
    /// fifteen). The default value is Geometry Null. ShapeDefinition overlays the same bytes.
    /// Only the field that Geometry names holds a value.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Shape
    {
        [FieldOffset(0)] Geometric geometry;
        [FieldOffset(4)] public Point Point;
        [FieldOffset(4)] public Sphere Sphere;
        [FieldOffset(4)] public Line Line;
        [FieldOffset(4)] public Capsule Capsule;
        [FieldOffset(4)] public Box Box;

        public Geometric Geometry
        {
            get { return geometry; }
        }

        /// <summary>
        /// Transforms the stored shape by its kind; a Null shape stays Null.
        /// </summary>
        public Shape Transform(Matrix matrix)
        {
            switch (geometry)
            {
                case Geometric.Point: return Point.Transform(matrix);
                case Geometric.Sphere: return Sphere.Transform(matrix);
                case Geometric.Line: return Line.Transform(matrix);
                case Geometric.Capsule: return Capsule.Transform(matrix);
                case Geometric.Box: return Box.Transform(matrix);
                default: return new Shape();
            }
        }

        public static implicit operator Shape(Point value)
        {
            var shape = new Shape();
            shape.geometry = Geometric.Point;
            shape.Point = value;
            return shape;
        }
        public static implicit operator Shape(Sphere value)
        {
            var shape = new Shape();
            shape.geometry = Geometric.Sphere;
            shape.Sphere = value;
            return shape;
        }
        public static implicit operator Shape(Line value)
        {
            var shape = new Shape();
            shape.geometry = Geometric.Line;
            shape.Line = value;
            return shape;
        }
        public static implicit operator Shape(Capsule value)
        {
            var shape = new Shape();
            shape.geometry = Geometric.Capsule;
            shape.Capsule = value;
            return shape;
        }
        public static implicit operator Shape(Box value)
        {
            var shape = new Shape();
            shape.geometry = Geometric.Box;
            shape.Box = value;
            return shape;
        }

        public override string ToString()
        {
            return "{Shape}";
        }
    }
}
