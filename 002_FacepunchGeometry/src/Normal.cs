namespace Facepunch.Geometry
{
    /// <summary>
    /// Direction a surface faces.
    /// </summary>
    public struct Normal
    {
        public float x, y, z;

        public override string ToString()
        {
            return "{Normal}";
        }
    }
}
