namespace Facepunch.Precision
{
    /// <summary>
    /// Double-precision 4-vector; only the fields, so callers may fill it field by field.
    /// </summary>
    public struct Vector4G
    {
        public double x;
        public double y;
        public double z;
        public double w;

        public Vector4G(double x, double y, double z, double w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }
}
