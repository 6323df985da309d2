/*
 * Names the primitive kinds a shape can hold; ColliderUtility treats Null as "no shape".
 */
namespace Facepunch.Geometry
{
    public enum Geometric : int { Null = 0, Point = 48, Sphere = 64, Line = 96, Capsule = 112, Box = 240 }
}
