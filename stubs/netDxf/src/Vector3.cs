// Stand-in for the netDxf library (no package registry serves it): a point or direction of a DXF entity.
namespace netDxf
{
    public struct Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
