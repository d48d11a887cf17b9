/*
 * Pairs an integer tag with a Double3D triple, with setters that change the tag, the triple or
 * both, and two equality tests.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Summary description for IntDouble3D.
    /// </summary>
    public class IntDouble3D : CapObject
    {
        public int Type;
        public Double3D Data = new Double3D();
        public IntDouble3D()
        {
        }
        public IntDouble3D(int type, double dx, double dy, double dz)
        {
            Set(type, dx, dy, dz);
        }

        public void Set(int type, double dx, double dy, double dz)
        {
            Type = type;
            Data.X = dx;
            Data.Y = dy;
            Data.Z = dz;
        }
        /// <summary>
        /// Copies components from data and ignores null; Type is left as it is.
        /// </summary>
        public void Set(Double3D data)
        {
            if (data != null)
            {
                Data.X = data.X;
                Data.Y = data.Y;
                Data.Z = data.Z;
            }
        }
        /// <summary>
        /// Changes only the coordinates and keeps Type.
        /// </summary>
        public void Set(double x, double y, double z)
        {
            Data.X = x;
            Data.Y = y;
            Data.Z = z;
        }
        /// <summary>
        /// Exact comparison of Type and all three coordinates.
        /// </summary>
        public bool Equal(IntDouble3D iD)
        {
            return Type == iD.Type &&
                Data.X == iD.Data.X && Data.Y == iD.Data.Y && Data.Z == iD.Data.Z;
        }
        /// <summary>
        /// Like Equal, but compares the coordinates through the inherited EqualD instead of ==.
        /// </summary>
        public bool EqualD(IntDouble3D iD)
        {
            return Type == iD.Type &&
                EqualD(Data.X, iD.Data.X) && EqualD(Data.Y, iD.Data.Y) && EqualD(Data.Z, iD.Data.Z);
        }
    }
}
