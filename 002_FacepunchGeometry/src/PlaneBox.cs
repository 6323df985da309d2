namespace Facepunch.Geometry
{
    /// <summary>
    /// A box as three pairs of facing planes, one pair per axis, Depth apart.
    /// </summary>
    public struct PlaneBox
    {
        public Slab X, Y, Z;

        public struct Slab
        {
            public Plane Back, Front;
            public float Depth;
        }

        public override string ToString()
        {
            return "{PlaneBox}";
        }
    }
}
