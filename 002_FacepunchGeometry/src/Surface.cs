/*
 * Holds a point together with a normal; ToString prints only a fixed label.
 */
namespace Facepunch.Geometry
{
    public struct Surface
    {
        public Point Point; public Normal Normal;

        public override string ToString() { return "{Surface}"; }
    }
}
